/*
 * Runs the mulligan. Unit cards are dealt from a queue, the player picks which ones to replace,
 * then the same is done for magic cards, and the final cards go into ResultUnitDeck and
 * ResultMagicDeck. SelectorPlay seeds the queues on its first call and lets only one sequence run
 * at a time. PlayMulligan drives the animation and calls itself once to switch from units to
 * magic. MulliganButton sets IsMulliganNext to end each wait, and MulliganCard toggles the
 * SelectSprite that SelectWhiteMask reads. Hand mode only waits one second.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CardSelector : MonoBehaviour
{
    /// <summary>
    /// Filled on first access by looking up the GameObject named "CardSelector".
    /// </summary>
    private static CardSelector _Inst;
    public tk2dSprite Title;
    public tk2dSprite Line;

    private Transform _TitleTransform;
    private Transform _LineTransform;

    public List<MulliganCard> CardList;
    public List<tk2dSpriteAnimator> WhiteMaskAnimList;

    /// <summary>
    /// Set by MulliganButton; MulliganWait polls it and clears it.
    /// </summary>
    public bool IsMulliganNext;

    public MulliganButton MulliBtn;
    /// <summary>
    /// False in the unit pass and true in the magic pass. It picks the queue, the result list and
    /// the button sprite.
    /// </summary>
    public bool IsMulliganMagic;

    public enum Mode
    {
        None,
        Mulligan,
        Hand
    }

    #region --보유속성--
    /// <summary>
    /// Transparent white, used as the From value for fade-ins and as the target for fade-outs.
    /// </summary>
    private Color AlphaColor = new Color(1, 1, 1, 0);
    #endregion

    private bool IsInit;
    public List<int> ResultUnitDeck = new List<int>();
    public List<int> ResultMagicDeck = new List<int>();

    /// <summary>
    /// Rest of each deck in order. Cards are dealt from the front, replaced cards go to the back,
    /// and whatever is left is appended to the results at the end.
    /// </summary>
    private Queue<int> UnitQueue;
    private Queue<int> MagicQueue;

    public static CardSelector Inst
    {
        get
        {
            if (_Inst == null)
                _Inst = GameObject.Find("CardSelector").GetComponent<CardSelector>();

            return _Inst;
        }
    }

    private Transform TitleTransform
    {
        get
        {
            if (_TitleTransform == null)
            {
                _TitleTransform = Title.transform;
            }
            return _TitleTransform;
        }
    }

    private Transform LineTransform
    {
        get
        {
            if (_LineTransform == null)
            {
                _LineTransform = Line.transform;
            }
            return _LineTransform;
        }
    }

    /// <summary>
    /// 비활성화되있는 모든 카드선택기 객체들을 초기화한다
    /// </summary>
    private void Init()
    {
        Title.gameObject.SetActive(false);
        Line.gameObject.SetActive(false);
        MulliBtn.gameObject.SetActive(false);
        for (int i = 0; i< CardList.Count; i++)
        {
            CardList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i< WhiteMaskAnimList.Count; i++)
        {
            // The tk2d completion callback hides each mask when its clip finishes.
            WhiteMaskAnimList[i].AnimationCompleted = (animator, clip) =>
            {
                animator.gameObject.SetActive(false);
            };
            WhiteMaskAnimList[i].gameObject.SetActive(false);
        }

        // Init also hides the selector itself; SelectorPlay turns it back on.
        gameObject.SetActive(false);
        IsInit = true;
    }

    private bool IsPlaying;

    public AudioSource PageSound;
    /// <summary>
    /// 선택기 시작
    /// </summary>
    public IEnumerator SelectorPlay(Mode mode, int[] unit, int[] magic)
    {
        if (!IsInit)
        {
            // Only the first call seeds the queues, so later calls ignore their unit and magic
            // arrays.
            UnitQueue = new Queue<int>(unit);
            MagicQueue = new Queue<int>(magic);
            Init();
        }

        // The object is turned on before anything else because the nested StartCoroutine calls
        // need an active GameObject.
        gameObject.SetActive(true);

        // A second call while a sequence is running returns at once.
        if (IsPlaying)
        {
            yield break;
        }
        IsPlaying = true;

        switch (mode)
        {
            case Mode.Mulligan: //멀리건 카드선택기일 경우
                {
                    // isTitle true runs the title intro and deals the unit cards.
                    yield return StartCoroutine(PlayMulligan(true));
                }
                break;
            case Mode.Hand: //손패 카드선택기일 경우
                {
                    yield return StartCoroutine(PlayHand());
                }
                break;
            default:
                yield break;
        }

        IsPlaying = false;
    }

    private IEnumerator PlayMulligan(bool isTitle)
    {
        if (isTitle)
        {
            yield return new WaitForSeconds(1f);

            LineTransform.gameObject.SetActive(true);
            LineTransform.DOScaleX(0f, 0.3f).From();

            yield return new WaitForSeconds(0.25f);
            Title.gameObject.SetActive(true);
            Title.DOColor(AlphaColor, 0.3f).From();

            yield return new WaitForSeconds(0.3f);
            StartCoroutine(PlayWhiteMask());

            yield return new WaitForSeconds(0.4f);
            // The unit queue must hold at least CardList.Count entries, or Dequeue throws
            // InvalidOperationException.
            for (int i = 0; i < CardList.Count; i++)
            {                
                CardList[i].ChangeCard(UnitQueue.Dequeue());
                yield return null;                
                CardList[i].gameObject.SetActive(true);
            }
        }

        MulliBtn.gameObject.SetActive(true);
        // In the magic pass, the button shows the done sprite.
        if (IsMulliganMagic)
        {
            MulliBtn.ButtonChange();
        }

        //플레이어가 카드를 선택하는 부분
        yield return StartCoroutine(MulliganWait());
        yield return StartCoroutine(SelectWhiteMask());

        yield return new WaitForSeconds(0.4f);
        // Together with the previous wait, this pauses 1.4s before the next phase.
        yield return new WaitForSeconds(1.0f);

        if (IsMulliganMagic != true)
        {
            PageSound.Play();
            for (int i = 0; i < CardList.Count; i++)
            {
                // Copying to a local lets each completion closure act on its own card and not on
                // the last index.
                MulliganCard card = CardList[i];
                CardList[i].cachedTransform.DOLocalMoveX(-7f, 0.3f).SetRelative().SetEase(Ease.InExpo).OnComplete(() =>
                {
                    card.SpImg.gameObject.SetActive(false);
                    card.ChangeCard(1);
                });
            }

            yield return new WaitForSeconds(0.2f);
            StartCoroutine(PlayWhiteMask());
            yield return new WaitForSeconds(0.4f);
            // Magic cards are dealt. ResetPosition undoes the slide, and colliders come back on
            // because the button turned them off.
            for (int i = 0; i < CardList.Count; i++)
            {                
                CardList[i].ChangeCard(MagicQueue.Dequeue());
                yield return null;
                CardList[i].ResetPosition();
                CardList[i].ThisCollider.enabled = true;
                CardList[i].SpImg.gameObject.SetActive(true);              
            }

            MulliBtn.gameObject.SetActive(true);
            // Both flags are set before recursing, so the second pass takes the magic branch and
            // does not end on a leftover IsMulliganNext.
            IsMulliganMagic = true;
            IsMulliganNext = false;

            //마법선택으로 넘어감
            yield return StartCoroutine(PlayMulligan(false));
        }
        else
        {
            StartCoroutine(PlayWhiteMask());

            Title.DOColor(AlphaColor, 0.3f);
            Line.DOColor(AlphaColor, 0.3f);

            yield return new WaitForSeconds(0.4f);
            Title.gameObject.SetActive(false);
            Line.gameObject.SetActive(false);
            
            for (int i = 0; i < CardList.Count; i++)
            {
                CardList[i].gameObject.SetActive(false);
            }

            yield return new WaitForSeconds(0.4f);
            for (int i = 0; i < WhiteMaskAnimList.Count; i++)
            {
                WhiteMaskAnimList[i].gameObject.SetActive(false);
            }

            yield return new WaitForSeconds(0.8f);

            // The undealt queue entries follow the picks. Example: a unit queue of 10 and 3 slots
            // give 3 picked entries plus 7 leftovers; replacements keep the queue length the same,
            // so the result also holds 10.
            ResultUnitDeck.AddRange(UnitQueue);
            ResultMagicDeck.AddRange(MagicQueue);
        }
    }

    /// <summary>
    /// MulliganButton calls this with false so the picks are locked while the phase ends.
    /// </summary>
    public void SetMulliganCollider(bool value)
    {
        for (int i = 0; i < CardList.Count; i++)
        {
            CardList[i].ThisCollider.enabled = value;
        }
    }

    /// <summary>
    /// Checks the flag once per frame and clears it when it leaves.
    /// </summary>
    private IEnumerator MulliganWait()
    {
        while (true)
        {
            if (IsMulliganNext)
            {
                IsMulliganNext = false;
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Each mask starts 0.05s after the one before it.
    /// </summary>
    private IEnumerator PlayWhiteMask()
    {
        for (int i = 0; i < WhiteMaskAnimList.Count; i++)
        {
            WhiteMaskAnimList[i].gameObject.SetActive(true);
            WhiteMaskAnimList[i].Play();

            yield return new WaitForSeconds(0.05f);
        }
    }

    /// <summary>
    /// 하나도 선택하지 않았는지 체크
    /// false : 하나라도 선택했음
    /// true : 선택하지 않음
    /// </summary>
    /// <returns></returns>
    private bool SelectCheck()
    {
        for (int i = 0; i < CardList.Count; i++)
        {
            // 하나라도 선택이 되었다면
            if (CardList[i].SelectSprite.activeSelf)
            {
                return false;
            }
        }
        return true;
    }

    private IEnumerator SelectWhiteMask()
    {
        //하나도 선택하지 않았을 때
        if (SelectCheck())
        {
            // Nothing was selected, so every dealt card goes straight into the result list for the
            // current pass.
            IsMulliganNext = true;
            for (int i = 0; i < CardList.Count; i++)
            {
                if (IsMulliganMagic != true)
                {
                    ResultUnitDeck.Add(CardList[i].ThisData.sn);
                }
                else
                {
                    ResultMagicDeck.Add(CardList[i].ThisData.sn);
                }
            }

            yield break;
        }

        //카드를 선택했을 때
        for (int i = 0; i < CardList.Count; i++)
        {
            // A selected card's sn goes to the back of the queue, and the card takes the front
            // entry. Example: queue [7, 8, ...] and selected sn 3 give card 7, and the queue ends
            // with 3. After this branch every slot, kept or replaced, is added to the results.
            if (CardList[i].SelectSprite.activeSelf)
            {
                WhiteMaskAnimList[i].gameObject.SetActive(true);
                WhiteMaskAnimList[i].Play();

                yield return new WaitForSeconds(0.25f);

                if (IsMulliganMagic != true)
                {
                    UnitQueue.Enqueue(CardList[i].ThisData.sn);
                    CardList[i].ChangeCard(UnitQueue.Dequeue());
                }
                else
                {
                    MagicQueue.Enqueue(CardList[i].ThisData.sn);
                    CardList[i].ChangeCard(MagicQueue.Dequeue());
                }
                CardList[i].SelectSprite.SetActive(false);
            }

            if (IsMulliganMagic != true)
            {
                ResultUnitDeck.Add(CardList[i].ThisData.sn);
            }
            else
            {
                ResultMagicDeck.Add(CardList[i].ThisData.sn);
            }
        }
        yield return new WaitForSeconds(0.25f);
    }

    private IEnumerator PlayHand()
    {
        // Hand mode only waits.
        yield return new WaitForSeconds(1f);
    }
}
