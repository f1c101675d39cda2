using UnityEngine;

/// <summary>
/// A map node's icon.
/// </summary>
public class SOUNodeIcon : MonoBehaviour
{
	public Transform TargetPosition;
}
