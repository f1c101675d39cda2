using DG.Tweening;
using TMPro;
using UnityEngine;

/// <summary>
/// One player's part of the battle HUD: cost, life, name, spells left.
/// </summary>
public class UserInfoSet : MonoBehaviour
{
	public UILabel LabelName;
	public TextMeshPro TmLife;
	public TextMeshPro TmCost;
	public int CurCost;
	public int CurLife;
	public int MagicCount;

	public void SetUser(string name, int icon, int life, int magicCount)
	{
		LabelName.text = name;
		CurLife = life;
		MagicCount = magicCount;
		TmLife.text = life.ToString();
	}

	public void SetCost(int cost)
	{
		CurCost = cost;
		DOTween.Kill(TmCost);
		TmCost.text = cost.ToString();
		TmCost.color = Color.white;
	}

	/// <summary>Shows in red what would be left after paying the cost.</summary>
	public void PreviewUseCost(int cost)
	{
		TmCost.text = (CurCost - cost).ToString();
		StaticManager.DOTMProColor(TmCost, Color.red, 0.3f);
	}

	public void IncreaseLife(int value)
	{
		CurLife += value;
		TmLife.text = CurLife.ToString();
	}
}
