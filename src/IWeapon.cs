/*
 * Requires one parameterless Attack method that returns no result.
 */
using UnityEngine;

public interface IWeapon
{
    void Attack();
}
