using System;

/// <summary>
/// Cell data for one mailbox gift; Index is the cell's position in the reusable scroll list, and ID
/// is the key into the post cache.
/// </summary>
[Serializable]
public class ReuseSOUPostData : IReuseCellData
{
    int _Index;
    /// <summary>
    /// 인덱스
    /// </summary>
    public int Index
    {
        get { return _Index; }
        set { _Index = value;}
    }

    public long ID;
    /// <summary>
    /// 아이템타입
    /// </summary>
    public int ItemType;

    /// <summary>
    /// 아이템ID
    /// </summary>
    public int ItemID;

    /// <summary>
    /// 아이템 수량
    /// </summary>
    public int ItemCount;

    /// <summary>
    /// 선물 종류
    /// </summary>
    public int GiftType;

    /// <summary>
    /// 선물 출처
    /// </summary>
    public long GiftSource;

    /// <summary>
    /// 타이틀
    /// </summary>
    public string Subject;

    public string Detail;

    /// <summary>
    /// True once the gift has been claimed; claimed gifts show the delete icon and OnDelete skips
    /// them.
    /// </summary>
    public bool GiftReceive;
}
