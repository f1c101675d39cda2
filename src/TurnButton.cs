using System;
using UnityEngine;

/// <summary>
/// The end-turn button, showing the current phase.
/// </summary>
public class TurnButton : MonoBehaviour
{
	public enum State
	{
		Unit,
		Magic,
		Battle
	}

	public UISprite ButtonSprite;
	public bool CurStateValue;

	public Collider ThisCollider { get { return GetComponent<Collider>(); } }

	public void SetState(State state, bool value) { throw new NotImplementedException(); }
}
