using UnityEngine;

/// <summary>
/// A map node's icon; it stays over its node.
/// </summary>
public class SOUNodeIcon : MonoBehaviour
{
	public Transform TargetPosition;

	void LateUpdate()
	{
		if (TargetPosition != null)
			transform.position = TargetPosition.position;
	}
}
