/*
 * Tracks both sides of the card board and answers placement and targeting questions about them.
 * Each side has six unit slots: even indices form the forward row, odd ones the back row, and
 * pairs (0,1), (2,3), (4,5) share a column. ThisField true selects the bottom arrays and false the
 * top ones. Per-side counters record which card serial numbers are on the field, and bind queues
 * hold cards waiting on a partner sn. For this reason SetUnitCount must run before CheckBindActive
 * can succeed, and CancelBind cancels the waiting cards when the last partner leaves.
 * SearchUnitFields writes into shared result lists that the next search clears.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FullInspector;
using DG.Tweening;
using System.Linq;

public class FieldManager : BaseBehavior<FullSerializerSerializer>
{

    static private FieldManager _Inst;
    /// <summary>
    /// Assigned only in Awake, so this is null until a FieldManager in the scene has awoken.
    /// </summary>
    static public FieldManager Inst
    {
        get
        {
            return _Inst;
        }
    }

    //Field Object SetUp
    public Field[] BottomUnitField;
    public Field[] BottomMagicField;
    public Field[] TopUnitField;
    public Field[] TopMagicField;

    /// <summary>
    /// 2x3 grids indexed [row, column], read by the OppositeUnit and OppositeLineUnit searches,
    /// which visit row 0 before row 1.
    /// </summary>
    [System.NonSerialized]
    public UnitCard[,] BottomOFFieldUnit = new UnitCard[2, 3];
    [System.NonSerialized]
    public UnitCard[,] TopOFFieldUnit = new UnitCard[2, 3];

    //필드 유닛 수 Dictionary<sn, unitInfo>
    private Dictionary<int, Queue<UnitCard>> BottomUnitCounter = new Dictionary<int, Queue<UnitCard>>();
    /// <summary>
    /// Like BottomUnitCounter, maps a card sn to a queue of this side's units with that sn. The
    /// queue length is the count, and CancelBind removes the key once the count reaches zero.
    /// </summary>
    private Dictionary<int, Queue<UnitCard>> TopUnitCounter = new Dictionary<int, Queue<UnitCard>>();

    /// <summary>
    /// Per side, maps a partner sn to the cards whose bind depends on that partner; CheckBindActive
    /// fills these queues and CancelBind drains them.
    /// </summary>
    private Dictionary<int, Queue<Card>> BottomBindTargets = new Dictionary<int, Queue<Card>>();
    private Dictionary<int, Queue<Card>> TopBindTargets = new Dictionary<int, Queue<Card>>();

    private Dictionary<int, Queue<UnitCard>> CachedUnitCounter;
    private Dictionary<int, Queue<Card>> CachedBindTargets;
    private Field[] CachedField;
    private List<MagicCard> CachedMagicHand;

    /// <summary>
    /// Output of SearchUnitFields: the neighbour searches add slots to ResultFields, and the
    /// opposite and row searches add units to ResultUnits. Both lists are cleared at the start of
    /// every search.
    /// </summary>
    [HideInInspector]
    public List<Field> ResultFields = new List<Field>();
    private Field[] TempFields;
    [HideInInspector]
    public List<UnitCard> ResultUnits = new List<UnitCard>();

    public enum FieldPosition
    {
        None,
        Left,
        Right,
        OppositeUnit,
        /// <summary>
        /// 상대편에 있는 전열 or 후열 or 진영 전체
        /// </summary>
        OppositeLineUnit,
        /// <summary>
        /// 같은 라인 or 같은 열 ex)전열(앞에 포함), 후열(좌 우에 포함)
        /// </summary>
        BothSidesField,
        SameColField,
        /// <summary>
        /// 후열에만
        /// </summary>
        BackendUnit,
        OppositeForwordRowUnit
    }

    void Awake()
    {
        _Inst = this;
    }

    /// <summary>
    /// 필드 유닛 수를 카운트 합니다. key = unit sn, value = unitCards Simple Pool
    /// magic결합 체크를 위해 사용
    /// </summary>
    /// <param name="unit"></param>
    public void SetUnitCount(UnitCard unit)
    {
        // A second unit with the same sn on the same side is enqueued too, giving a count of 2 for
        // that sn.
        if (unit.ThisField)
        {
            if (!BottomUnitCounter.ContainsKey(unit.ThisData.sn))
                BottomUnitCounter.Add(unit.ThisData.sn, new Queue<UnitCard>());
            BottomUnitCounter[unit.ThisData.sn].Enqueue(unit);
        }
        else
        {
            if (!TopUnitCounter.ContainsKey(unit.ThisData.sn))
                TopUnitCounter.Add(unit.ThisData.sn, new Queue<UnitCard>());
            TopUnitCounter[unit.ThisData.sn].Enqueue(unit);
        }
    }

    /// <summary>
    /// Ps. 카드를 필드에 놓은 뒤에 호출하세요.
    /// 결합 설정이 되어있는 card가 bind타겟 몬스터와 필드에 같이 나와 있는지 체크 하는 함수
    /// GM.ReserveBindCard에 카드 insert!
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    public bool CheckBindActive(Card card)
    {
        // A card registers only when its bindsn is nonzero and a unit with that sn is already
        // counted on the card's own side; it is then queued under that sn. Example: a bottom card
        // with bindsn 12 returns false until SetUnitCount has counted a bottom unit whose sn is
        // 12.
        if (card != null && card.ThisData.bindsn != 0)
        {
            if (card.ThisField)
            {
                if (BottomUnitCounter.ContainsKey(card.ThisData.bindsn))
                {
                    if (!BottomBindTargets.ContainsKey(card.ThisData.bindsn))
                        BottomBindTargets.Add(card.ThisData.bindsn, new Queue<Card>());
                    BottomBindTargets[card.ThisData.bindsn].Enqueue(card);
                    return true;
                }
            }
            else
            {
                if (TopUnitCounter.ContainsKey(card.ThisData.bindsn))
                {
                    if (!TopBindTargets.ContainsKey(card.ThisData.bindsn))
                        TopBindTargets.Add(card.ThisData.bindsn, new Queue<Card>());
                    TopBindTargets[card.ThisData.bindsn].Enqueue(card);
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Re-runs OnBindProcess for each unit on the given side that has a bindsn and is not yet
    /// bound. It then does the same for each bind-capable magic card in GM's magic hand, and that
    /// second loop does not look at thisField.
    /// </summary>
    public void RefrashCheckBind(bool thisField)
    {
        CachedField = GetUseField(thisField);
        for (int i = 0; i < CachedField.Length; i++)
        {
            if (CachedField[i].CurUnitCard != null && CachedField[i].CurUnitCard.ThisData.bindsn != 0
                && !CachedField[i].CurUnitCard.IsBindProcessActive)
            {
                CachedField[i].CurUnitCard.OnBindProcess();
            }
        }
        CachedField = null;

        CachedMagicHand = GM.Inst.MagicHandController.MagicList;
        for (int i = 0; i < CachedMagicHand.Count; i++)
        {
            if (CachedMagicHand[i].ThisData.bindsn != 0 && !CachedMagicHand[i].IsBindProcessActive)
            {
                CachedMagicHand[i].OnBindProcess();
            }
        }
        CachedMagicHand = null;
    }


    /// <summary>
    /// size가 0인 bindtarget이 존재하는가?
    /// </summary>
    public void CancelBind(bool thisField, int sn)
    {
        CachedUnitCounter = !thisField ? TopUnitCounter : BottomUnitCounter;
        CachedBindTargets = !thisField ? TopBindTargets : BottomBindTargets;

        if (CachedUnitCounter.ContainsKey(sn))
        {
            // Dequeue drops the oldest entry, not necessarily the unit that left; the code here
            // only relies on the count.
            CachedUnitCounter[sn].Dequeue();
            // When the last unit with this sn has gone, the sn key is removed. Each waiting unit
            // or magic card is then cancelled through OnCancelBind, null entries are discarded,
            // and the bind queue for sn is removed.
            if (CachedUnitCounter[sn].Count == 0)
            {
                CachedUnitCounter.Remove(sn);
                if (CachedBindTargets.ContainsKey(sn))
                {
                    while (CachedBindTargets[sn].Count > 0)
                    {
                        if (CachedBindTargets[sn].Peek() != null)
                        {
                            switch (CachedBindTargets[sn].Peek().ThisData.kind)
                            {
                                case CardTypes.KindType.Unit:
                                    (CachedBindTargets[sn].Dequeue() as UnitCard).OnCancelBind();
                                    break;
                                case CardTypes.KindType.Magic:
                                    (CachedBindTargets[sn].Dequeue() as MagicCard).OnCancelBind();
                                    break;
                            }
                        }
                        else
                            CachedBindTargets[sn].Dequeue();
                    }
                    CachedBindTargets.Remove(sn);
                }
            }
        }
        CachedUnitCounter = null;
        CachedBindTargets = null;
    }

    public bool SearchUnitFields(UnitCard unit, FieldPosition value, bool nullChack = true)
    {
        // None, Left and Right match no case, so for them the method only clears the lists and
        // returns false. With nullChack false, the neighbour searches add a slot even when it is
        // empty.
        ResultFields.Clear();
        ResultUnits.Clear();
        int n = 0;

        TempFields = GetUseField(unit.ThisField);
        switch (value)
        {
            case FieldPosition.BothSidesField:
                // Same-row neighbours sit two indices away, kept within 0..5. Example: slot 3
                // checks 1 and 5, slot 0 checks only 2, and slot 5 checks only 3.
                n = unit.ThisIndex - 2;
                if (n > -1)
                {
                    if (nullChack)
                    {
                        if (TempFields[n].CurUnitCard != null)
                            ResultFields.Add(TempFields[n]);
                    }
                    else
                        ResultFields.Add(TempFields[n]);
                }

                n = unit.ThisIndex + 2;
                if (n < 6)
                {
                    if (nullChack)
                    {
                        if (TempFields[n].CurUnitCard != null)
                            ResultFields.Add(TempFields[n]);
                    }
                    else
                        ResultFields.Add(TempFields[n]);
                }
                break;
            case FieldPosition.SameColField:
                // The other slot of the same column pair: even n gives n+1 and odd n gives n-1, so
                // slot 4 yields 5 and slot 3 yields 2.
                n = unit.ThisIndex;
                if (n % 2 == 0)
                {
                    if (nullChack)
                    {
                        if (TempFields[n + 1].CurUnitCard != null)
                            ResultFields.Add(TempFields[n + 1]);
                    }
                    else
                        ResultFields.Add(TempFields[n + 1]);
                }
                else
                {
                    if (nullChack)
                    {
                        if (TempFields[(n == 0) ? n : n - 1].CurUnitCard != null)
                            ResultFields.Add(TempFields[(n == 0) ? n : n - 1]);
                    }
                    else
                        ResultFields.Add(TempFields[(n == 0) ? n : n - 1]);
                }

                break;
            //상대편 전열 OR 후열
            case FieldPosition.OppositeUnit:
                UnitCard findUnit = null;
                UnitCard[,] field;
                if (unit.ThisField)//상대편 선택했을 때
                    field = FieldManager.Inst.TopOFFieldUnit;
                else
                    field = FieldManager.Inst.BottomOFFieldUnit;

                // Columns are mirrored across the board: own column 0 faces opposite column 2, 1
                // faces 1, and 2 faces 0. Row 1 is used only when row 0 is empty, so at most one
                // unit is added. Any other Col value adds nothing.
                switch (unit.SimplePosition.Col)
                {
                    case 0:
                        findUnit = field[0, 2];
                        if (findUnit == null)
                            findUnit = field[1, 2];
                        break;
                    case 1:
                        findUnit = field[0, 1];
                        if (findUnit == null)
                            findUnit = field[1, 1];
                        break;
                    case 2:
                        findUnit = field[0, 0];
                        if (findUnit == null)
                            findUnit = field[1, 0];
                        break;
                }
                if (findUnit != null)
                {
                    ResultUnits.Add(findUnit);
                }

                break;

            case FieldPosition.OppositeLineUnit:
                UnitCard[,] oppositeField;
                if (unit.ThisField)//상대편 선택했을 때
                    oppositeField = FieldManager.Inst.TopOFFieldUnit;
                else
                    oppositeField = FieldManager.Inst.BottomOFFieldUnit;

                // Uses the same mirrored column as OppositeUnit, but every occupied cell in it is
                // added, row 0 first.
                switch (unit.SimplePosition.Col)
                {
                    case 0:
                        if (oppositeField[0, 2] != null)
                        {
                            ResultUnits.Add(oppositeField[0, 2]);
                        }
                        if (oppositeField[1, 2] != null)
                        {
                            ResultUnits.Add(oppositeField[1, 2]);
                        }
                        break;
                    case 1:
                        if (oppositeField[0, 1] != null)
                        {
                            ResultUnits.Add(oppositeField[0, 1]);
                        }
                        if (oppositeField[1, 1] != null)
                        {
                            ResultUnits.Add(oppositeField[1, 1]);
                        }
                        break;
                    case 2:
                        if (oppositeField[0, 0] != null)
                        {
                            ResultUnits.Add(oppositeField[0, 0]);
                        }
                        if (oppositeField[1, 0] != null)
                        {
                            ResultUnits.Add(oppositeField[1, 0]);
                        }
                        break;
                }
                break;

            case FieldPosition.BackendUnit:
                // Back row of the unit's own side, slots 1, 3 and 5, occupied ones only.
                for (int i = 1; i < TempFields.Length; i += 2)
                {
                    if (TempFields[i].CurUnitCard != null)
                        ResultUnits.Add(TempFields[i].CurUnitCard);
                }
                break;

            case FieldPosition.OppositeForwordRowUnit:
                // Switches to the opposing side. A unit is added when its slot index is even and
                // MagicTargetCheck passes from the searcher's side; that check can play an
                // AntiVision animation on the units it rejects.
                TempFields = GetUseField(!unit.ThisField);
                for (int i = 0; i < TempFields.Length; i++)
                {
                    if (ForwordFieldCheck(TempFields[i].ThisIndex) && MagicTargetCheck(TempFields[i].CurUnitCard, unit.ThisField))
                    {
                        ResultUnits.Add(TempFields[i].CurUnitCard);
                    }
                }
                break;
        }

        if (ResultFields.Count > 0 || ResultUnits.Count > 0)
            return true;

        return false;
    }

    public bool ForwordFieldCheck(int fIndex)
    {
        if (fIndex % 2 == 0)
            return true;

        return false;
    }

    public bool BackFieldCheck(int fIndex)
    {
        if (fIndex % 2 != 0)
            return true;

        return false;
    }

    /// <summary>
    /// 체인용, 전열 1 3 앞 타겟 나오면 뒤를 찾고 2 0 뒤 나오면 4, 0 반대 randomRangex
    /// </summary>
    /// <param name="fIndex"></param>
    /// <returns></returns>
    public int GetOtherForwardFieldIndex(int fIndex)
    {
        // Maps any slot to the forward slot of the mirrored column, 2 * (2 - i / 2). Example: slot
        // 1, in column 0, returns 4, and slots 2 and 3 return 2. Indices outside 0..5 return 0.
        switch (fIndex)
        {
            case 0:
            case 1:
                return 4;
            case 2:
            case 3:
                return 2;
            case 4:
            case 5:
                return 0;
        }

        return 0;
    }

    /// <summary>
    /// Mirrors the column while keeping the row, so 0 and 4 swap, 1 and 5 swap, and 2 and 3 stay.
    /// Out-of-range input returns 0.
    /// </summary>
    public int GetMirrorFieldIndex(int fIndex)
    {
        switch (fIndex)
        {
            case 0:
            case 1:
                return fIndex + 4;
            case 2:
            case 3:
                return fIndex;
            case 4:
            case 5:
                return fIndex - 4;
        }

        return 0;
    }

    /// <summary>
    /// false selects the top arrays and true the bottom ones, the ThisField convention used
    /// throughout this class.
    /// </summary>
    public Field[] GetUseField(bool value)
    {
        return value == false ? TopUnitField : BottomUnitField;
    }
    public Field[] GetUseMagicField(bool value)
    {
        return value == false ? TopMagicField : BottomMagicField;
    }

    List<int> SearchFieldList = new List<int>();

    /// <summary>
    /// 랜덤 소환 필드 체크
    /// </summary>
    /// <returns></returns>
    public int GetRangeByRandomFieldIndex(Field[] searchField, CardTypes.RangeType type)
    {
        // Short range prefers empty forward slots (0, 2, 4) and Long prefers empty back slots (1,
        // 3, 5); the other row is searched only when the preferred one is full. Example: Long with
        // slots 1 and 5 empty picks at random from {1, 5}. The method returns -1 when all six
        // slots are occupied and expects searchField to have at least six entries.
        int n = -1;
        SearchFieldList.Clear();
        //원거리,근거리 인덱스0,1부터 체크
        for (int i = (type == CardTypes.RangeType.Short) ? 0 : 1; i < 6; i += 2)
        {
            if (searchField[i].CurUnitCard == null)
                SearchFieldList.Add(i);
        }

        if (SearchFieldList.Count == 0)
        {
            for (int i = (type == CardTypes.RangeType.Short) ? 1 : 0; i < 6; i += 2)
            {
                if (searchField[i].CurUnitCard == null)
                    SearchFieldList.Add(i);
            }
        }

        if (SearchFieldList.Count != 0)
        {
            // In an online battle, Unity's global random generator is reseeded with the battle
            // field id before each pick. The choice therefore depends only on that id and the
            // candidate list, and the sequence other code draws from is reset as well.
            if (StaticManager.IsOnlineBattle)
                UnityEngine.Random.seed = (int)SOUWebService.Inst.MyData.BattleFieldID;

            n = SearchFieldList[UnityEngine.Random.Range(0, SearchFieldList.Count)];
        }
            
        
        
        return n;
    }

    public bool FieldUnitCheck(Field field, bool use)
    {
        // A field qualifies only if it holds a unit, that unit passes MagicTargetCheck from the
        // given side, and the field itself is not blocked.
        if (field.CurUnitCard != null && FieldManager.Inst.MagicTargetCheck(field.CurUnitCard, use) && !field.IsBlock) 
            return true;

        return false;
    }

    /// <summary>
    /// Checks run in order: null, dead (skipped when isDeadCheck is false), blocked field, then
    /// AntiVision. Units without AntiVision, or on the caller's own side, pass. An enemy with
    /// AntiVision fails, and its AntiVision effect object, if present, plays its animation, so
    /// testing a target has a visible side effect.
    /// </summary>
    public bool MagicTargetCheck(UnitCard target, bool usePlayer, bool isDeadCheck = true)
    {
        if (target == null)
            return false;
        if (isDeadCheck && target.isDead)
            return false;
        if (target.CurField != null && target.CurField.IsBlock)
            return false;
        if (!target.ThisAbility.ContainsKey(AbilityType.AntiVision))
            return true;
        if (usePlayer == target.ThisField)
            return true;
        
        if (target.AbilityEffect.ContainsKey(AbilityType.AntiVision))
            target.AbilityEffect[AbilityType.AntiVision].GetComponent<tk2dSpriteAnimator>().Play();
        return false;
    }

    public IEnumerator UnitHiJacking(UnitCard targetUnit, Field destField)
    {
        // When the unit changes sides, binds tied to its sn on the old side are cancelled first.
        // After the 0.3 second move and a 0.4 second wait, the unit's own bind is re-run, along
        // with those of new-side units whose bindsn equals its sn.
        bool refrashBind = targetUnit.ThisField != destField.ThisUser;
        if (refrashBind)
        {
            Inst.CancelBind(targetUnit.ThisField, targetUnit.ThisData.sn);
            targetUnit.OnCancelBind();
        }

        // The old slot is cleared before CurField is reassigned, since CurField still points at it
        // here; afterwards CurField and PrevField both refer to destField.
        targetUnit.CurField.CurUnitCard = null;
        targetUnit.ThisField = destField.ThisUser;
        targetUnit.CurField = destField;
        targetUnit.PrevField = destField;
        destField.CurUnitCard = targetUnit;
        targetUnit.CachedTransform.DOMove(destField.thisTransform.position, 0.3f);

        yield return new WaitForSeconds(0.4f);

        if (refrashBind)
        {
            targetUnit.OnBindProcess();
            Field[] userField = Inst.GetUseField(targetUnit.ThisField);
            for (int i = 0; i < userField.Length; i++)
            {
                if (userField[i].CurUnitCard != null && userField[i].CurUnitCard.ThisData.bindsn == targetUnit.ThisData.sn)
                {
                    userField[i].CurUnitCard.OnBindProcess();
                }
            }
        }
    }

    /// <summary>
    /// 자신의 필드에 {sn} 카드가 있는지 확인
    /// </summary>
    /// <param name="sn"></param>
    /// <returns></returns>
    public bool UnitFieldSnCheck(bool user, int sn)
    {
        // false selects the top side; an sn with no entry returns false.
        Dictionary<int, Queue<UnitCard>> unitCounter = !user ? TopUnitCounter : BottomUnitCounter;

        if (unitCounter.ContainsKey(sn))
        {
            return unitCounter[sn].Count > 0;
        }

        return false;
    }

    /// <summary>
    /// 해당 필드에 해당 race 몬스터 수 체크
    /// </summary>
    /// <param name="race"></param>
    /// <returns></returns>
    public int GetFieldRaceCount(Field[] targetField, CardTypes.RaceType race)
    {
        int count = 0;
        for (int i = 0; i < targetField.Length; i++)
        {
            // Counts occupied slots by CurCard rather than CurUnitCard, matching the race exactly.
            if (targetField[i].CurCard != null && targetField[i].CurCard.ThisData.race == race)
                count++;
        }
        return count;
    }

    public int GetFieldRaceCount(bool value, CardTypes.RaceType race)
    {
        return GetFieldRaceCount(GetUseField(value), race);
    }

    public ArcaneGrave GetArcaneGrave(bool value)
    {
        return !value ? GM.Inst.TopArcaneGrave : GM.Inst.BottomArcaneGrave;
    }

    public static bool IsBackend(UnitCard unit)
    {
        // Odd slot indices are the back row and even ones the forward row, the same parity rule as
        // BackFieldCheck and ForwordFieldCheck.
        return unit.ThisIndex % 2 != 0;
    }

    public static bool IsForward(UnitCard unit)
    {
        return unit.ThisIndex % 2 == 0;
    }
}
