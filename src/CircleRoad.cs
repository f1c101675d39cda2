using UnityEngine;

/// <summary>
/// A road drawn between map nodes.
/// </summary>
public class CircleRoad : MonoBehaviour
{
}
