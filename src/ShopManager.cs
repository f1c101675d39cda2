/*
 * Central shop controller that the other shop scripts reach through the static Inst. On Awake it
 * registers icon names by shop ID and builds the four grids of ShopItem tiles from SOUWebService
 * data. It then tracks the selected tile and passes purchases to SOUWebService or InAppManager,
 * closing the BuyPanel and refreshing the menu on success.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ShopManager : MonoBehaviour
{
    #region - PathName -

    private const string SHOP_ICON_PATH = "ShopItem/Icons";
    private const string SHOP_OBJECT_PATH = "ShopItem";

    private const string ITEM_BOOSTER_NAME          = "BoosterItem";
    private const string ITEM_SKIN_NAME             = "ShopSkinItem";
    private const string ITEM_GEMSTONE_NAME         = "GemStoneItem";

    private const string SHOP_ICON_BUNDLE_NAME = "shopicon.unity3d";

    #endregion

    #region - Grid pos settings -
    
    private const float PaddingY = 10;

    #endregion

    /// <summary>
    /// Set in Awake; Inst returns null until then and refers to the most recently awakened
    /// instance.
    /// </summary>
    private static ShopManager _Inst;

    /// <summary>
    /// Maps shop IDs to icon asset names; an ID missing here makes both icon lookups return null.
    /// </summary>
    private Dictionary<int, string> ShopIconName = new Dictionary<int, string>();

    private Dictionary<int, ShopItem> ShopItemList = new Dictionary<int, ShopItem>();

    public ShopItemData CurBuyData;

    public static ShopManager Inst
    {
        get { return _Inst; }
    }

    [HideInInspector]
    public BoosterPopup CurBoosterPopup;

    public UILabel LabelTicketCount;

    [HideInInspector]
    public ShopItem CurSelectItem;

    public BuyPanel ItemBuyPanel;

    public bool IsBuyingShard;

    public UIGrid GridBooster;
    public UIGrid GridSSkin;
    public UIGrid GridFSkin;
    public UIGrid GridGemStone;

    public UIToggle ToggleBooster;
    public UIToggle ToggleSSkin;
    public UIToggle ToggleFSKin;
    public UIToggle ToggleGemStone;

    public UILabel LabelSkinPrice;

    /// <summary>
    /// Grid order sets which data feeds each grid in InitShopItem: 0 booster, 1 special skin, 2 the
    /// other skin grid, 3 gem stone.
    /// </summary>
    private List<UIGrid> GridList = new List<UIGrid>();

    private void Awake()
    {
        _Inst = this;

        ShopIconName.Add(1, "booster_darkstar");

        ShopIconName.Add(2, "booster_gemstone_20");
        ShopIconName.Add(3, "booster_gemstone_64");
        ShopIconName.Add(4, "booster_gemstone_220");
        ShopIconName.Add(5, "booster_gemstone_400");

        ShopIconName.Add(7, "booster_skin_chungyastealdress");
        ShopIconName.Add(8, "booster_skin_mirgaramhuman");
        ShopIconName.Add(9, "booster_skin_sahwamachant");

        ShopIconName.Add(10, "booster_akashards");
        
        ShopIconName.Add(11, "booster_skin_christmasarajagi");

        GridList.Add(GridBooster);
        GridList.Add(GridSSkin);
        GridList.Add(GridFSkin);
        GridList.Add(GridGemStone);

        InitShopItem();
    }
    private void InitShopItem()
    {
        GameObject item     = null;
        
        ShopItem shopItem = null;

        // Case 2 assigns nothing, so resourceName and enumerator keep the values from the previous
        // index.
        Dictionary<int, ShopItemData>.ValueCollection.Enumerator enumerator = default(Dictionary<int, ShopItemData>.ValueCollection.Enumerator);
        string resourceName = string.Empty;

        for (int i = 0; i < GridList.Count; i++)
        {
            switch(i)
            {
                case 0:
                    resourceName = ITEM_BOOSTER_NAME;
                    enumerator = SOUWebService.Inst.ShopBoosterData.Values.GetEnumerator();
                    break;

                case 1:
                    resourceName = ITEM_SKIN_NAME;
                    enumerator = SOUWebService.Inst.ShopSkinData.Values.GetEnumerator();
                    break;

                case 2:
                    break;

                case 3:
                    resourceName = ITEM_GEMSTONE_NAME;
                    enumerator = SOUWebService.Inst.ShopGemStoneData.Values.GetEnumerator();
                    break;
            }

            item = Resources.Load(string.Format("{0}/{1}", SHOP_OBJECT_PATH, resourceName)) as GameObject;


            while (enumerator.MoveNext())
            {
                // IDs already placed are skipped, so a shop ID gets a tile in at most one grid,
                // the first in GridList order.
                if (!ShopItemList.ContainsKey(enumerator.Current.ShopID))
                {
                    shopItem = NGUITools.AddChild(GridList[i].cachedGameObject, item).GetComponent<ShopItem>();

                    shopItem.SetData(enumerator.Current);
                    ShopItemList.Add(shopItem.ThisData.ShopID, shopItem);
                }
            }

            // Reposition lays out the children just added.
            GridList[i].Reposition();
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// With isSkin the name gets "_T" appended, e.g. ID 7 loads its registered name plus "_T".
    /// Without it, the plain name is used.
    /// </summary>
    public Sprite GetShopIcon(int shopID, bool isSkin = false)
    {
        if (ShopIconName.ContainsKey(shopID))
        {
            string iconname = ShopIconName[shopID];
            if(isSkin)
                iconname += "_T";

            return AssetBundleManager.Inst.GetAsset<Sprite>(SHOP_ICON_BUNDLE_NAME,  iconname);
        }
        return null;
    }

    public Sprite GetShopIconByBooster(int shopID)
    {
        if (ShopIconName.ContainsKey(shopID))
        {
            return AssetBundleManager.Inst.GetAsset<Sprite>(SHOP_ICON_BUNDLE_NAME, string.Format("{0}_T", ShopIconName[shopID]));
        }
        return null;
    }

    /// <summary>
    /// The stored tile is what BuyGemStone and BuySkin act on, and the skin price label is filled
    /// as "x {count}" only for skin tiles.
    /// </summary>
    public void SelectShopItem(ShopItem item)
    {
        CurSelectItem = item;
        ItemBuyPanel.StartClickMotion(item.Type, item.ThisData);

        if (CurSelectItem.Type == ShopItemType.Skin)
            LabelSkinPrice.text = string.Format("x {0}", CurSelectItem.ThisData.BuyCount.ToString());
    }

    private void OnEnable()
    {
        RefrashTicket();
    }

    /// <summary>
    /// Ticket ID 1 is the count shown; if the player holds none of it, "0" is displayed.
    /// </summary>
    public void RefrashTicket()
    {
        SOUWebService.Inst.GetMyTickets();

        if (SOUWebService.Inst.MyData.MyTicketData.ContainsKey(1))
            LabelTicketCount.text = SOUWebService.Inst.MyData.MyTicketData[1].TicketCount.ToString();
        else
            LabelTicketCount.text = "0";
    }

    /// <summary>
    /// BuySkin compares CurBuyData.BuyCount with the player's gem stones, so this must be called
    /// before BuySkin.
    /// </summary>
    public void SetBuyData(BoosterPopup popup)
    {
        CurBoosterPopup = popup;
        CurBuyData = popup.ThisData;
    }

    public void BuyGemStone()
    {
        if (CurSelectItem == null)
            return;

        // The callback is set before the purchase starts. It reads CurSelectItem when it runs, not
        // when it was set.
        InAppManager.OnPurchasedComplete = (data) =>
        {
            if (SOUWebService.Inst.BuyGemStone(CurSelectItem.ThisData))
            {
                StartCoroutine(ItemBuyPanel.ReturnMotion());
                MenuManager.Inst.RefreshItem();
            }
        };

        // Only shop IDs 2 to 5 start a store purchase; any other ID returns without buying.
        switch (CurSelectItem.ThisData.ShopID)
        {   
            case 2:
            {
                InAppManager.purchase("item_gem20");
            }
            break;

            case 3:
            {
                InAppManager.purchase("item_gem64");
            }
            break;

            case 4:
            {
                InAppManager.purchase("item_gem200");
            }
            break;

            case 5:
            {
                InAppManager.purchase("item_gem300");
            }
            break;
        }
    }

    /// <summary>
    /// Returns whatever SOUWebService.BuyCard returns for these arguments.
    /// </summary>
    public int[] BuyShard(int shopID, int itemID, int count, bool isTicket)
    {
        return SOUWebService.Inst.BuyCard(shopID, itemID, count);
    }

    public void BuySkin()
    {
        if(CurBuyData.BuyCount > SOUWebService.Inst.MyData.GemStone)
        {
            BasicPopup.Inst.ShowAlert("스킨 구매", "원석이 부족합니다.");
            return;
        }

        if (CurSelectItem == null)
            return;

        // Result codes: -1 closes the panel with a cannot-buy alert, 0 is a completed purchase,
        // and 1 means the skin is already owned. Every handled code clears CurSelectItem.
        switch (SOUWebService.Inst.BuySkin(CurSelectItem.ThisData.ShopID,CurSelectItem.ThisData.ItemID))
        {
            case -1:
                StartCoroutine(ItemBuyPanel.ReturnMotion());
                CurSelectItem = null;
                BasicPopup.Inst.ShowAlert("구매 실패", "구매할 수 없는 스킨입니다.");
                break;

            case 0:
                StartCoroutine(ItemBuyPanel.ReturnMotion());
                MenuManager.Inst.RefreshItem();
                ((ShopSkinItem)CurSelectItem).Buy();
                BasicPopup.Inst.ShowAlert("스킨구매완료", "스킨은 샤드편집 -> 해당샤드 -> 스킨적용 버튼을 통해 확인하실 수 있습니다.");
                CurSelectItem = null;
                break;

            case 1:
                StartCoroutine(ItemBuyPanel.ReturnMotion());
                CurSelectItem = null;
                BasicPopup.Inst.ShowAlert("보유스킨", "이미 보유중인 스킨입니다.");
                break;
        }
    }
}
