using DG.Tweening;
using UnityEngine;

/// <summary>
/// The main menu: its panels, the fade behind opened views, the player's currencies and friend
/// battles. The menu waits (IsMenuWait) until the player's cards and decks have loaded.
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
	bool isMenuWait;
	/// <summary>While true the menu does not move; when the wait ends, the shown panel's button runs its
	/// method as a tap on it would (the lobby lists the decks just loaded).</summary>
	public bool IsMenuWait
	{
		get { return isMenuWait; }
		set
		{
			bool ended = isMenuWait && !value;
			isMenuWait = value;
			if (ended)
				foreach (MenuButton button in FindObjectsOfType<MenuButton>())
					if (button.MenuCtrl == this && button.Index == CurPanelIndex && button.OnClickMethod != null)
						button.OnClickMethod.Execute();
		}
	}
	public MenuControlState CurControlState;

	// The menu's panels by MenuButton index; the one at CurPanelIndex is shown.
	public GameObject[] Panels = new GameObject[0];
	public int CurPanelIndex;
	// Dims the menu behind an opened view.
	public UISprite FadeSprite;

	void Awake()
	{
		Inst = this;
	}

	// Every panel wakes with the scene (the shop keeps its Inst for the post box); all but the current one hide.
	void Start()
	{
		for (int i = 0; i < Panels.Length; i++)
			Panels[i].SetActive(i == CurPanelIndex);
		IsMenuWait = true;
		RequestBlock.Inst.Set();
		SOUWebService.Inst.EnterMainMenuEvent();
		RefreshItem();
	}

	/// <summary>Shows the panel at the index; false while the menu waits or when it is shown already.</summary>
	public bool MoveCenterPanel(int index)
	{
		if (IsMenuWait || index == CurPanelIndex || index < 0 || index >= Panels.Length)
			return false;
		Panels[CurPanelIndex].SetActive(false);
		Panels[index].SetActive(true);
		CurPanelIndex = index;
		return true;
	}

	/// <summary>Fades the dimming to the alpha; value false hides it once faded.</summary>
	public void SetFade(float alpha, float time, bool value)
	{
		DOTween.Kill(FadeSprite);
		FadeSprite.cachedGameObject.SetActive(true);
		FadeSprite.DONguiFade(alpha, time).OnComplete(() => FadeSprite.cachedGameObject.SetActive(value));
	}

	/// <summary>Reloads the player's currencies; the labels follow when the server answers.</summary>
	public void RefreshItem()
	{
		SOUWebService.Inst.UpdateUserInfo();
	}

	/// <summary>Opens a friend battle field for the friend and goes to the battle, where the friend joins.</summary>
	public void OpenFriendBattle(long friendID)
	{
		if (!SOUWebService.Inst.OpenFriendBattleField(friendID))
		{
			BasicPopup.Inst.ShowAlert(LocalizeManager.GetData("FRIEND_BATTLE_FAIL_TITLE"), LocalizeManager.GetData("FRIEND_BATTLE_FAIL_CONTENT_3"));
			return;
		}
		SOUWebService.IsFriendBattle = true;
		StaticManager.IsOnlineBattle = true;
		DataManager.Inst.AsyncLoadScene("Battle");
	}

	/// <summary>Deck: the deck editor takes the player's input; None: nothing does (a popup is up).</summary>
	public void SwitchingController(MenuControlState state)
	{
		CurControlState = state;
	}
}
