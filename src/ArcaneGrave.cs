/*
 * Tracks three element pools (None, Good, Evil) for one field. Each pool has a base count, raised
 * by the attribute of every magic card thrown or ended here, and a current count that
 * SetArcaneStack copies from the base and the cost methods spend. The three TextMeshPro labels
 * always show the current counts. Each recorded card also goes into a queue capped at
 * MaximumSaveCard and is shown on ViewCard; OpenLastCard fans pooled MagicCard objects out newest
 * first, and CloseLastCard hides them again. PreviewUseCost shows what would remain in red, and
 * CancelPreviewUseCost restores the current values in white.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using DG.Tweening;

public class ArcaneGrave : Field
{
    /// <summary>
    /// Base pools. ThrowMagicCard and EndMagicCard raise them, and only SetArcaneStack copies them
    /// into the Cur fields, so new stacks become spendable at the next refill.
    /// </summary>
    public int StackNone;
    public int StackGood;
    public int StackEvil;

    /// <summary>
    /// Spendable amounts. CostCheck and GetReversCheck test them, and the Use methods lower them
    /// and clamp them at zero.
    /// </summary>
    public int CurStackNone;
    public int CurStackGood;
    public int CurStackEvil;

    public TMPro.TextMeshPro TmNone;
    public TMPro.TextMeshPro TmGood;
    public TMPro.TextMeshPro TmEvil;

    public GameObject GoNone;
    public GameObject GoGood;
    public GameObject GoEvil;

    public GameObject EffUseNone;
    public GameObject EffUseGood;
    public GameObject EffUseEvil;

    public GameObject EffStackNone;
    public GameObject EffStackGood;
    public GameObject EffStackEvil;

    public tk2dSprite WhiteCoverNone;
    public tk2dSprite WhiteCoverGood;
    public tk2dSprite WhiteCoverEvil;

    Transform TransStackNone;
    Transform TransStackGood;
    Transform TransStackEvil;

    /// <summary>
    /// Handles of the icon coroutines started by UseElementCost. Stopping the old one keeps its
    /// pending SetActive(false) from cutting short the fresh 1.3s display.
    /// </summary>
    Coroutine RefUseNone = null;
    Coroutine RefUseGood = null;
    Coroutine RefUseEvil = null;

    public MagicCard ViewCard;

    /// <summary>
    /// Pool of MaximumSaveCard hidden MagicCard instances, built once in InitArcaneGrave and reused
    /// by OpenLastCard.
    /// </summary>
    private List<MagicCard> MagicObjects = new List<MagicCard>();

    /// <summary>
    /// Gate for ThrowMagicCard. One accepted card clears it, and only SetArcaneStack sets it again.
    /// </summary>
    private bool _isThrow = true;
    public bool isThrow
    {
        get { return _isThrow; }
        set { _isThrow = value; }
    }

    public int MaximumSaveCard = 5;
    private Queue<CardData> LastMagicCard = new Queue<CardData>(); // 마지막 마법카드를 보여주기 위한 스택

    /// <summary>
    /// Pause between the element effects in PlayStackEffect.
    /// </summary>
    private float PlayStackDelayTime = 0.5f;

    public GameObject MagicPrefab;

    public bool thisField;

    private UIUserInfo userInfo;
    private GM gm;

    /// <summary>
    /// Offset of the first card from the grave in OpenLastCard; it is mirrored when thisField is
    /// false.
    /// </summary>
    private float DefaultDeltaX = 1.5f;
    public float CellWidth;

    void Awake()
    {
        base.Awake();

        // These transforms must be cached before InitArcaneGrave starts PlayStackEffect, which
        // runs up to its first yield at once.
        TransStackGood = EffStackGood.transform;
        TransStackNone = EffStackNone.transform;
        TransStackEvil = EffStackEvil.transform;

        InitArcaneGrave();
        ViewCard.SetCardColor(new UnityEngine.Color(1f, 1f, 1f, 0.3f));
    }

    /// <summary>
    /// Runs once from Awake, so CellWidth is negated only once for the opposing field and its cards
    /// fan out in the other direction.
    /// </summary>
    void InitArcaneGrave()
    {
        SetArcaneStack();
        if (!thisField)
        {
            CellWidth = -CellWidth;
        }

        // Each instance is parented to this grave, hidden and has its collider off, so it cannot
        // be clicked until OpenLastCard shows it.
        for (int i = 0; i < MaximumSaveCard; i++)
        {
            GameObject go = Instantiate(MagicPrefab, thisTransform.position, Quaternion.identity);
            MagicCard mc = go.GetComponent<MagicCard>();
            mc.CachedTransform.SetParent(thisTransform);
            mc.thisCollider.enabled = false;
            mc.ThisType = CardTypes.KindType.None;
            go.SetActive(false);

            MagicObjects.Add(mc);
        }
    }

    /// <summary>
    /// gm is assigned here, so GetReversCheck and UseReverseElementCost work only after Start has
    /// run.
    /// </summary>
    void Start()
    {
        userInfo = UIUserInfo.Inst;
        gm = GM.Inst;
    }

    [ContextMenu("SetArcaneStack")]
    public void SetArcaneStack()
    {
        _isThrow = true;
        CurStackNone = StackNone;
        CurStackGood = StackGood;
        CurStackEvil = StackEvil;

        // The effect coroutine starts before the labels refresh and runs synchronously up to its
        // first wait.
        StartCoroutine(PlayStackEffect());
        UpdateText();
    }

    // 이펙트 플레이 코루틴
    IEnumerator PlayStackEffect()
    {
        if (CurStackGood > 0)
        {
            GoGood.SetActive(true);
            EffStackGood.SetActive(true);
            // From() jumps the effect to the grave's position and tweens it back to where it was
            // placed over 0.3s. On completion the white cover starts at scale 2, shrinks to 1 over
            // 0.8s and fades out over 1s.
            TransStackGood.DOMove(thisTransform.position, 0.3f).From().SetEase(Ease.Linear).OnComplete(() =>
            {
                WhiteCoverGood.cachedTransform.localScale = Vector3.one * 2;
                WhiteCoverGood.cachedTransform.DOScale(1, 0.8f);
                WhiteCoverGood.color = UnityEngine.Color.white;
                WhiteCoverGood.DOFade(0, 1).SetEase(Ease.InQuart);
            });

            yield return new WaitForSeconds(PlayStackDelayTime);
            EffStackGood.SetActive(false);
        }

        if (CurStackNone > 0)
        {
            GoNone.SetActive(true);
            EffStackNone.SetActive(true);
            TransStackNone.DOMove(thisTransform.position, 0.3f).From().SetEase(Ease.Linear).OnComplete(() =>
            {
                WhiteCoverNone.cachedTransform.localScale = Vector3.one * 2;
                WhiteCoverNone.cachedTransform.DOScale(1, 0.8f);
                WhiteCoverNone.color = UnityEngine.Color.white;
                WhiteCoverNone.DOFade(0, 1).SetEase(Ease.InQuart);
            });

            yield return new WaitForSeconds(PlayStackDelayTime);
            EffStackNone.SetActive(false);
        }

        if (CurStackEvil > 0)
        {
            GoEvil.SetActive(true);
            EffStackEvil.SetActive(true);
            TransStackEvil.DOMove(thisTransform.position, 0.3f).From().SetEase(Ease.Linear).OnComplete(() =>
            {
                WhiteCoverEvil.cachedTransform.localScale = Vector3.one * 2;
                WhiteCoverEvil.cachedTransform.DOScale(1, 0.8f);
                WhiteCoverEvil.color = UnityEngine.Color.white;
                WhiteCoverEvil.DOFade(0, 1).SetEase(Ease.InQuart);
            });

            yield return new WaitForSeconds(PlayStackDelayTime);
            EffStackEvil.SetActive(false);
        }
    }

    /// <summary>
    /// Same test as CostCheck, but each element cost first goes through gm.GetReversCost.
    /// </summary>
    public bool GetReversCheck(CardData data)
    {
        if (CurStackNone >= gm.GetReversCost(data.none) && CurStackGood >= gm.GetReversCost(data.good) && CurStackEvil >= gm.GetReversCost(data.evil))
            return true;
        else
            return false;
    }

    public void UseReverseElementCost(CardData data)
    {
        // Each pool is lowered, then clamped; reaching zero hides its icon object. Example:
        // CurStackGood 2 and a reverse cost of 3 give 0, and GoGood is hidden.
        CurStackNone -= gm.GetReversCost(data.none);
        if (CurStackNone <= 0) { CurStackNone = 0; GoNone.SetActive(false); }
        CurStackGood -= gm.GetReversCost(data.good);
        if (CurStackGood <= 0) { CurStackGood = 0; GoGood.SetActive(false); }
        CurStackEvil -= gm.GetReversCost(data.evil);
        if (CurStackEvil <= 0) { CurStackEvil = 0; GoEvil.SetActive(false); }

        // Icons play when the card's raw cost is positive, whatever the reverse cost is. These
        // coroutines are not stored, so UseElementCost never stops them.
        if (data.none > 0) StartCoroutine(PlayEffIcon(EffUseNone, 1.3f));
        if (data.good > 0) StartCoroutine(PlayEffIcon(EffUseGood, 1.3f));
        if (data.evil > 0) StartCoroutine(PlayEffIcon(EffUseEvil, 1.3f));

        UpdateText();
    }

    IEnumerator PlayEffIcon(GameObject go, float time)
    {
        go.SetActive(true);
        
        yield return new WaitForSeconds(time);

        go.SetActive(false);
    }

    /// <summary>
    /// True only when every pool covers its cost; a zero cost always passes.
    /// </summary>
    public bool CostCheck(CardData data)
    {
        if (CurStackNone >= data.none && CurStackGood >= data.good && CurStackEvil >= data.evil)
            return true;
        else
            return false;
    }

    public void UseElementCost(CardData data)
    {
        // Example: CurStackNone 3 and data.none 1 leave 2, and the icon stays; data.none 3 leaves
        // 0, and GoNone is hidden. A pool already at zero hides its icon even with a zero cost.
        CurStackNone -= data.none;
        if (CurStackNone <= 0) { CurStackNone = 0; GoNone.SetActive(false); }
        CurStackGood -= data.good;
        if (CurStackGood <= 0) { CurStackGood = 0; GoGood.SetActive(false); }
        CurStackEvil -= data.evil;
        if (CurStackEvil <= 0) { CurStackEvil = 0; GoEvil.SetActive(false); }

        if (data.none > 0)
        {
            if (RefUseNone != null)
            { StopCoroutine(RefUseNone); }
            RefUseNone = StartCoroutine(PlayEffIcon(EffUseNone, 1.3f));
        }
        if (data.good > 0)
        {
            if (RefUseGood != null)
            { StopCoroutine(RefUseGood); }
            RefUseGood = StartCoroutine(PlayEffIcon(EffUseGood, 1.3f));
        }
        if (data.evil > 0)
        {
            if (RefUseEvil != null)
            { StopCoroutine(RefUseEvil); }
            RefUseEvil = StartCoroutine(PlayEffIcon(EffUseEvil, 1.3f));
        }

        UpdateText();
    }

    /// <summary>
    /// 바로 마법카드를 주문묘지에 던진다
    /// </summary>
    public bool ThrowMagicCard(CardData throwCard)
    {
        // When the gate is closed, nothing is recorded and the result is false.
        if (_isThrow)
        {
            _isThrow = false;
            // The oldest card is dropped once the count passes the cap, so with MaximumSaveCard 5
            // the sixth card pushes out the first.
            LastMagicCard.Enqueue(throwCard); // 스택의 렝쓰는 최대 개수만큼만 유지한다
            if (LastMagicCard.Count > MaximumSaveCard)
            {
                LastMagicCard.Dequeue();
            }

            if (!ViewCard.gameObject.activeSelf)
            {
                ViewCard.gameObject.SetActive(true);
            }
            // ViewCard always shows the latest card. Awake gave it 0.3 alpha.
            ViewCard.Reset(throwCard, false);

            // 타입별로 아케인 그레이브를 안개 채운다
            if (throwCard.attr == CardTypes.AttributeType.None)
            {
                // The base pool grows, but CurStackNone does not change until SetArcaneStack runs.
                StackNone++;
            }
            else if (throwCard.attr == CardTypes.AttributeType.Good)
            {
                StackGood++;
            }
            else if (throwCard.attr == CardTypes.AttributeType.Evil)
            {
                StackEvil++;
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Records a card like ThrowMagicCard does, but ignores the gate and leaves it open.
    /// GraveShowCard calls this when its slide finishes.
    /// </summary>
    public void EndMagicCard(CardData endCard)
    {
        LastMagicCard.Enqueue(endCard); // 스택의 렝쓰는 최대 개수만큼만 유지한다
        if (LastMagicCard.Count > MaximumSaveCard)
        {
            LastMagicCard.Dequeue();
        }

        if (!ViewCard.gameObject.activeSelf)
        {
            ViewCard.gameObject.SetActive(true);
        }
        ViewCard.Reset(endCard, false);

        // 타입별로 아케인 그레이브를 안개 채운다
        if (endCard.attr == CardTypes.AttributeType.None)
        {
            StackNone++;
        }
        else if (endCard.attr == CardTypes.AttributeType.Good)
        {
            StackGood++;
        }
        else if (endCard.attr == CardTypes.AttributeType.Evil)
        {
            StackEvil++;
        }
    }

    /// <summary>
    /// Sets every label to white at once, which also cancels any red left by PreviewUseCost.
    /// </summary>
    private void UpdateText()
    {
        TmNone.color = UnityEngine.Color.white;
        TmNone.text = CurStackNone.ToString();
        TmGood.color = UnityEngine.Color.white;
        TmGood.text = CurStackGood.ToString();
        TmEvil.color = UnityEngine.Color.white;
        TmEvil.text = CurStackEvil.ToString();
    }

    /// <summary>
    /// The Set methods write the value directly, with no clamping and no icon toggling. SetStack
    /// changes are not visible until SetArcaneStack copies them, because the labels show the Cur
    /// values.
    /// </summary>
    public void SetCurGood(int cost)
    {
        CurStackGood = cost;
        UpdateText();
    }

    public void SetCurNone(int cost)
    {
        CurStackNone = cost;
        UpdateText();
    }

    public void SetCurEvil(int cost)
    {
        CurStackEvil = cost;
        UpdateText();
    }

    public void SetStackGood(int cost)
    {
        StackGood = cost;
        UpdateText();
    }

    public void SetStackNone(int cost)
    {
        StackNone = cost;
        UpdateText();
    }

    /// <summary>
    /// Adds the arguments to the current pools rather than replacing them, and does not clamp;
    /// negative values can push a pool below zero.
    /// </summary>
    public void AddCurCost(int good, int none, int evil)
    {
        AdjCurGood(good);
        AdjCurNone(none);
        AdjCurEvil(evil);
    }

    public void SetStackEvil(int cost)
    {
        StackEvil = cost;
        UpdateText();
    }

    private void AdjCurNone(int none)
    {
        CurStackNone += none;
        UpdateText();
    }

    private void AdjCurGood(int good)
    {
        CurStackGood += good;
        UpdateText();
    }

    private void AdjCurEvil(int evil)
    {
        CurStackEvil += evil;
        UpdateText();
    }

    /// <summary>
    /// ToArray yields the oldest card first, so reversing it puts the newest card at index 0,
    /// nearest the grave. Example: thisField true and CellWidth 2 move the cards by 1.5, 3.5, 5.5.
    /// On the other field, CellWidth was negated to -2, so the moves are -1.5, -3.5, -5.5.
    /// </summary>
    public void OpenLastCard()
    {
        CardData[] lastStack = LastMagicCard.ToArray();
        System.Array.Reverse(lastStack);
        float dx = thisField ? DefaultDeltaX : -DefaultDeltaX;
        for (int i = 0; i < MagicObjects.Count; i++)
        {
            if (i < lastStack.Length) // 마법카드
            {
                MagicObjects[i].Reset(lastStack[i], thisField);
                MagicObjects[i].gameObject.SetActive(true);
                MagicObjects[i].SetHighlight(false, false);
                MagicObjects[i].SetHighlight(false, true);

                // The move is relative, so each object is expected to start at the grave position,
                // which CloseLastCard and the empty-slot branch restore. The "agopen" id lets
                // CloseLastCard kill these tweens.
                MagicObjects[i].CachedTransform.DOMove(new Vector3(dx, 0f), 0.2f).SetRelative().SetId("agopen");
                dx += CellWidth;
            }
            else // 비어있는 곳
            {
                MagicObjects[i].gameObject.SetActive(false);
                MagicObjects[i].CachedTransform.position = thisTransform.position;
            }
        }
    }

    public void CloseLastCard()
    {
        for (int i = 0; i < MagicObjects.Count; i++)
        {
            MagicObjects[i].gameObject.SetActive(false);
            MagicObjects[i].CachedTransform.position = thisTransform.position;
        }
        // Killing the tagged tweens keeps an unfinished move from carrying a card away from the
        // grave after its position was reset.
        DOTween.Kill("agopen"); // 손패로 완전히 넣지 않고 도중에 바로 끌 경우 타겐된 객체를 폐기처리해준다.
    }

    /// <summary>
    /// Argument order is good, none, evil. A zero argument leaves that label as it is; a nonzero
    /// one shows the current pool minus the cost and tweens the label red over 0.3s. Example:
    /// CurStackGood 4 and good 1 show "3" in red. Earlier tweens on the labels are killed first, so
    /// two colour tweens never run at once.
    /// </summary>
    public void PreviewUseCost(int good, int none, int evil)
    {
        int pGood = -1;
        int pNone = -1;
        int pEvil = -1;
        DOTween.Kill(TmGood);
        DOTween.Kill(TmNone);
        DOTween.Kill(TmEvil);

        if (good != 0)
        {
            pGood = CurStackGood - good;
        }
        if (pGood != -1)
        {
            TmGood.text = pGood.ToString();
            StaticManager.DOTMProColor(TmGood, Color.red, 0.3f);
        }

        if (none != 0)
        {
            pNone = CurStackNone - none;
        }
        if (pNone != -1)
        {
            TmNone.text = pNone.ToString();
            StaticManager.DOTMProColor(TmNone, Color.red, 0.3f);
        }

        if (evil != 0)
        {
            pEvil = CurStackEvil - evil;
        }
        if (pEvil != -1)
        {
            TmEvil.text = pEvil.ToString();
            StaticManager.DOTMProColor(TmEvil, Color.red, 0.3f);
        }
    }

    /// <summary>
    /// Kills any running preview tweens, then shows the current values again and tweens the labels
    /// back to white.
    /// </summary>
    public void CancelPreviewUseCost()
    {
        DOTween.Kill(TmGood);
        DOTween.Kill(TmNone);
        DOTween.Kill(TmEvil);

        TmGood.text = CurStackGood.ToString();
        StaticManager.DOTMProColor(TmGood, Color.white, 0.3f);

        TmNone.text = CurStackNone.ToString();
        StaticManager.DOTMProColor(TmNone, Color.white, 0.3f);

        TmEvil.text = CurStackEvil.ToString();
        StaticManager.DOTMProColor(TmEvil, Color.white, 0.3f);
    }
}
