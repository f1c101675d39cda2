/*
 * Shop tile variant for skins that adds ownership and sale-limit handling. Select refuses blocked,
 * already-owned or unaffordable skins with an alert before the normal selection runs. Buy marks
 * the skin owned both in the web-service data and on the tile and animates the owned icon into
 * view.
 */
using UnityEngine;
using DG.Tweening;

public class ShopSkinItem : ShopItem
{
    public int ThisSkinSn;
    public UISprite MySkinIcon;
    public UILabel LabelLimit;

    public override void SetData(ShopItemData data)
    {
        base.SetData(data);
        // The owned marker shows only when the data says the skin is already bought, and blocked
        // skins get a dimmed icon at 0.6 alpha.
        MySkinIcon.cachedGameObject.SetActive(ThisData.IsBuy);
        LabelLimit.text = ThisData.DateString;
        if (ThisData.IsBlock)
            ShopIcon.alpha = 0.6f;
    }

    protected override void Select()
    {
        if (ThisData.IsBlock)
        {
            BasicPopup.Inst.ShowAlert("구입 불가", "구입가능기간이 지났습니다");
            return;
        }

        if (ThisData.IsBuy)
        {
            BasicPopup.Inst.ShowAlert("스킨 구매", "이미 구매한 스킨입니다.");
            return;
        }

        // The gem-stone check happens here, so the buy panel never opens for a skin the player
        // cannot afford.
        if (!DataManager.Inst.CheckUesGemStone(ThisData.BuyCount))
        {
            BasicPopup.Inst.ShowAlert("원석 부족", "원석이 부족합니다.");
            return;
        }
        
        base.Select();
    }

    public void Buy()
    {
        if (SOUWebService.Inst.ShopSkinData.ContainsKey(ThisData.ShopID))
        {
            // The entry is read, updated and written back into the dictionary, so later reads of
            // ShopSkinData see the skin as bought.
            ShopItemData newItem = SOUWebService.Inst.ShopSkinData[ThisData.ShopID];
            newItem.IsBuy = true;
            SOUWebService.Inst.ShopSkinData[ThisData.ShopID] = newItem;
        }

        ThisData.IsBuy = true;
        MySkinIcon.cachedGameObject.SetActive(true);
        // Both tweens use From(), so the icon pops in from 1.5x scale and zero alpha to its normal
        // state over 0.3 seconds.
        MySkinIcon.cachedTransform.DOScale(new Vector3(1.5f,1.5f,1f),0.3f).SetEase(Ease.OutExpo).From();
        DOTween.To(()=> MySkinIcon.alpha, x=> MySkinIcon.alpha = x, 0f, 0.3f).From();
    }
}
