using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The popup that shows a card, an item or a rank the player got; a tap closes it.
/// </summary>
public class ShardPopupPanel : MonoBehaviour
{
	public static ShardPopupPanel Inst;

	public UILabel LabelTitle;
	public UILabel LabelText;
	public UILabel LabelName;
	public UILabel LabelCount;
	public UI2DSprite CardIcon;
	public UISprite ItemIcon;

	// Icons of the items by the server's item type (GiftType).
	static readonly Dictionary<int, string> ItemIconName = new Dictionary<int, string>()
	{
		{ (int)GiftType.NormalAlphabet, "ic_achievement_shards" },
		{ (int)GiftType.SkinAlphabet, "ic_achievement_shardpowder" },
		{ (int)GiftType.GiftBox, "ic_achievement_booster" },
	};

	void Awake()
	{
		Inst = this;
		gameObject.SetActive(false);
	}

	/// <summary>A card; a count of 0 shows none.</summary>
	public void Show(int sn, string title, string text, int count)
	{
		CardIcon.sprite2D = StaticManager.GetNguiMiniCard(sn.ToString());
		Open(title, text, DataManager.Inst.GetCardData(sn).name, count, true);
	}

	/// <summary>An item of the server's item type.</summary>
	public void Show(string title, string text, int itemType, int count)
	{
		string icon;
		ItemIcon.spriteName = ItemIconName.TryGetValue(itemType, out icon) ? icon : string.Empty;
		Open(title, text, string.Empty, count, false);
	}

	/// <summary>The player's new battle rank.</summary>
	public void Show(string title, string text, BattleRankType rank)
	{
		ItemIcon.spriteName = BattlePanel.Inst.GetRankMiniIconName(rank);
		Open(title, text, rank.ToString(), 0, false);
	}

	void Open(string title, string text, string name, int count, bool isCard)
	{
		LabelTitle.text = title;
		LabelText.text = text;
		LabelName.text = name;
		LabelCount.text = string.Format("x {0}", count);
		LabelCount.cachedGameObject.SetActive(count > 0);
		CardIcon.cachedGameObject.SetActive(isCard);
		ItemIcon.cachedGameObject.SetActive(!isCard);
		gameObject.SetActive(true);
	}

	void OnClick()
	{
		gameObject.SetActive(false);
	}
}
