/*
 * Holds a fixed pool of InvenCard slots laid out by a UIGrid and fills them from shard data.
 * ChangeInvenCards refills the whole pool in one pass, AddInCard places a card in the next free
 * slot and registers it with the manager's inventory, and SetAlpha fades the panel and every card
 * together. InCardCount tracks how many leading slots are in use, and AddInCard relies on it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;

public class InvenPanel : MonoBehaviour {
    public UISprite ThisSprite;
    private UIGrid _Grid;
    /// <summary>
    /// Fetched from this object on first use and cached.
    /// </summary>
    public UIGrid Grid {
        get {
            if (_Grid == null) {
                _Grid = GetComponent<UIGrid>();
            }
            return _Grid;
        }
    }

    public int InCardCount;
    public List<InvenCard> InvenCards = new List<InvenCard>();
    /// <summary>
    /// Buffer that ChangeInvenCards returns; callers get the same list instance, which the next
    /// call clears.
    /// </summary>
    private List<InvenCard> TempInvenCards = new List<InvenCard>();

    /// <summary>
    /// Reuses the pooled cards in order: the first data.Length slots are filled and the rest are
    /// hidden. Extra data beyond the pool is dropped, and InCardCount counts the filled cards.
    /// </summary>
    public List<InvenCard> ChangeInvenCards(ShardData[] data) {
        TempInvenCards.Clear();
        for (int i = 0; i < InvenCards.Count; i++) {
            if (i < data.Length) {
                InvenCards[i].gameObject.SetActive(true);
                InvenCards[i].ChangeCard(data[i]);
                TempInvenCards.Add(InvenCards[i]);
            } else {
                InvenCards[i].gameObject.SetActive(false);
            }
        }
        InCardCount = TempInvenCards.Count;
        return TempInvenCards;
    }

    public bool AddInCard(int sn, int count = 1) {
        // Returns false without changes when every slot is used. Otherwise the card fills slot
        // InCardCount, and the result says whether room is left: with 10 slots, filling the ninth
        // returns true and the tenth returns false.
        if (InCardCount == InvenCards.Count) {
            return false;
        } else {
            ShardData shardData = default(ShardData);
            shardData.UserShardID = SOUWebService.Inst.GetUserShardID(sn);
            shardData.Sn = sn;
            shardData.Count = count;

            // The slot is registered under sn in the manager's inventory lookup before it is
            // drawn.
            InvenPanelManager.Inst.MyInventory.InventoryRefCard.Add(sn, InvenCards[InCardCount]);
            InvenCards[InCardCount].gameObject.SetActive(true);
            InvenCards[InCardCount].ChangeCard(shardData);
            InCardCount++;

            return (InCardCount != InvenCards.Count) ? true : false;
        }
    }

    /// <summary>
    /// Same fill as ChangeInvenCards but run as a coroutine, one slot per frame, and it leaves
    /// InCardCount unchanged.
    /// </summary>
    private IEnumerator InnerInvenChange(ShardData[] data) {
        int i = 0;
        for (; i < InvenCards.Count;) {
            if (i < data.Length) {
                InvenCards[i].gameObject.SetActive(true);
                InvenCards[i].ChangeCard(data[i]);
            } else {
                InvenCards[i].gameObject.SetActive(false);
            }
            yield return null;
            i++;
        }
    }


    /// <summary>
    /// 알파값을 변경하는 메서드
    /// </summary>
    /// <param name="alpha"></param>
    /// <param name="time"></param>
    public void SetAlpha(float alpha, float time) {
        // The panel sprite and each card's back tween to the same alpha over the same time.
        DOTween.To(() => ThisSprite.alpha, x => ThisSprite.alpha = x, alpha, time);
        for (int i = 0; i < InvenCards.Count; i++) {
            InvenCards[i].SetBackAlpha(alpha, time);
        }
    }

    void OnDestroy() {
        // Both lists are cleared and set to null when the object is destroyed.
        InvenCards.Clear();
        InvenCards = null;
        TempInvenCards.Clear();
        TempInvenCards = null;
    }
}
