/*
 * Drives one inventory card slot: it shows a shard's owned count as a count badge, an empty icon
 * and a faded alpha, and flags when the deck cap for that card is reached. Data changes come in
 * through ChangeCard, the increase and decrease methods or InitCountState. Each of these updates
 * the shard data first and then calls SetCountSprite, which picks visuals by count, may add a
 * new-item icon, and ends with IconSetting to apply the limit icon. GetLimitCheckByValue decides
 * the cap from rank, kind and copies in the deck.
 */
using UnityEngine;
using DG.Tweening;
using CardTypes;

[System.Serializable]
public class InvenCard : EditorCard {
    public UISprite SpCount;
    public GameObject EmptyCardIcon;
    public GameObject DeckLimitIcon;

    private const string INVEN_HAVE_ICON_NAME = "have_{0}_1";
    private UISprite _BackSprite;
    private GameObject IconNew;
    /// <summary>
    /// Lazily finds the UISprite on the parent transform and caches it, so the card must sit under
    /// a parent with a UISprite before first use.
    /// </summary>
    public UISprite BackSprite {
        get {
            if (_BackSprite == null) {
                _BackSprite = cachedTransform.parent.GetComponent<UISprite>();
            }
            return _BackSprite;
        }
    }
    /// <summary>
    /// Fading in restores the card to the alpha its count calls for (0.55 when empty, 1 otherwise)
    /// rather than to value, while fading out uses 0; the parent back sprite always tweens to value
    /// over time.
    /// </summary>
    public void SetBackAlpha(float value, float time) {
        if (value != 0) {
            SetAlpha(GetCountByAlpha(), time);
        } else {
            SetAlpha(value, time);
        }
        DOTween.To(() => BackSprite.alpha, x => BackSprite.alpha = x, value, time);
    }

    void Awake() {
        EmptyCardIcon.SetActive(false);
        DeckLimitIcon.SetActive(false);
    }

    /// <summary>
    /// /인벤토리에 있는 카드를 변경해줍니다.
    /// </summary>
    /// <param name="data"></param>
    public override void ChangeCard(ShardData data) {
        base.ChangeCard(data);
        // The limit flag is recomputed from the DeckInCount carried in the new data before the
        // count is drawn.
        ThisShardData.IsLimit = GetLimitCheckByValue();
        BackSprite.alpha = 1;
        SetCountSprite(ThisShardData.Count);
    }

    public void DestroyNewIcon() {
        // Calls CheckNewShard with true, then destroys the icon if one was created; a destroyed
        // object compares equal to null in Unity, so a later SetCountSprite may create the icon
        // again.
        InvenPanelManager.Inst.CheckNewShard(ThisData.sn,true);
        if(IconNew != null) {
            Destroy(IconNew);
        }
    }

    /// <summary>
    /// 인벤토리 Count 감소
    /// </summary>
    public void SetDecreaseState(int count, bool limit) {
        ThisShardData.Count -= count;
        if (ThisShardData.Count == 0) {
            ThisShardData.Count = 0;
        }
        ThisShardData.IsLimit = limit;
        SetCountSprite(ThisShardData.Count);
    }

    /// <summary>
    /// Subtracts and clamps at zero, so taking 5 from 3 leaves 0 and shows the empty icon; the
    /// limit flag is left as it was.
    /// </summary>
    public void SetDecreaseCountState(int count) {
        ThisShardData.Count -= count;
        if (ThisShardData.Count <= 0) {
            ThisShardData.Count = 0;
        }
        SetCountSprite(ThisShardData.Count);
    }

    /// <summary>
    /// 초기화시 인벤토리 카운트를 초기값으로 리셋
    /// </summary>
    /// <param name="initCount"></param>
    public void InitCountState(int initCount) {
        // Resets deck usage and the limit flag so the card shows plain inventory state again.
        ThisShardData.DeckInCount = 0;
        ThisShardData.IsLimit = false;
        ThisShardData.Count = initCount;
        SetCountSprite(ThisShardData.Count);
    }


    public void DecreaseInvenCountByAddDeckCount() {
        // Locked shards are skipped entirely; otherwise one more copy counts as in the deck, the
        // cap is rechecked, and the badge shows the value DecreaseCount returns.
        if (ThisShardData.IsLock == false) {
            ThisShardData.DeckInCount++;
            ThisShardData.IsLimit = GetLimitCheckByValue();
            SetCountSprite(ThisShardData.DecreaseCount());
        }
    }

    /// <summary>
    /// Legend units hit the limit at 1 copy in the deck, Legend magic at 2, and every other rank at
    /// 2; Legend cards of any other kind never report it. Equality is used, so a non-Legend card at
    /// 3 returns false.
    /// </summary>
    private bool GetLimitCheckByValue() {
        if (ThisData.rank == RankType.Legend) {
            if (ThisData.kind == KindType.Unit && ThisShardData.DeckInCount == 1) {
                return true;
            }
            if (ThisData.kind == KindType.Magic && ThisShardData.DeckInCount == 2) {
                return true;
            }
        } else {
            if (ThisShardData.DeckInCount == 2) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 인벤토리 허용 개수 증가, 부여
    /// </summary>
    /// <param name="isLimit"></param>
    public void SetLimit(bool isLimit) {
        ThisShardData.IsLimit = isLimit;
        IconSetting();
    }
    /// <summary>
    /// Only an empty card is dimmed to 0.55; every other count gives full alpha.
    /// </summary>
    public float GetCountByAlpha() {
        switch (ThisShardData.Count) {
            case 0:
                return 0.55f;
            case 1:
            default:
                return 1;
        }
    }

    private void SetCountSprite(int count) {
        switch (count) {
            // Count 0 hides the badge, shows the empty icon and fades the card to 0.31 over 0.3
            // seconds; count 1 shows neither badge nor empty icon.
            case 0:
                SpCount.gameObject.SetActive(false);
                EmptyCardIcon.SetActive(true);
                SetAlpha(0.31f, 0.3f);
                break;
            case 1:
                EmptyCardIcon.SetActive(false);
                SpCount.gameObject.SetActive(false);
                SetAlpha(1, 0.3f);
                break;
            default:
                EmptyCardIcon.gameObject.SetActive(false);
                SpCount.gameObject.SetActive(true);
                // Only counts above 1 show a badge; its sprite name comes from the count, e.g.
                // 3 gives "have_3_1".
                SpCount.spriteName = string.Format(INVEN_HAVE_ICON_NAME, count);
                SetAlpha(1, 0.3f);
                break;
        }
        // 처음 얻은 재료는 new 아이콘 표시
        if(InvenPanelManager.Inst.CheckNewShard(ThisData.sn,false) && IconNew == null) {
            IconNew = Instantiate(Resources.Load<GameObject>("Prefabs/UI/icon_new"));
            var transform = IconNew.transform;
            transform.SetParent(cachedTransform);
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
        }
        // Runs last so the limit state wins over the count visuals: a limited card hides the empty
        // icon and shows the limit icon.
        IconSetting();
    }

    private void IconSetting() {
        if (ThisShardData.IsLimit) {
            EmptyCardIcon.SetActive(false);
            DeckLimitIcon.SetActive(true);
        } else {
            DeckLimitIcon.SetActive(false);
            if (ThisShardData.Count <= 1) {
                SpCount.cachedGameObject.SetActive(false);
            } else {
                SpCount.cachedGameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 인벤토리 카운트 증가
    /// </summary>
    /// <param name="isLimit"></param>
    public void IncreaseInvenCount(bool isLimit) {
        // Sets the limit flag from the caller before redrawing, while the other overloads keep the
        // current flag.
        ThisShardData.IsLimit = isLimit;
        SetCountSprite(ThisShardData.IncreaseCount(1));
    }
    /// <summary>
    /// 인벤토리 카운트 증가
    /// </summary>
    public void IncreaseInvenCount() {
        SetCountSprite(ThisShardData.IncreaseCount(1));
    }

    public void IncreaseInvenCount(int count) {
        SetCountSprite(ThisShardData.IncreaseCount(count));
    }
}
