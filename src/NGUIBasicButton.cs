/*
 * Forwards NGUI's OnClick message to a delegate set in the inspector.
 */
using UnityEngine;

public class NGUIBasicButton : MonoBehaviour {

	public EventDelegate OnClickMethod;

	protected virtual void OnClick()
	{
		OnClickMethod.Execute();
	}
}
