using System;
using UnityEngine;

/// <summary>
/// The popup that shows a card, an item or a rank change.
/// </summary>
public class ShardPopupPanel : MonoBehaviour
{
	public static ShardPopupPanel Inst;

	void Awake()
	{
		Inst = this;
	}

	public void Show(int sn, string title, string text, int count) { throw new NotImplementedException(); }
	public void Show(string title, string text, int itemType, int count) { throw new NotImplementedException(); }
	public void Show(string title, string text, BattleRankType rank) { throw new NotImplementedException(); }
}
