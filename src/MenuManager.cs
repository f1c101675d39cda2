using System;
using UnityEngine;

/// <summary>
/// The main menu: panels, fade, the player's currencies, friend battles.
/// </summary>
public class MenuManager : MonoBehaviour
{
	public enum MenuControlState
	{
		None,
		Deck
	}

	public static MenuManager Inst;

	public UILabel NickNameLabel;
	public UILabel GemStoneLabel;
	public UILabel PowderLabel;
	public string AverageBattleReadyTime;
	public bool IsMenuWait;

	void Awake()
	{
		Inst = this;
	}

	public bool MoveCenterPanel(int index) { throw new NotImplementedException(); }
	public void SetFade(float alpha, float time, bool value) { throw new NotImplementedException(); }
	public void RefreshItem() { throw new NotImplementedException(); }
	public void OpenFriendBattle(long friendID) { throw new NotImplementedException(); }
	public void SwitchingController(MenuControlState state) { throw new NotImplementedException(); }
}
