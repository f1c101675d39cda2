using UnityEngine;

/// <summary>
/// A pooled object (the damage number flying to a player).
/// </summary>
public class BasicObject : MonoBehaviour
{
	public Transform thisTransform { get { return transform; } }
}
