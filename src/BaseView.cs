/*
 * Keeps a set of T3 item views matching DataList. Existing items are reused, missing ones are
 * created from ObjRankingItem under ItemParent, and extra ones are destroyed. Each item gets its
 * data and is tweened to its row. Inst lazily finds and caches a scene object of type T1.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class BaseView<T1, T2, T3> : BaseUI<UIPanel> where T1 : UnityEngine.Object where T3 : BaseItem<T2>
{
    #region 
    private static T1 _Inst;
    #endregion

    #region Attribute

    public GameObject ObjRankingItem;
    public UIWidget ItemParent;
    public UIGrid ItemGrid;
    public int ItemCreateFromPosY = 0;
    public int PaddingY = 0;
    public List<T2> DataList = new List<T2>();
    protected List<T3> ItemList = new List<T3>();
    #endregion
    #region
    public static T1 Inst
    {
        get
        {
            // A destroyed Unity object compares equal to null, so the scene is searched again
            // after destruction.
            if (_Inst == null) { _Inst = (T1)FindObjectOfType(typeof(T1)); }
            return _Inst;
        }
    }
    #endregion
    public void SetGridHeight(float value)
    {
        ItemGrid.cellHeight = value;

    }
    public virtual void Init()
    {
        T3 item = null;
        for (int i = 0; i < DataList.Count; ++i)
        {
            if (i < ItemList.Count)
            {
                item = ItemList[i];
            }
            else
            {
                item = NGUITools.AddChild(ItemParent.cachedGameObject, ObjRankingItem).GetComponent<T3>();
                ItemList.Add(item);
            }
            if (ItemCreateFromPosY != 0)
            {
            // Items start offset lower, e.g. height 40, padding 10, i 2, offset 100 starts at
            // -200, then the tween moves it to -100.
            item.cachedTransform().localPosition = new Vector3(0,-(item.GetHeight()+PaddingY)*i - ItemCreateFromPosY,0);
            }
            item.cachedTransform().DOLocalMoveY(-(item.GetHeight()+PaddingY)*i, 0.3f);
            item.SetData(DataList[i]);
        }
        // Removes from the end so the remaining indices stay valid.
        for(int i = ItemList.Count-1; i >= DataList.Count; --i)
        {
            Destroy(ItemList[i].gameObject);
            ItemList.RemoveAt(i);
        }
    }
}
