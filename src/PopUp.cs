using System;
using UnityEngine;

/// <summary>
/// A map node's popup, showing the node's rewards.
/// </summary>
public class PopUp : MonoBehaviour
{
	public void SetReward(SOUWebService.NodeRewardData[] rewards) { throw new NotImplementedException(); }
}
