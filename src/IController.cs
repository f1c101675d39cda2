/*
 * Three calls, Begin, Stay and Ended, each receive a Vector3 position.
 */
using UnityEngine;

public interface IController
{
    void Begin(Vector3 position);
    void Stay(Vector3 position);
    void Ended(Vector3 position);
}
