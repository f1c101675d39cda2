using UnityEngine;

/// <summary>
/// A node of the scenario map: open ones can be tapped for their popup.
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
	}

	void OnClick()
	{
		SOUMapFactory.Inst.NodePopup.Open(NodeID);
	}
}
