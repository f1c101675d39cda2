using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The nodes of an episode's map, opened as the player's scenario data says; the first node is
/// always open. After a clear (IsSingleClear) the episode's data is read again from the server.
/// </summary>
public class SOUNodeManager : MonoBehaviour
{
	public List<SOUNode> Nodes = new List<SOUNode>();

	void Start()
	{
		int episodeID = DataManager.Inst.SelectEpisodeID;
		if (DataManager.Inst.IsSingleClear)
		{
			DataManager.Inst.IsSingleClear = false;
			SOUWebService.Inst.NodeClearData.Remove(episodeID);
		}
		SOUWebService.Inst.InitScenarioData(episodeID);
		for (int i = 0; i < Nodes.Count; i++)
		{
			NodeData data = SOUWebService.Inst.GetScenarioData(episodeID, Nodes[i].NodeID);
			data.IsOpen |= i == 0;
			Nodes[i].SetData(data);
		}
	}
}
