/*
 * Runs the purchase popup that appears when a shop item is picked. The resting and offset
 * positions of the artwork and buy buttons are recorded in Awake. StartClickMotion fills the popup
 * for the item type and starts StartMotion, which fades in a dim backdrop and slides the pieces in
 * from those offsets. ReturnMotion plays the reverse and then calls KillTween, which resets
 * everything through ShopInIt. ShopInIt uses the recorded positions, so Awake must have run before
 * any other call.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class BuyPanel : MonoBehaviour
{
    #region - Cutting -

    private const string BOOSTER_CUTTING_NAME = "booster_shards_left";
    private const string SKIN_CUTTING_NAME = "booster_skin_left";
    private const string GEMSTONE_CUTTING_NAME = "booster_gemstone_left";

    #endregion

    /// <summary>
    /// Root of the popup; ShopInIt hides it and StartMotion shows it.
    /// </summary>
    public UIWidget BayPopUp;

    public UI2DSprite BayShardImg;
    public UISprite BayShardCutImg;
    /// <summary>
    /// Resting position of the item artwork; ShopInIt snaps back to it.
    /// </summary>
    private Vector2 BayShardImgPos;
    /// <summary>
    /// Same x as BayShardImgPos but 45 units lower; the artwork slides in from here and leaves
    /// toward it.
    /// </summary>
    private Vector2 BayShardTopPos;

    public UIWidget BayBtn;
    public UISprite OneBay;
    public UISprite MaxBay;
    public UISprite TicketBay;
    public UISprite GemStoneBuy;

    public UISprite SkinBuyButton;

    /// <summary>
    /// Resting position of the single-buy button, with an offset start point 50 units higher in
    /// OneBayTopPos.
    /// </summary>
    private Vector2 OneBayPos;
    private Vector2 OneBayTopPos;
    /// <summary>
    /// Max-buy button's resting position; its start point is 100 units higher, so it travels twice
    /// as far as OneBay.
    /// </summary>
    private Vector2 MaxBayPos;
    private Vector2 MaxBayTopPos;

    public UISprite Black;

    /// <summary>
    /// Backdrop fade duration; StartMotion waits twice this (0.3 s by default) before showing the
    /// artwork.
    /// </summary>
    public float Speed = 0.15f;
    public float LowSpeed = 0.2f;
    public float MiddleSpeed = 0.3f;
    
    public ShopItemType shardType;

    public UILabel PopupPriceLabel;

    public ShopItemData ThisData;

    private string ShardName;

    /// <summary>
    /// Set by ReturnClickMotion for 1.5 seconds so repeated close clicks in that window are
    /// ignored.
    /// </summary>
    public bool ReturnBtnTrigger;

    void Awake()
    {
        float BayBtnY = 50;

        BayShardImgPos = BayShardImg.cachedTransform.localPosition;
        BayShardTopPos = BayShardImgPos;
        BayShardTopPos.y = BayShardTopPos.y - 45;

        OneBayPos = OneBay.cachedTransform.localPosition;
        OneBayTopPos = OneBayPos;
        OneBayTopPos.y = OneBayTopPos.y + BayBtnY;

        // The only case is default plus Booster, so MaxBayPos is always captured whatever
        // shardType holds. Example: MaxBay at y = -200 gives MaxBayTopPos.y = -100.
        switch (shardType)
        {
            default:
            case ShopItemType.Booster:
                MaxBayPos = MaxBay.cachedTransform.localPosition;
                MaxBayTopPos = MaxBayPos;
                MaxBayTopPos.y = MaxBayTopPos.y + (BayBtnY + BayBtnY);
                break;
        }
    }

    /// <summary>
    /// Stops tweens still running on the artwork and buttons, then resets the popup. A late tween
    /// would otherwise move a piece off its restored position.
    /// </summary>
    private void KillTween()
    {
        DOTween.Kill(BayShardImg.cachedTransform);
        DOTween.Kill(OneBay.cachedTransform);
        switch (shardType)
        {
            case ShopItemType.Booster:
                DOTween.Kill(MaxBay.cachedTransform);
                break;

            case ShopItemType.Skin:
                break;
        }

        ShopInIt();
    }

    /// <summary>
    /// Hides the popup, single-buy button and backdrop, and puts the artwork and both buttons back
    /// at their Awake positions. The artwork, button group and backdrop become fully transparent,
    /// so StartMotion can always fade them in from alpha 0.
    /// </summary>
    public void ShopInIt()
    {
        BayPopUp.gameObject.SetActive(false);
        OneBay.gameObject.SetActive(false);
        Black.gameObject.SetActive(false);

        if(SkinBuyButton != null)
            SkinBuyButton.cachedGameObject.SetActive(false);

        BayShardImg.cachedTransform.localPosition = BayShardImgPos;
        OneBay.cachedTransform.localPosition = OneBayPos;
        MaxBay.cachedTransform.localPosition = MaxBayPos;

        BayShardImg.color = new Color(1f,1f,1f,0f);
        BayBtn.alpha = 0f;
        Black.color = new Color(1f,1f,1f,0f);
    }

    /// <summary>
    /// The popup is reset first, so a new selection never inherits half-finished motion from the
    /// last one. The type and data are then stored before the switch picks the artwork and overlay.
    /// </summary>
    public void StartClickMotion(ShopItemType type, ShopItemData data)
    {
        KillTween();

        shardType = type;

        ThisData = data;

        switch(shardType)
        {
            case ShopItemType.Booster:
            {
                BayShardCutImg.cachedGameObject.SetActive(true);
                // Booster artwork comes from GetShopIconByBooster, which always loads the "_T"
                // variant of the icon name.
                BayShardImg.sprite2D = ShopManager.Inst.GetShopIconByBooster(ThisData.ShopID);
                BayShardCutImg.spriteName = BOOSTER_CUTTING_NAME;
            }break;

            case ShopItemType.Skin:
            {
                BayShardCutImg.cachedGameObject.SetActive(true);
                BayShardImg.sprite2D = ShopManager.Inst.GetShopIcon(ThisData.ShopID,true);
                BayShardCutImg.spriteName = SKIN_CUTTING_NAME;
                PopupPriceLabel.text = string.Format("X {0}", ThisData.BuyCount.ToString());
            }break;

            case ShopItemType.GemStone:
            {
                // Gem stone items hide the cutting overlay and show the price number with no
                // prefix.
                BayShardCutImg.cachedGameObject.SetActive(false);
                BayShardImg.sprite2D = ShopManager.Inst.GetShopIcon(ThisData.ShopID);
                BayShardCutImg.spriteName = GEMSTONE_CUTTING_NAME;
                PopupPriceLabel.text = ThisData.BuyCount.ToString();
            }break;
        }

        // Started by name so ReturnMotion can stop it with StopCoroutine("StartMotion").
        StartCoroutine("StartMotion");
    }

    /// <summary>
    /// Every buy button is hidden first, then only those for the current type are shown: boosters
    /// get single, ticket and max buttons, skins get SkinBuyButton, and gem stones get GemStoneBuy.
    /// The Skin case uses SkinBuyButton without the null check done above.
    /// </summary>
    public IEnumerator StartMotion()
    {
        BayPopUp.cachedGameObject.SetActive(true);
        if(SkinBuyButton != null)
            SkinBuyButton.cachedGameObject.SetActive(false);
        OneBay.cachedGameObject.SetActive(false);
        TicketBay.cachedGameObject.SetActive(false);
        MaxBay.cachedGameObject.SetActive(false);
        GemStoneBuy.cachedGameObject.SetActive(false);

        switch(shardType)
        {
            case ShopItemType.Booster:
                OneBay.cachedGameObject.SetActive(true);
                TicketBay.cachedGameObject.SetActive(true);
                MaxBay.cachedGameObject.SetActive(true);
                break;

            case ShopItemType.Skin:
                SkinBuyButton.cachedGameObject.SetActive(true);
                break;

            case ShopItemType.GemStone:
                GemStoneBuy.cachedGameObject.SetActive(true);
                break;
        }

        Black.gameObject.SetActive(true);

        // The backdrop tweens to half alpha over Speed, and the yield waits twice that long before
        // the item pieces begin.
        DOTween.To(()=> Black.color, x=> Black.color = x, new Color(1f,1f,1f,0.5f), Speed);
        yield return new WaitForSeconds(Speed+Speed);

        DOTween.To(()=> BayShardImg.color, x=> BayShardImg.color = x, new Color(1f,1f,1f,1f), Speed);
        // From() makes the tween start at BayShardTopPos.y and end at the position the artwork
        // already holds. The button tweens below work the same way.
        BayShardImg.cachedTransform.DOLocalMoveY(BayShardTopPos.y,LowSpeed).From();
        
        DOTween.To(()=> BayBtn.alpha, x=> BayBtn.alpha = x, 1f, LowSpeed);
        OneBay.cachedTransform.DOLocalMoveY(OneBayTopPos.y,LowSpeed).From();

        switch(shardType)
        {
            case ShopItemType.Booster:
                MaxBay.cachedTransform.DOLocalMoveY(MaxBayTopPos.y,LowSpeed).From();
                break;
        }
    }

    /// <summary>
    /// Entry point for the close button. Because of the flag check, the close animation starts at
    /// most once per 1.5 seconds.
    /// </summary>
    public void ReturnClickMotion()
    {
        if(ReturnBtnTrigger)
            return;

        ReturnBtnTrigger = true;
        // Called by name through Invoke to clear the flag after the delay.
        Invoke("ReturnBtnFalseTri",1.5f);

        StartCoroutine("ReturnMotion");
    }

    void ReturnBtnFalseTri()
    {
        ReturnBtnTrigger = false;
    }

    /// <summary>
    /// Fades the backdrop back to transparent and waits the same MiddleSpeed, so a caller yielding
    /// on it resumes once the fade has ended.
    /// </summary>
    public IEnumerator WhiteReturnMotion()
    {
        DOTween.To(()=> Black.color, x=> Black.color = x, new Color(1f,1f,1f,0f), MiddleSpeed);
        yield return new WaitForSeconds(MiddleSpeed);
    }

    private void OnClick()
    {
        // A click closes the popup only while no shard purchase is in progress.
        if (!ShopManager.Inst.IsBuyingShard)
        {
            StartCoroutine(ReturnMotion());
        }
    }

    /// <summary>
    /// StartMotion is stopped first so its pending steps cannot restart the fade-in midway. The
    /// selected list item loses its highlight, and the buttons and artwork move back toward their
    /// offset positions while fading out. The coroutine then waits for the backdrop fade before
    /// KillTween resets everything.
    /// </summary>
    public IEnumerator ReturnMotion()
    {
        StopCoroutine("StartMotion");
        if (ShopManager.Inst.CurSelectItem != null)
        {
            ShopManager.Inst.CurSelectItem.WhiteMotion(false);
        }

        DOTween.To(()=> BayBtn.alpha, x=> BayBtn.alpha = x, 0f, MiddleSpeed);
        OneBay.cachedTransform.DOLocalMoveY(OneBayTopPos.y,LowSpeed);

        switch(shardType)
        {
            case ShopItemType.Booster:
                MaxBay.cachedTransform.DOLocalMoveY(MaxBayTopPos.y,LowSpeed);
                break;
        }

        DOTween.To(()=> BayShardImg.color, x=> BayShardImg.color = x, new Color(1f,1f,1f,0f), MiddleSpeed);
        BayShardImg.cachedTransform.DOLocalMoveY(BayShardTopPos.y,LowSpeed);
        yield return StartCoroutine("WhiteReturnMotion");

        KillTween();
    }

    public void TextTitle()
    {}
}
