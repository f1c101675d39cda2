using UnityEngine;

/// <summary>
/// The end-turn button, showing the current phase; value lights it for the bottom player's turn.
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
	public State CurState;
	public bool CurStateValue;

	public Collider ThisCollider { get { return GetComponent<Collider>(); } }

	public void SetState(State state, bool value)
	{
		CurState = state;
		CurStateValue = value;
		ButtonSprite.spriteName = "turn_" + state.ToString().ToLower();
		ButtonSprite.color = value ? Color.white : Color.gray;
	}
}
