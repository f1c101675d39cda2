using UnityEngine;

/// <summary>
/// A node of the scenario map: open ones can be tapped for their popup, and pop their icon (a cleared
/// node's clear icon, an open one's unlock icon of its type) when the map shows them.
/// </summary>
public class SOUNode : MonoBehaviour
{
	public enum ScenarioType
	{
		STORY,
		BATTLE,
		BOSS
	}

	public int NodeID;
	public ScenarioType Type;
	public NodeData Data;

	public void SetData(NodeData data)
	{
		Data = data;
		GetComponent<Collider>().enabled = data.IsOpen;
		if (data.ClearCount > 0)
			SOUMapFactory.Inst.ShowIcon(data.ScenarioType == ScenarioType.BOSS ? SOUMapFactory.IconType.CLEAR_BOSS : SOUMapFactory.IconType.CLEAR_NORMAL, transform);
		else if (data.IsOpen)
			SOUMapFactory.Inst.ShowIcon((SOUMapFactory.IconType)data.ScenarioType, transform);
	}

	void OnClick()
	{
		SOUMapFactory.Inst.NodePopup.Open(NodeID);
	}
}
