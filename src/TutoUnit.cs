using System;
using UnityEngine;

/// <summary>
/// The tutorial's unit pages, paged by clicks.
/// </summary>
public class TutoUnit : MonoBehaviour
{
	public GameObject cachedGameObject { get { return gameObject; } }
	public Collider ThisCollider { get { return GetComponent<Collider>(); } }

	public void OnNext() { throw new NotImplementedException(); }
}
