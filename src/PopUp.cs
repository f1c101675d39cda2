using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A map node's popup: the node's rewards, and the start of its stage.
/// </summary>
public class PopUp : MonoBehaviour
{
	public List<UI2DSprite> RewardIcons = new List<UI2DSprite>();
	public List<UILabel> RewardCounts = new List<UILabel>();
	public int NodeID;

	/// <summary>Shows the node's popup; its rewards follow when the server answers.</summary>
	public void Open(int nodeID)
	{
		NodeID = nodeID;
		SetReward(new SOUWebService.NodeRewardData[0]);
		gameObject.SetActive(true);
		SOUWebService.Inst.GetNodeReward(nodeID, this);
	}

	public void SetReward(SOUWebService.NodeRewardData[] rewards)
	{
		for (int i = 0; i < RewardIcons.Count; i++)
		{
			RewardIcons[i].cachedGameObject.SetActive(i < rewards.Length);
			if (i < rewards.Length)
			{
				RewardIcons[i].sprite2D = StaticManager.GetNguiMiniCard(rewards[i].Sn);
				RewardCounts[i].text = string.Format("x {0}", rewards[i].Count);
			}
		}
	}

	public void OnStart()
	{
		DataManager.Inst.CurrentNodeValue = NodeID;
		DataManager.Inst.AsyncLoadScene("Single");
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
}
