/*
 * Shows one friend row from FriendData: a name, profile icon and state sprite. The state button
 * either opens a friend battle or explains why one can't start. ShowDelete toggles a delete mode,
 * which tweens the state button and the delete button past each other. OnDelete passes the row to
 * UIFriend.
 */
using DG.Tweening;
using UnityEngine;

public class FriendItem : UIBaseFriendItem {
	private const string KEY_BTN_PLAYSTATE_OFFLINE = "ICON_BTN_PLAYSTATE_OFFLINE";
  private const string KEY_BTN_PLAYSTATE_BATTLE  = "ICON_BTN_PLAYSTATE_BATTLE";
  private const string KEY_PLAYSTATE_OFFLINE = "ICON_PLAYSTATE_OFFLINE";
  private const string KEY_PLAYSTATE_ONLINE  = "ICON_PLAYSTATE_ONLINE";
  private const string KEY_PLAYSTATE_BATTLE  = "ICON_PLAYSTATE_BATTLE";
  private const string KEY_PLAYSTATE_STORY = "ICON_PLAYSTATE_STORY";

	public FriendData ThisData;

  public UISprite ChatCountBack;

  public UILabel LabelChatCount;
  public UILabel LabelChatTime;

  public UISprite StateSprite;
  public UIButton StateButton;
  public UISprite DeleteButton;

  private bool IsDelete = false;

  public void OnStateButton() {
		// Battles start only from the "NewMain" scene; any other scene only shows a toast.
		if (Application.loadedLevelName.Equals("NewMain")) {
			// Only ONLINE opens a battle. Each busy or offline state shows the same title with its
			// own content key.
			switch (ThisData.State) {
			case UserData.State.ONLINE:
        MenuManager.Inst.OpenFriendBattle(ThisData.FriendID);
				break;
			case UserData.State.OFFLINE:
        BasicPopup.Inst.ShowAlert(LocalizeManager.GetData("FRIEND_BATTLE_FAIL_TITLE"), LocalizeManager.GetData("FRIEND_BATTLE_FAIL_CONTENT_1"))
          .SetBtnName(LocalizeManager.GetData("INFO_NEGATIVE"), LocalizeManager.GetData("INFO_POSITIVE"));
				break;
			case UserData.State.SNBATTLE:
        BasicPopup.Inst.ShowAlert(LocalizeManager.GetData("FRIEND_BATTLE_FAIL_TITLE"), LocalizeManager.GetData("FRIEND_BATTLE_FAIL_CONTENT_2"))
          .SetBtnName(LocalizeManager.GetData("INFO_NEGATIVE"), LocalizeManager.GetData("INFO_POSITIVE"));
				break;
			case UserData.State.VSBATTLE:
        BasicPopup.Inst.ShowAlert(LocalizeManager.GetData("FRIEND_BATTLE_FAIL_TITLE"), LocalizeManager.GetData("FRIEND_BATTLE_FAIL_CONTENT_3"))
          .SetBtnName(LocalizeManager.GetData("INFO_NEGATIVE"), LocalizeManager.GetData("INFO_POSITIVE"));
				break;
			}
		} else {
      AndroidToast.ShowToastNotification(LocalizeManager.GetData("FRIEND_BATTLE_FAIL_CONTENT_4"));
		}
	}

  public void OnDelete() {
    UIFriend.Inst.FriendDelete(this);
  }

	public void SetData(int index, FriendData data) {
		this.ThisData = data;
		this.IndexID = index;

		this.Title.text = data.NickName;
		this.ProfileIcon.sprite2D = StaticManager.GetProfileIcon(ThisData.ProfileIcon.ToString());

		// OFFLINE gets the offline button art, and every other state gets the battle art.
		if (ThisData.State == UserData.State.OFFLINE) {
      this.StateButton.normalSprite = LocalizeManager.GetData(KEY_BTN_PLAYSTATE_OFFLINE);
      this.StateButton.pressedSprite = LocalizeManager.GetData(KEY_BTN_PLAYSTATE_OFFLINE);
		} else {
			this.StateButton.normalSprite = LocalizeManager.GetData( KEY_BTN_PLAYSTATE_BATTLE);
      this.StateButton.pressedSprite = LocalizeManager.GetData(KEY_BTN_PLAYSTATE_BATTLE);
		}

		switch(ThisData.State) {
		case UserData.State.OFFLINE:
      StateSprite.spriteName = LocalizeManager.GetData(KEY_PLAYSTATE_OFFLINE);
			break;
		case UserData.State.ONLINE:
      StateSprite.spriteName = LocalizeManager.GetData(KEY_PLAYSTATE_ONLINE);
			break;
		case UserData.State.SNBATTLE:
      StateSprite.spriteName = LocalizeManager.GetData(KEY_PLAYSTATE_STORY);
			break;
		case UserData.State.VSBATTLE:
      StateSprite.spriteName = LocalizeManager.GetData(KEY_PLAYSTATE_BATTLE);
			break;
		// A state outside these four hides the state sprite.
		default:
			StateSprite.cachedGameObject.SetActive(false);
			break;
		}

    // Each SetData call leaves the row out of delete mode.
    SetSelectActive(false);
	}

  public void ShowDelete() {
    IsDelete = !IsDelete;
    SetSelectActive(IsDelete);
  }

  private void SetSelectActive(bool value) {
    // Killing without completing stops a pending OnComplete from firing. Without it, a fast toggle
    // could let the old shrink deactivate a button that was just shown again.
    StateButton.cachedTransform.DOKill(false);
    DeleteButton.cachedTransform.DOKill(false);

    if (value) {
      // The outgoing button shrinks to zero width in 0.1s and is then deactivated. The incoming
      // one is activated first and widens over 0.3s.
      StateButton.cachedTransform.DOScaleX(0, 0.1f).OnComplete(() => {
        StateButton.cachedGameObject.SetActive(false);
      });
      DeleteButton.cachedGameObject.SetActive(true);
      DeleteButton.cachedTransform.DOScaleX(1, 0.3f);
    } else {
      DeleteButton.cachedTransform.DOScaleX(0, 0.1f).OnComplete(() => {
        DeleteButton.cachedGameObject.SetActive(false);
      });
      StateButton.cachedGameObject.SetActive(true);
      StateButton.cachedTransform.DOScaleX(1, 0.3f);
    }

    // Stores the mode here as well, so the SetData path keeps IsDelete in step for the next
    // ShowDelete toggle.
    IsDelete = value;
  }
}
