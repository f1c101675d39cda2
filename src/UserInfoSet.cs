using System;
using TMPro;
using UnityEngine;

/// <summary>
/// One player's part of the battle HUD: cost, life, name, spells left.
/// </summary>
public class UserInfoSet : MonoBehaviour
{
	public UILabel LabelName;
	public TextMeshPro TmLife;
	public int CurCost;
	public int CurLife;
	public int MagicCount;

	public void SetUser(string name, int icon, int life, int magicCount) { throw new NotImplementedException(); }
	public void SetCost(int cost) { throw new NotImplementedException(); }
	public void PreviewUseCost(int cost) { throw new NotImplementedException(); }
	public void IncreaseLife(int value) { throw new NotImplementedException(); }
}
