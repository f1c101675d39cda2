/*
 * One tile in a shop grid. A click reports the tile to ShopManager, which opens the buy panel, and
 * toggles a white highlight bar that sweeps in or out horizontally. While that sweep runs, further
 * clicks are ignored. SetData fills the icon, texts and price from a ShopItemData.
 */
using UnityEngine;
using DG.Tweening;

public class ShopItem : MonoBehaviour
{
    public ShopItemType Type;
    public ShopItemData ThisData;
    public UI2DSprite ShopIcon;
    public UILabel LabelTitle;
    public UILabel LabelSubTitle;
    public UISprite White;
    public UILabel LabelPrice;

    private UISprite _cachedSprite;

    private bool IsWhite;

    /// <summary>
    /// True from the start of WhiteMotion until its 0.3 second sweep completes; Select returns
    /// early while it is set.
    /// </summary>
    private bool IsWhiteTweening;

    public UISprite cachedSprite
    {
        get
        {
            if (_cachedSprite == null)
            {
                _cachedSprite = GetComponent<UISprite>();
            }

            return _cachedSprite;
        }
    }

    /// <summary>
    /// Reports 0 when no UISprite is on this object.
    /// </summary>
    public int height
    {
        get
        {
            if (cachedSprite != null)
            {
                return cachedSprite.height;
            }

            return 0;
        }
    }

    private void OnClick()
    {
        Select();
    }

    /// <summary>
    /// ShopManager is told first, so the buy panel opens with this item's data, and then the
    /// highlight state flips.
    /// </summary>
    protected virtual void Select()
    {
        if(IsWhiteTweening)
            return;

        ShopManager.Inst.SelectShopItem(this);
        IsWhite = !IsWhite;
        WhiteMotion(IsWhite);
    }

    /// <summary>
    /// Showing the highlight darkens both labels, then grows the bar from zero to full width.
    /// Hiding it whitens the labels, shrinks the bar, and then restores full width at alpha 0,
    /// leaving it invisible but ready for the next show. Calling it directly, as
    /// BuyPanel.ReturnMotion does, also keeps IsWhite in step.
    /// </summary>
    public void WhiteMotion(bool value)
    {
        IsWhiteTweening = true;
        IsWhite = value;
        DOTween.Kill(White.cachedTransform);

        if (value)
        {
            LabelTitle.color = Color.black;
            LabelSubTitle.color = Color.black;

            White.alpha = 1f;
            White.cachedTransform.DOScaleX(0,0);
            White.cachedTransform.DOScaleX(1,0.3f).OnComplete(()=> IsWhiteTweening = false);
        }
        else
        {
            LabelTitle.color = Color.white;
            LabelSubTitle.color = Color.white;

            White.cachedTransform.DOScaleX(0,0.3f).OnComplete(()=>{ IsWhiteTweening = false; White.cachedTransform.DOScaleX(1,0); White.alpha = 0f;});
        }
    }

    /// <summary>
    /// 상점데이터를 초기화 합니다
    /// </summary>
    public virtual void SetData(ShopItemData data)
    {
        ThisData = data;
        ShopIcon.sprite2D = ShopManager.Inst.GetShopIcon(ThisData.ShopID);
        LabelTitle.text = ThisData.BuyName;
        LabelSubTitle.text = ThisData.Note;
        // Boosters and skins show the price as "x 20" style. Gem stones show the number followed
        // by a suffix instead.
        switch (Type)
        {
            case ShopItemType.Booster:
            case ShopItemType.Skin:
                LabelPrice.text = string.Format("x {0}", ThisData.BuyCount);
                break;

            case ShopItemType.GemStone:
                LabelPrice.text = string.Format("{0}원", ThisData.BuyCount);
                break;
        }
    }
}
