/*
 * Forwards Unity's mouse-up and mouse-down events on this object to two delegates set in the
 * inspector.
 */
using UnityEngine;


public class BasicButton : BattleUI 
{
	public EventDelegate UpMethod;
	public EventDelegate DownMethod;
	
	protected virtual void OnMouseUp()
	{
		UpMethod.Execute();
	}
	
	protected virtual void OnMouseDown()
	{
		DownMethod.Execute();
	}
}
