/*
 * Runs a shop purchase pop-up: after a buy click it charges the player with a ticket or gem
 * stones, fills the card slots with the returned card numbers and then plays an interactive
 * reveal. Awake caches every widget's rest position and derives the target positions that the
 * tweens use, and PopUpInit puts everything back at those rest positions. The reveal is a chain of
 * coroutines, each starting the next: BtnStartMotion, the vertical hint blink, CuttingImgMotion
 * (drag the cut image down), BayShardMove, the horizontal hint blink and ShardLeftMotion (swipe
 * each card left). IsBuyClick blocks a second purchase until BtnStartMotion has added the cards to
 * the inventory.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class BoosterBayPopUp : MonoBehaviour
{
    /// <summary>
    /// Gem stone cost checked before a non-ticket purchase; ticket purchases ignore it.
    /// </summary>
    public int Price;
    //부스터를 사려고 display하는 이미지들
    [HideInInspector] Vector2 BayShardScale;
    /// <summary>
    /// Pack image that moves down, scales and slides right during the reveal; its rest scale and
    /// position are cached in Awake.
    /// </summary>
    public UI2DSprite BayShardImg;

    [HideInInspector] Vector3 BayShardPos;
    [HideInInspector] Vector3 BayShardRightPos;
    [HideInInspector] Vector3 BayShardDownPos;

    /// <summary>
    /// Top part of the pack that the player drags downward to open it; CuttingLine is shown between
    /// the two parts until the drag succeeds.
    /// </summary>
    public UISprite BayShardCutImg;
    [HideInInspector] Vector3 BayShardCutImgPos;
    [HideInInspector] Vector3 BayShardCutImgDownPos;
    public UISprite CuttingLine; // 커팅라인

    //부스터 카드들
    public UIWidget ShardWidet;
    [HideInInspector] Vector2 ShardWidetPos;
    [HideInInspector] Vector2 ShardWidetRightPos;
    /// <summary>
    /// One slot per card obtained in a purchase; the purchase result must hold at least this many
    /// numbers, because each slot takes RanNum at its own index.
    /// </summary>
    public List<EditorCard> ShardCard;
    /// <summary>
    /// The three lists below are filled in Awake with one entry per ShardCard, in the same order,
    /// so every index matches a card slot.
    /// </summary>
    [HideInInspector] List<Vector3> ShardCardPos = new List<Vector3>();
    [HideInInspector] List<Vector3> ShardCardLeftPos = new List<Vector3>();
    [HideInInspector] List<Vector3> ShardCardRightPos = new List<Vector3>();

    //부스터 카드 표시
    public List<UISprite> TriAngleVertical;
    public List<UISprite> TriAngleHorizontal;

    //부스터 사기 버튼
    public UIWidget BayBtn;
    /// <summary>
    /// Buy buttons that slide up and out while the reveal runs; their colliders are turned off
    /// during a purchase so a second click cannot register.
    /// </summary>
    public UISprite OneBay;
    public BoxCollider OneBayCollider;
    [HideInInspector]Vector2 OneBayPos;
    [HideInInspector]Vector2 OneBayUpPos;
    /// <summary>
    /// Only used when shardType is Booster; other types never read or move it.
    /// </summary>
    public UISprite MaxBay;
    public BoxCollider MaxBayCollider;
    [HideInInspector] Vector2 MaxBayPos;
    [HideInInspector] Vector2 MaxBayUpPos;

    public UISprite MoveJual;
    Vector2 MoveJualPos;
    Vector2 MoveJualTopPos;

    /// <summary>
    /// Enabled for the whole reveal and disabled by PopUpInit.
    /// </summary>
    public BoxCollider BlackCollider;
    public BuyPanel ShardScript;

    /// <summary>
    /// Chooses the payment path (Ticket uses a booster ticket, every other value uses gem stones)
    /// and whether MaxBay is animated at all.
    /// </summary>
    public ShardType shardType = ShardType.Booster;

    /// <summary>
    /// Durations in seconds shared by the tweens and the waits between them.
    /// </summary>
    float HighSpeed = 0.5f;
    float Speed = 0.4f;
    float MiddleSpeed = 0.3f;
    float LowSpeed = 0.2f;
    float VerryLowSpeed = 0.1f;
    public int numberBay;

    /// <summary>
    /// Set once payment checks pass, and cleared on purchase failure or in BtnStartMotion, so
    /// repeated clicks during a purchase do nothing.
    /// </summary>
    bool IsBuyClick = false;
    public enum ShardType
    {
        Booster,
        Skin,
        GemStone,
        Ticket

    }
    Ease InOutBack = Ease.InOutBack;
    Ease OutBack = Ease.OutBack;

    public enum TriAngleCheck
    {
        Vertical,
        Horzontal
    }
    // Use this for initialization

    void Awake()
    {
        // Derives every animation target from the rest positions set in the editor, so moving a
        // widget in the scene moves its targets with it. For example, with three cards the right
        // targets get x = 10, 35 and 60, and every left target gets x = -500.
        float Height = 50f;
        float UpY = 100f;
        float RightX = 10f;
        BayShardScale = BayShardImg.cachedTransform.localScale;
        BayShardPos = BayShardImg.cachedTransform.localPosition;

        BayShardRightPos = BayShardPos;
        BayShardRightPos.x += 530f;

        BayShardDownPos = BayShardPos;
        BayShardDownPos.y -= Height;

        BayShardCutImgPos = BayShardCutImg.cachedTransform.localPosition;
        BayShardCutImgDownPos = BayShardCutImgPos;
        BayShardCutImgDownPos.y -= 1400f;

        ShardWidetPos = ShardWidet.cachedTransform.localPosition;
        ShardWidetRightPos = ShardWidetPos;
        ShardWidetRightPos.x += 400f;

        // The y and z of each card are kept, so only x changes during the swipe animations.
        for (int iCnt = 0; iCnt < ShardCard.Count; iCnt++)
        {

            ShardCardPos.Add(ShardCard[iCnt].cachedTransform.localPosition);

            ShardCardLeftPos.Add(new Vector3(-500f, ShardCardPos[iCnt].y, ShardCardPos[iCnt].z));
            ShardCardRightPos.Add(new Vector3(RightX, ShardCardPos[iCnt].y, ShardCardPos[iCnt].z));
            RightX += 25f;

        }

        OneBayPos = OneBay.cachedTransform.localPosition;
        OneBayUpPos = OneBayPos;
        OneBayUpPos.y += UpY;

        // MaxBay is read only for Booster, so for other types MaxBayPos and MaxBayUpPos stay at
        // zero.
        if (shardType == ShardType.Booster)
        {
            MaxBayPos = MaxBay.cachedTransform.localPosition;
            MaxBayUpPos = MaxBayPos;
            MaxBayUpPos.y += UpY;
        }

        MoveJualPos = MoveJual.cachedTransform.localPosition;
        MoveJualTopPos = MoveJualPos;
        MoveJualTopPos.y += Height;
    }

    /// <summary>
    /// Stops tweens registered under these objects without completing them, so a new step does not
    /// fight a tween left over from the previous one.
    /// </summary>
    void KillTween()
    {
        DOTween.Kill(BayShardImg, false);
        DOTween.Kill(BayShardCutImg, false);
        DOTween.Kill(ShardCard, false);
        DOTween.Kill(TriAngleVertical, false);
        DOTween.Kill(TriAngleHorizontal, false);

        DOTween.Kill(OneBay, false);
        if (shardType == ShardType.Booster)
        {
            DOTween.Kill(MaxBay, false);
        }
        DOTween.Kill(MoveJual, false);
    }
    /// <summary>
    /// Restores the pop-up to its state before the reveal: hidden card widget and coin image, rest
    /// positions and scale, hint arrows fully transparent, buy colliders on, and a cutting line
    /// with zero height so BtnStartMotion can grow it. KillTween runs last so running tweens do not
    /// move the restored objects on later frames.
    /// </summary>
    void PopUpInit()
    {
        ShardWidet.gameObject.SetActive(false);
        MoveJual.gameObject.SetActive(false);

        BlackCollider.enabled = false;
        BayShardImg.cachedTransform.localScale = BayShardScale;
        BayShardImg.cachedTransform.localPosition = BayShardPos;
        BayShardCutImg.cachedTransform.localPosition = BayShardCutImgPos;
        CuttingLine.cachedTransform.localScale = new Vector2(1, 0);

        ShardWidet.cachedTransform.localPosition = ShardWidetPos;

        for (int iCnt = 0; iCnt < ShardCard.Count; iCnt++)
        {
            ShardCard[iCnt].gameObject.SetActive(true);
            ShardCard[iCnt].cachedTransform.localPosition = ShardCardPos[iCnt];

        }
        for (int dCnt = 0; dCnt < TriAngleVertical.Count; dCnt++)
        {
            TriAngleVertical[dCnt].color = new Color(1f, 1f, 1f, 0f);
        }
        for (int dCnt = 0; dCnt < TriAngleHorizontal.Count; dCnt++)
        {
            TriAngleHorizontal[dCnt].color = new Color(1f, 1f, 1f, 0f);
        }

        OneBay.cachedTransform.localPosition = OneBayPos;
        OneBayCollider.enabled = true;
        if (shardType == ShardType.Booster)
        {
            MaxBay.cachedTransform.localPosition = MaxBayPos;
            MaxBayCollider.enabled = true;
        }
        MoveJual.cachedTransform.localPosition = MoveJualPos;
        MoveJual.color = new Color(1f, 1f, 1f, 1f);
        KillTween();

    }
    /// <summary>
    /// Ignored while no shop item is selected, because the purchase reads the selected item's IDs.
    /// </summary>
    public void BayBtnClick()
    {
        if (ShopManager.Inst.CurSelectItem == null)
            return;
        StartCoroutine(InnerBuyBtnClick());
    }
    /// <summary>
    /// Checks that the player can pay before blocking input, so a shortage only shows a message and
    /// leaves IsBuyClick unset.
    /// </summary>
    IEnumerator InnerBuyBtnClick()
    {
        if (IsBuyClick)
            yield break;

        int[] RanNum = null;
        if (shardType == ShardType.Ticket)
        {
            if (!SOUWebService.Inst.CheckBoosterTicket())
            {
                BasicPopup.Inst.ShowAlert("티켓 부족", "티켓이 부족합니다.");
                yield break;
            }
        }
        else
        {
            if (!DataManager.Inst.CheckUesGemStone(Price))
            {
                AndroidToast.ShowToastNotification("원석이 부족합니다.");
                yield break;
            }
        }

        // From here on, input is blocked through RequestBlock, and every exit has to reset it: the
        // failure branch does so below, and a success resets it in BtnStartMotion.
        IsBuyClick = true;
        RequestBlock.Inst.Set();

        // Short pause before the purchase request while the block is active.
        yield return new WaitForSeconds(0.3f);
        if (shardType == ShardType.Ticket)
        {
            RanNum = SOUWebService.Inst.UseBoosterTicket(ShopManager.Inst.CurSelectItem.ThisData.ItemID);
            ShopManager.Inst.RefrashTicket();
        }
        else
            RanNum = ShopManager.Inst.BuyShard(ShopManager.Inst.CurSelectItem.ThisData.ShopID, ShopManager.Inst.CurSelectItem.ThisData.ItemID, ShardCard.Count, (shardType == ShardType.Ticket));

        // A null or empty result counts as a failed purchase, and the pop-up stays usable.
        if (RanNum == null || RanNum.Length == 0)
        {
            AndroidToast.ShowToastNotification("구매 실패");
            IsBuyClick = false;
            RequestBlock.Inst.Reset();
            yield break;
        }
        MenuManager.Inst.RefreshItem();

        // Resets the visuals before the slots get new cards, then turns on the black collider and
        // turns off the buy buttons for the length of the reveal.
        PopUpInit();

        BlackCollider.enabled = true;
        OneBayCollider.enabled = false;
        if (shardType == ShardType.Booster)
        {
            MaxBayCollider.enabled = false;
        }
        // Assumes RanNum has an entry for every slot; a shorter array throws here.
        for (int iCnt = 0; iCnt < ShardCard.Count; iCnt++)
        {
            ShardCard[iCnt].ChangeCard(RanNum[iCnt]);
        }

        StartCoroutine("BtnStartMotion");
    }

    /// <summary>
    /// Starts the reveal without charging or calling ChangeCard, so it shows whatever cards the
    /// slots already hold.
    /// </summary>
    public void BuyBoosterByTicket()
    {
        StartCoroutine("BtnStartMotion");
    }

    /// <summary>
    /// Opening stage of the reveal. It grants the cards first, one per frame, then re-enables
    /// buying and plays the intro tweens before the vertical hint. IsBuyingShard stays true until
    /// ShardLeftMotion finishes.
    /// </summary>
    IEnumerator BtnStartMotion()
    {

        ShopManager.Inst.IsBuyingShard = true;
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < ShardCard.Count; i++)
        {
            InvenPanelManager.Inst.AddInvenCard(ShardCard[i].ThisData.sn, 1);
            yield return null;
        }

        IsBuyClick = false;
        RequestBlock.Inst.Reset();

        // The waits give an overlapping timeline: the coin image rises 50 over 0.5 s and starts
        // fading 0.2 s in, the buttons rise 100 and fade out 0.1 s later, and the pack moves down
        // 0.1 s after that while the cutting line grows from zero height to full.
        KillTween();
        MoveJual.gameObject.SetActive(true);
        MoveJual.cachedTransform.DOLocalMoveY(MoveJualTopPos.y, HighSpeed);
        yield return new WaitForSeconds(LowSpeed);
        DOTween.To(() => MoveJual.color, x => MoveJual.color = x, new Color(1f, 1f, 1f, 0f), LowSpeed);
        yield return new WaitForSeconds(VerryLowSpeed);
        OneBay.cachedTransform.DOLocalMoveY(OneBayUpPos.y, Speed);
        if (shardType == ShardType.Booster)
        {
            MaxBay.cachedTransform.DOLocalMoveY(MaxBayUpPos.y, Speed);
        }
        DOTween.To(() => BayBtn.alpha, x => BayBtn.alpha = x, 0f, Speed);
        yield return new WaitForSeconds(VerryLowSpeed);

        BayShardImg.cachedTransform.DOLocalMoveY(BayShardDownPos.y, Speed);
        BayShardImg.cachedTransform.DOScale(new Vector3(1, 1, 1), Speed);
        CuttingLine.gameObject.SetActive(true);
        CuttingLine.cachedTransform.DOScaleY(1f, Speed);

        yield return new WaitForSeconds(Speed);

        StartCoroutine(TriAngletine(TriAngleCheck.Vertical));

        yield return null;
    }

    /// <summary>
    /// Blinks the three arrows of the chosen direction in turn (a 0.5 s delay, 0.5 s fade in and
    /// 0.5 s fade out each, so one cycle takes 4.5 s) in an endless loop until the next mouse
    /// press. It then fades the arrows out and starts the drag stage for that direction:
    /// CuttingImgMotion for Vertical, ShardLeftMotion for Horzontal.
    /// </summary>
    IEnumerator TriAngletine(TriAngleCheck direction)
    {
        KillTween();
        if (direction == TriAngleCheck.Vertical)
        {
            Sequence Seq = DOTween.Sequence();
            Seq.Append(DOTween.To(() => TriAngleVertical[0].color, x => TriAngleVertical[0].color = x, new Color(1f, 1f, 1f, 1f), HighSpeed).SetDelay(HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleVertical[0].color, x => TriAngleVertical[0].color = x, new Color(1f, 1f, 1f, 0f), HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleVertical[1].color, x => TriAngleVertical[1].color = x, new Color(1f, 1f, 1f, 1f), HighSpeed).SetDelay(HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleVertical[1].color, x => TriAngleVertical[1].color = x, new Color(1f, 1f, 1f, 0f), HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleVertical[2].color, x => TriAngleVertical[2].color = x, new Color(1f, 1f, 1f, 1f), HighSpeed).SetDelay(HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleVertical[2].color, x => TriAngleVertical[2].color = x, new Color(1f, 1f, 1f, 0f), HighSpeed));
            Seq.Play().SetLoops(-1);

            // The short wait keeps the click that ended the previous stage from ending this one at
            // once.
            yield return new WaitForSeconds(VerryLowSpeed);
            while (!Input.GetMouseButtonDown(0))
            {
                yield return null;
            }
            DOTween.Kill(TriAngleVertical, false);
            Seq.Kill();

            DOTween.To(() => TriAngleVertical[0].color, x => TriAngleVertical[0].color = x, new Color(1f, 1f, 1f, 0f), Speed);
            DOTween.To(() => TriAngleVertical[1].color, x => TriAngleVertical[1].color = x, new Color(1f, 1f, 1f, 0f), Speed);
            DOTween.To(() => TriAngleVertical[2].color, x => TriAngleVertical[2].color = x, new Color(1f, 1f, 1f, 0f), Speed);

            StartCoroutine("CuttingImgMotion");
        }
        else if (direction == TriAngleCheck.Horzontal)
        {
            Sequence Seq = DOTween.Sequence();
            Seq.Append(DOTween.To(() => TriAngleHorizontal[0].color, x => TriAngleHorizontal[0].color = x, new Color(1f, 1f, 1f, 1f), HighSpeed).SetDelay(HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleHorizontal[0].color, x => TriAngleHorizontal[0].color = x, new Color(1f, 1f, 1f, 0f), HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleHorizontal[1].color, x => TriAngleHorizontal[1].color = x, new Color(1f, 1f, 1f, 1f), HighSpeed).SetDelay(HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleHorizontal[1].color, x => TriAngleHorizontal[1].color = x, new Color(1f, 1f, 1f, 0f), HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleHorizontal[2].color, x => TriAngleHorizontal[2].color = x, new Color(1f, 1f, 1f, 1f), HighSpeed).SetDelay(HighSpeed));
            Seq.Append(DOTween.To(() => TriAngleHorizontal[2].color, x => TriAngleHorizontal[2].color = x, new Color(1f, 1f, 1f, 0f), HighSpeed));
            Seq.Play().SetLoops(-1);

            yield return new WaitForSeconds(VerryLowSpeed);
            while (!Input.GetMouseButtonDown(0))
            {
                yield return null;
            }
            DOTween.Kill(TriAngleHorizontal, false);
            Seq.Kill();

            DOTween.To(() => TriAngleHorizontal[0].color, x => TriAngleHorizontal[0].color = x, new Color(1f, 1f, 1f, 0f), Speed);
            DOTween.To(() => TriAngleHorizontal[1].color, x => TriAngleHorizontal[1].color = x, new Color(1f, 1f, 1f, 0f), Speed);
            DOTween.To(() => TriAngleHorizontal[2].color, x => TriAngleHorizontal[2].color = x, new Color(1f, 1f, 1f, 0f), Speed);

            StartCoroutine("ShardLeftMotion");
        }
    }

    /// <summary>
    /// Lets the player drag the cut image vertically until a release leaves it at y of -250 or
    /// lower, then drops it 1400 below its rest position and goes on to BayShardMove. A release
    /// above that line springs the image back and restores the pack scale, and the loop keeps
    /// waiting.
    /// </summary>
    IEnumerator CuttingImgMotion()
    {
        //쉴드를 움직일수 있는지 체크하는 부울 변수
        bool mouseDrag = false;
        //부스터 그림이 선택된 시점의 마우스 누른 위치
        Vector2 downPos = Input.mousePosition;
        //부스터 그림이 선택된 시점의 위치
        Vector2 shardPos = BayShardCutImg.cachedTransform.localPosition;

        KillTween();
        while (true)
        {
            //마우스를 누르면
            if (Input.GetMouseButtonDown(0))
            {
                //마우스를 누른 위치를 가져옴
                downPos = Input.mousePosition;
                //쉴드의 현재 위치를 가져옴
                shardPos = BayShardCutImg.cachedTransform.localPosition;
                // Slight shrink while the image is held; it is undone by the scale tween on a
                // failed release or by BayShardMove.
                BayShardImg.cachedTransform.localScale = new Vector3(0.98f, 0.98f, 0.98f);
                mouseDrag = true;
            }
            else if (mouseDrag)
            {

                // The local y becomes the raw drag distance, not the start position plus the
                // distance; dragging 300 pixels down puts the image at y = -300, which passes the
                // -250 check on release.
                shardPos.y = Input.mousePosition.y - downPos.y;
                BayShardCutImg.cachedTransform.localPosition = shardPos;
            }
            if (Input.GetMouseButtonUp(0))
            {
                if (BayShardCutImg.cachedTransform.localPosition.y <= -250f)
                {
                    BayShardCutImg.cachedTransform.DOLocalMoveY(BayShardCutImgDownPos.y, MiddleSpeed);
                    CuttingLine.gameObject.SetActive(false);
                    break;
                }
                else
                {
                    BayShardImg.cachedTransform.DOScale(new Vector3(1f, 1f, 1f), MiddleSpeed);
                    BayShardCutImg.cachedTransform.DOLocalMoveY(BayShardCutImgPos.y, MiddleSpeed);
                }

                mouseDrag = false;
                yield return new WaitForSeconds(VerryLowSpeed);
            }
            yield return null;
        }
        StartCoroutine("BayShardMove");

    }

    /// <summary>
    /// Pops the pack to 1.2 scale, slides it 530 to the right with the card widget following 400 to
    /// the right, then settles its scale and spreads the cards to their staggered right positions
    /// before the horizontal hint.
    /// </summary>
    IEnumerator BayShardMove()
    {
        KillTween();
        BayShardImg.cachedTransform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), MiddleSpeed).SetEase(InOutBack);
        yield return new WaitForSeconds(MiddleSpeed);
        BayShardImg.cachedTransform.DOLocalMoveX(BayShardRightPos.x, MiddleSpeed);
        ShardWidet.cachedTransform.DOLocalMoveX(ShardWidetRightPos.x, LowSpeed);
        yield return new WaitForSeconds(0.03f);
        ShardWidet.gameObject.SetActive(true);
        BayShardImg.cachedTransform.DOScale(new Vector3(1f, 1f, 1f), LowSpeed).SetEase(OutBack);
        yield return new WaitForSeconds(VerryLowSpeed);
        for (int iCnt = 0; iCnt < ShardCard.Count; iCnt++)
        {
            ShardCard[iCnt].cachedTransform.DOLocalMoveX(ShardCardRightPos[iCnt].x, MiddleSpeed);
        }
        yield return new WaitForSeconds(VerryLowSpeed);

        StartCoroutine(TriAngletine(TriAngleCheck.Horzontal));
    }

    /// <summary>
    /// Swipe stage: each card in turn must be dragged left of x = -150 and released, and then it
    /// slides to x = -500 while the card before it moves on to -1000. A release short of -150 snaps
    /// the card back to the first right position (x = 10) and the previous card back to -500. After
    /// the last card, one more drag sends that card off too, and then the pop-up closes and resets.
    /// </summary>
    IEnumerator ShardLeftMotion()
    {
        bool mouseDrag = false;

        Vector3 leftPos = Input.mousePosition;

        List<Vector3> shardPos = new List<Vector3>();

        List<Vector3> beforeshardPos = new List<Vector3>();

        KillTween();
        int iCnt = 0;
        while (iCnt < ShardCard.Count)
        {
            // Every card after the first slides to the same spot as the first card, so each one is
            // swiped from the same place.
            if (iCnt > 0)
            {
                ShardCard[iCnt].cachedTransform.DOLocalMoveX(ShardCardRightPos[0].x, MiddleSpeed);
            }
            while (true)
            {
                //마우스를 누르면
                if (Input.GetMouseButtonDown(0))
                {
                    //마우스를 누른 위치를 가져옴
                    leftPos = Input.mousePosition;
                    // One entry is added per press; the drag code reads the entry at the current
                    // card's index.
                    shardPos.Add(ShardCard[iCnt].cachedTransform.localPosition);
                    beforeshardPos.Add(ShardCardLeftPos[iCnt]);
                    mouseDrag = true;
                }
                else if (mouseDrag)
                {
                    Vector3 savePos = new Vector3(Input.mousePosition.x - leftPos.x, ShardCardPos[iCnt].y, ShardCardPos[iCnt].z);
                    shardPos[iCnt] = savePos;

                    // The card follows the pointer only while right of -500, its left resting x.
                    if (savePos.x > -500f)
                    {
                        ShardCard[iCnt].cachedTransform.localPosition = shardPos[iCnt];
                    }
                    if (iCnt > 0)
                    {
                        // The previous card follows the same drag from its left position, offset
                        // by 10; for example, a drag of -200 puts the current card at -200 and the
                        // previous one at -500 - 200 - 10 = -710.
                        Vector3 beforesavePos = new Vector3(beforeshardPos[iCnt - 1].x + savePos.x - 10f, ShardCardPos[iCnt - 1].y, ShardCardPos[iCnt - 1].z);
                        ShardCard[iCnt - 1].cachedTransform.localPosition = beforesavePos;
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {

                    if (ShardCard[iCnt].cachedTransform.localPosition.x < -150f)
                    {
                        ShardCard[iCnt].cachedTransform.DOLocalMoveX(ShardCardLeftPos[iCnt].x, MiddleSpeed);
                        if (iCnt > 0)
                        {
                            ShardCard[iCnt - 1].cachedTransform.DOLocalMoveX((ShardCardLeftPos[iCnt - 1].x - 500f), MiddleSpeed);
                        }

                        iCnt++;
                        break;

                    }
                    else
                    {
                        ShardCard[iCnt].cachedTransform.DOLocalMoveX(ShardCardRightPos[0].x, MiddleSpeed);

                        if (iCnt > 0)
                        {
                            ShardCard[iCnt - 1].cachedTransform.DOLocalMoveX(ShardCardLeftPos[iCnt - 1].x, MiddleSpeed);
                        }
                        mouseDrag = false;

                    }
                }
                yield return null;
            }
            mouseDrag = false;
            yield return null;
        }

        yield return null;
        // Only the last index does anything in this loop: it waits for one more drag on the last
        // card, which follows the pointer from its left position and is sent to x = -1000 on
        // release.
        for (int ShardCnt = 0; ShardCnt < ShardCard.Count; ShardCnt++)
        {
            if (ShardCnt == ShardCard.Count - 1)
            {
                while (true)
                {
                    //마우스를 누르면
                    if (Input.GetMouseButtonDown(0))
                    {
                        //마우스를 누른 위치를 가져옴
                        leftPos = Input.mousePosition;
                        mouseDrag = true;
                    }
                    else if (mouseDrag)
                    {
                        Vector3 savePos = new Vector3(Input.mousePosition.x - leftPos.x, ShardCardPos[ShardCnt].y, ShardCardPos[ShardCnt].z);
                        Vector3 beforesavePos = new Vector3(beforeshardPos[ShardCnt].x + savePos.x - 10f, ShardCardPos[ShardCnt].y, ShardCardPos[ShardCnt].z);
                        ShardCard[ShardCnt].cachedTransform.localPosition = beforesavePos;

                    }
                    if (Input.GetMouseButtonUp(0))
                    {
                        ShardCard[ShardCnt].cachedTransform.DOLocalMoveX(ShardCardLeftPos[ShardCnt].x - 500f, MiddleSpeed);
                        mouseDrag = false;
                        break;
                    }
                    yield return null;
                }
            }
        }
        yield return new WaitForSeconds(VerryLowSpeed);
        BayShardImg.cachedTransform.DOLocalMoveX(BayShardRightPos.x + 100f, MiddleSpeed);

        yield return new WaitForSeconds(VerryLowSpeed);
        // Waits for the buy panel's return motion to finish before the selection and the pop-up
        // state are reset.
        yield return StartCoroutine(ShardScript.WhiteReturnMotion());

        // Clears the shop selection so BayBtnClick ignores clicks until a new item is chosen.
        if (ShopManager.Inst.CurSelectItem != null)
        {
            ShopManager.Inst.CurSelectItem.WhiteMotion(false);
            ShopManager.Inst.CurSelectItem = null;
        }
        ShopManager.Inst.IsBuyingShard = false;
        // PopUpInit turns every card slot back on, so the slots are hidden again afterwards until
        // the next purchase.
        PopUpInit();
        ShardScript.ShopInIt();
        for (int cardCnt = 0; cardCnt < ShardCard.Count; cardCnt++)
        {
            ShardCard[cardCnt].gameObject.SetActive(false);
        }
    }
}
