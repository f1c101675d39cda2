/*
 * Tracks the one card the player has picked up, whether it is a unit or magic card, and where it
 * started, then returns it on release. Reset restores the card's collider and visibility and
 * re-runs the matching hand controller, using the tutorial or main game manager by scene name.
 * ResetByNotExcute restores the card without any controller call. StatsSet adds stats pairwise,
 * and UnitBuffData pairs a buff payload with a callback and a turn countdown.
 */
using UnityEngine;
[System.Serializable]
public class SelectCardData
{
    public Card CurCard;
    public UnitCard Unit;
    public MagicCard Magic;
    public CardTypes.KindType CardType;
    public Vector3 CurMovePosition;
    public Vector2 SelectFirstPosition; 

    public SelectCardData()
    {
    }

    public void Reset()
    {
        if (CurCard != null)
        {
            // The collider stays on only for cards still in the hand, unless the arcane branch
            // below turns it back on.
            CurCard.thisCollider.enabled = CurCard.IsHand;
            CurCard.cachedGameObject.SetActive(true);

            if (CardType == CardTypes.KindType.Unit)
            {
                if (Application.loadedLevelName == "Tutorial")
                {
                    GMTutorial.TutoInst.UnitHandController.Execute();
                }
                else
                {
                    GM.Inst.UnitHandController.Execute();
                }
            }
            else if (CardType == CardTypes.KindType.Magic)
            {
                // Arcane-active magic cards get their collider back whatever IsHand says, and take
                // the chain scale before any layout runs.
                if(Magic.isArcaneActive)
                {
                    CurCard.thisCollider.enabled = true;
                    Magic.CachedTransform.localScale = ArcaneManager.Inst.ChainCardScale;
                }
                if (Application.loadedLevelName == "Tutorial")
                {
                    // Non-reversed cards go back through the hand layout. Reversed ones reposition
                    // only while ArcaneManager is not in motion, and otherwise nothing moves them
                    // here.
                    if (!Magic.isReverse)
                    {
                        GMTutorial.TutoInst.MagicHandController.Execute();
                    }
                    else if(!ArcaneManager.Inst.isMotion)
                    {
                        Magic.ReverseReposition();
                    }
                }
                else
                {
                    if (!Magic.isReverse)
                    {
                        GM.Inst.MagicHandController.Execute();
                    }
                    else if(!ArcaneManager.Inst.isMotion)
                    {
                        Magic.ReverseReposition();
                    }
                }
            }
        }
        // These are cleared after restoring, because the branches above still read them. CardType
        // and SelectFirstPosition are kept.
        CurCard = null;
        Unit = null;
        this.Magic = null;

        CurMovePosition = Vector3.zero;
        if (!Application.loadedLevelName.Equals("Tutorial"))
        {
            GM.Inst.isInfoControl = false;
        }
        else
        {
            GMTutorial.TutoInst.isInfoControl = false;
        }
    }

    public void ResetByNotExcute()
    {
        if (CurCard != null)
        {
            CurCard.thisCollider.enabled = CurCard.IsHand;
            CurCard.cachedGameObject.SetActive(true);
            // On this path only the collider is fixed for arcane cards, with no scale change or
            // layout.
            if (CardType == CardTypes.KindType.Magic && Magic.isArcaneActive)
            {
                CurCard.thisCollider.enabled = true;
            }
        }
        CurCard = null;
        Unit = null;
        this.Magic = null;
        CurMovePosition = Vector3.zero;
    }

    public void SetUnit(UnitCard unit)
    {
        Unit = unit;
        CurCard = unit;
        CardType = CardTypes.KindType.Unit;
        SelectFirstPosition = unit.CachedTransform.position;
        unit.ShadowSwitching(true);
    }

    public void SetMagic(MagicCard magic)
    {
        Magic = magic;
        CurCard = magic;
        CardType = CardTypes.KindType.Magic;
        SelectFirstPosition = magic.CachedTransform.position;
    }

    /// <summary>
    /// Both the reference and CardType must agree, so after Reset, which nulls Unit but keeps
    /// CardType, this returns false.
    /// </summary>
    public bool isUnit()
    {
        if (Unit != null && CardType == CardTypes.KindType.Unit)
            return true;
        return false;
    }

    public bool isMagic()
    {
        if (Magic != null && CardType == CardTypes.KindType.Magic)
            return true;
        return false;
    }

    public CardData GetInfoData()
    {
        // Every type other than Unit reads Magic.
        if(CardType == CardTypes.KindType.Unit)
        {
            return Unit.ThisData;
        }
        else
        {
            return Magic.ThisData;
        }
    }


}

[System.Serializable]
public struct StatsSet
{
    public int MaxHp;
    public int CurHp;
    public int MaxAtk;
    public int CurAtk;

    public StatsSet(int maxHp,int curHp,int maxAtk,int curAtk)
    {
        MaxHp = maxHp;
        CurHp = curHp;
        MaxAtk = maxAtk;
        CurAtk = curAtk;
    }

    public override string ToString()
    {
        return string.Format("maxHp:{0} CurHp:{1} MaxAtk:{2} CurAtk:{3}", MaxHp.ToString(), CurHp.ToString(), MaxAtk.ToString(), CurAtk.ToString());
    }
    
    /// <summary>
    /// Each field is added pairwise with no clamping: (10,7,3,3)+(0,5,1,1) gives (10,12,4,4), so
    /// CurHp can exceed MaxHp.
    /// </summary>
    public static StatsSet operator+(StatsSet s1,StatsSet s2)
    {
        return new StatsSet(s1.MaxHp + s2.MaxHp, s1.CurHp + s2.CurHp, s1.MaxAtk + s2.MaxAtk, s1.CurAtk + s2.CurAtk);
    }

}
[System.Serializable]
public class UnitBuffData
{
    public int Turn;
    public CardData UseMagicData;
    public CardTypes.MagicType Type;
    public delegate void Del_BuffProcess(BuffData bfs);
    public BuffData BuffData;
    public Del_BuffProcess BuffProcess;

    public UnitBuffData(CardData useMagicData,int turn,BuffData bfs, Del_BuffProcess process)
    {
        UseMagicData = useMagicData;
        Turn = turn;
        BuffData = bfs;
        BuffProcess = process;
    }

    public void Execute(UnitCard unit)
    {
        // The target unit is written into the shared BuffData before the callback, so each call
        // retargets the same object.
        BuffData.unit = unit;
        BuffProcess(BuffData);
    }

    public bool DecreaseTurn()
    {
        // Expiry is reported only on reaching exactly zero. Starting at 2, the second call returns
        // true, while a Turn already at zero or below keeps falling and never does.
        --Turn;
        if (Turn == 0)
        {
            BuffData.isSwitch = false;
            return true;
        }
        return false;
    }

}
