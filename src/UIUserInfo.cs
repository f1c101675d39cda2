using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The battle HUD of both players: costs, life, hits.
/// </summary>
public class UIUserInfo : MonoBehaviour
{
	public static UIUserInfo Inst;
	public UserInfoSet BottomInfo;
	public UserInfoSet TopInfo;
	public tk2dSprite BottomInfoHit;
	public tk2dSprite TopInfoHit;
	public Transform BottomInfoPanel;
	public Transform TopInfoPanel;

	void Awake()
	{
		Inst = this;
	}

	public UserInfoSet GetUserInfo(bool user) { throw new NotImplementedException(); }
	public void SetCost(bool user, int cost) { throw new NotImplementedException(); }
	public void UseCost(bool user, int cost) { throw new NotImplementedException(); }
	public bool CostCheck(bool user, int cost) { throw new NotImplementedException(); }
	public void AddCurCost(bool user, int cost) { throw new NotImplementedException(); }
	public void DirectHit(bool user, int dmg) { throw new NotImplementedException(); }
	public IEnumerator PlayProfileMotion() { throw new NotImplementedException(); }
}
