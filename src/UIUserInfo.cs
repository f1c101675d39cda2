using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The battle HUD of both players (user true: the bottom player): costs, life, hits.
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

	public UserInfoSet GetUserInfo(bool user)
	{
		return user ? BottomInfo : TopInfo;
	}

	public void SetCost(bool user, int cost)
	{
		GetUserInfo(user).SetCost(cost);
	}

	public void UseCost(bool user, int cost)
	{
		SetCost(user, GetUserInfo(user).CurCost - cost);
	}

	public bool CostCheck(bool user, int cost)
	{
		return GetUserInfo(user).CurCost >= cost;
	}

	public void AddCurCost(bool user, int cost)
	{
		SetCost(user, GetUserInfo(user).CurCost + cost);
	}

	/// <summary>The player loses dmg life, with a red flash; at no life left the battle ends (the bottom player's defeat or victory).</summary>
	public void DirectHit(bool user, int dmg)
	{
		GetUserInfo(user).IncreaseLife(-dmg);
		tk2dSprite hit = user ? BottomInfoHit : TopInfoHit;
		hit.color = Color.red;
		hit.DOColor(Color.white, 0.5f);
		ResultPopup result = FindObjectOfType<ResultPopup>();
		if (GetUserInfo(user).CurLife <= 0 && result != null)
			result.OnResult(user ? 0 : 1);
	}

	/// <summary>Both players' panels open, the bottom one first.</summary>
	public IEnumerator PlayProfileMotion()
	{
		BottomInfoPanel.DOScaleY(0f, 0.3f).From();
		yield return new WaitForSeconds(0.2f);
		TopInfoPanel.DOScaleY(0f, 0.3f).From();
		yield return new WaitForSeconds(0.3f);
	}
}
