using UnityEngine;

/// <summary>
/// Blocks input with its collider while a request to the server runs.
/// </summary>
public class RequestBlock : MonoBehaviour
{
	public static RequestBlock Inst;

	BoxCollider ThisCollider;

	void Awake()
	{
		Inst = this;
		ThisCollider = GetComponent<BoxCollider>();
		ThisCollider.enabled = false;
	}

	public void Set()
	{
		ThisCollider.enabled = true;
	}

	public void Reset()
	{
		ThisCollider.enabled = false;
	}
}
