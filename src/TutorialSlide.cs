using System;
using UnityEngine;

/// <summary>
/// A tutorial slide show, paged by clicks.
/// </summary>
public class TutorialSlide : MonoBehaviour
{
	public Action OnComplete;

	public Collider ThisCollider { get { return GetComponent<Collider>(); } }

	public void OnNext() { throw new NotImplementedException(); }
}
