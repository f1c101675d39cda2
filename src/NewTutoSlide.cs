using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A tutorial slide show played by itself or by clicks.
/// </summary>
public class NewTutoSlide : MonoBehaviour
{
	public Collider cachedCollider { get { return GetComponent<Collider>(); } }

	public IEnumerator AutoPlay() { throw new NotImplementedException(); }
	public void MenualPlay() { throw new NotImplementedException(); }
	public void SetCurPageActive(bool value) { throw new NotImplementedException(); }
}
