/*
 * Shows one mail post as a reusable scroll-view row and lets the player claim its gift. UpdateData
 * binds a ReuseSOUPostData to the row. It picks the icon widgets by the post's ItemType, and the
 * button sprite by whether the gift was already received. OnDelete asks SOUWebService for the
 * gift. When that succeeds, it shows a reward popup for the item type, then removes the row from
 * the friend panel's post grid and the post from the web service's cache.
 */
using UnityEngine;

public class ReusePostItem : UIReuseScrollViewCell
{
    public UI2DSprite ProfileIcon;

    UISprite _ThisSprite;
    /// <summary>
    /// Looks up the UISprite on this object on first read and reuses it on later reads, unless the
    /// cached reference reads as null again.
    /// </summary>
    public UISprite ThisSprite
    {
        get
        {
            if (_ThisSprite == null)
            {
                _ThisSprite = GetComponent<UISprite>();

            }
            return _ThisSprite;
        }
    }

    public UILabel Title, SubTitle;

    public UI2DSprite CardIcon;

    public UILabel CardCount;

    public UIButton DeleteButton;

    /// <summary>
    /// Set by UpdateData and read by OnDelete, so a row must be bound before its button is used.
    /// </summary>
    public ReuseSOUPostData ThisData;

    public UISprite BonusIcon;

    public UILabel LabelBonusCount;

    public UI2DSprite BonusProfile;

    /// <summary>
    /// Claims an unclaimed gift: when the server hands it over, the reward popup shows and the row and
    /// cache entry are removed; a failed claim leaves both.
    /// </summary>
    public void OnDelete()
    {
        // Received posts do nothing here: there is no server call, no popup, and the row stays.
        if (!ThisData.GiftReceive)
        {
            // The server result gates everything below; a false result leaves the row, the cache
            // and the popups untouched.
            if(SOUWebService.Inst.GetGift(ThisData.ID))
            {
            switch (ThisData.ItemType)
            {
                case (byte)GiftType.Champion:
                case (byte)GiftType.Card:
                    // The inventory is updated locally only while the loaded scene is "NewMain";
                    // elsewhere only the popup appears.
                    if (Application.loadedLevelName.Equals("NewMain"))
                    {
                        InvenPanelManager.Inst.AddInvenCard(ThisData.ItemID, ThisData.ItemCount);
                    }
                    ShardPopupPanel.Inst.Show(ThisData.ItemID, LocalizeManager.GetData("REWARD_SHARD_TITLE")
                        , LocalizeManager.GetData("REWARD_SHARD_CONTENT"), 0);
                    break;
                case (byte)GiftType.Skin:

                    // ItemID 12 gives the key "skinid_12", whose mapped string is parsed to an int
                    // for the popup. A missing key shows no popup but still removes the row.
                    // Int32.Parse throws on a non-integer value, which stops the method before the
                    // removal.
                    string contentText = string.Format("skinid_{0}", ThisData.ItemID.ToString());
                    if (DataManager.Inst.CardResourceName.ContainsKey(contentText))
                    {
                        ShardPopupPanel.Inst.Show(System.Int32.Parse(DataManager.Inst.CardResourceName[contentText])
                         , LocalizeManager.GetData("REWARD_SKIN_TITLE"), LocalizeManager.GetData("REWAED_SKIN_CONTENT"), 0);
                    }

                    break;
                case (byte)GiftType.NormalAlphabet:
                    // Gem and powder rewards refresh user info from the server before the popup
                    // shows the count.
                    SOUWebService.Inst.UpdateUserInfo();
                    ShardPopupPanel.Inst.Show(InGameText.POPUP_POST_TITLE, string.Format(InGameText.POPUP_GEM, ThisData.ItemCount), ThisData.ItemType, ThisData.ItemCount);
                    break;
                case (byte)GiftType.SkinAlphabet:
                    SOUWebService.Inst.UpdateUserInfo();

                    ShardPopupPanel.Inst.Show(InGameText.POPUP_POST_TITLE, string.Format(InGameText.POPUP_POWDER, ThisData.ItemCount), ThisData.ItemType, ThisData.ItemCount);
                    break;
                case (byte)GiftType.GiftBox:
                    ShardPopupPanel.Inst.Show(InGameText.POPUP_POST_TITLE, "티켓을 수령하였습니다.", ThisData.ItemType, ThisData.ItemCount);
                    // The ticket display is refreshed after the popup is shown.
                    ShopManager.Inst.RefrashTicket();
                    break;
                default:
                    BasicPopup.Inst.ShowAlert(InGameText.POPUP_POST_TITLE, "우편을 수령하였습니다.");
                    break;
            }
            // Runs for every item type, including the default alert, once GetGift has returned
            // true.
            UIFriend.Inst.PostReuseGrid.RemoveItem(ThisData, true);
            if (SOUWebService.Inst.CachingPostDataList.ContainsKey(ThisData.ID))
            {
                SOUWebService.Inst.CachingPostDataList.Remove(ThisData.ID);
            }
            }
        }
    }
    public override void UpdateData(IReuseCellData CellData)
    {
        // Any other cell data type becomes null here, and the early return leaves the widgets
        // showing the previous binding.
        ThisData = CellData as ReuseSOUPostData;
        if (ThisData == null) return;
        
        Title.text = ThisData.Subject;
        SubTitle.text = ThisData.Detail;

        // Rows are reused, so each case turns on its own icon widget (card, bonus or profile) and
        // hides the others.
        switch (ThisData.ItemType)
        {
            case (byte)GiftType.Champion:
            case (byte)GiftType.Card:
                CardIcon.cachedGameObject.SetActive(true);
                CardIcon.sprite2D = StaticManager.GetNguiMiniCard(ThisData.ItemID.ToString());
                CardCount.cachedGameObject.SetActive(true);
                // An ItemCount of 3 shows as "x 3".
                CardCount.text = string.Format("x {0}", ThisData.ItemCount.ToString());
                BonusIcon.cachedGameObject.SetActive(false);
                BonusProfile.cachedGameObject.SetActive(false);
                break;
            case (byte)GiftType.Skin:
                CardIcon.cachedGameObject.SetActive(true);
                // Skin icons come from the "minicard.unity3d" bundle by the name "s_" plus ItemID,
                // so 12 loads "s_12"; the count label is hidden.
                CardIcon.sprite2D = AssetBundleManager.Inst.GetAsset<UnityEngine.Sprite>("minicard.unity3d", string.Format("s_{0}", ThisData.ItemID));
                CardCount.cachedGameObject.SetActive(false);
                BonusIcon.cachedGameObject.SetActive(false);
                BonusProfile.cachedGameObject.SetActive(false);
                break;
            case (byte)GiftType.NormalAlphabet:
                CardIcon.cachedGameObject.SetActive(false);
                // The three bonus types share one sprite widget and differ only in sprite name;
                // the count goes in LabelBonusCount.
                BonusIcon.spriteName = "ic_achievement_shards";
                BonusIcon.cachedGameObject.SetActive(true);
                LabelBonusCount.text = string.Format("x {0}", ThisData.ItemCount.ToString());
                BonusProfile.cachedGameObject.SetActive(false);
                break;
            case (byte)GiftType.SkinAlphabet:
                CardIcon.cachedGameObject.SetActive(false);
                BonusIcon.spriteName = "ic_achievement_shardpowder";
                BonusIcon.cachedGameObject.SetActive(true);
                LabelBonusCount.text = string.Format("x {0}", ThisData.ItemCount.ToString());
                BonusProfile.cachedGameObject.SetActive(false);
                break;
            case (byte)GiftType.GiftBox:
                CardIcon.cachedGameObject.SetActive(false);
                BonusIcon.spriteName = "ic_achievement_booster";
                BonusIcon.cachedGameObject.SetActive(true);
                LabelBonusCount.text = string.Format("x {0}", ThisData.ItemCount.ToString());
                BonusProfile.cachedGameObject.SetActive(false);
                break;
            case (byte)GiftType.Asset:
                CardIcon.cachedGameObject.SetActive(false);
                BonusIcon.cachedGameObject.SetActive(false);
                BonusProfile.cachedGameObject.SetActive(true);
                BonusProfile.sprite2D = StaticManager.GetProfileIcon(ThisData.ItemID.ToString());
                break;
            // Unknown types hide all three icon widgets, leaving only the title and subtitle.
            default:
                CardIcon.cachedGameObject.SetActive(false);
                BonusIcon.cachedGameObject.SetActive(false);
                BonusProfile.cachedGameObject.SetActive(false);
                break;
        }

        // The button mirrors claim state: delete sprites once received, or the treasure sprite
        // with no pressed sprite while unclaimed.
        if (ThisData.GiftReceive)
        {
            DeleteButton.normalSprite = "button_maildelete";
            DeleteButton.pressedSprite = "button_maildelete_c";
        }
        else
        {
            DeleteButton.normalSprite = "ic_story_threasure";
            DeleteButton.pressedSprite = null;
        }
    }
}
