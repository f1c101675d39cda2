/*
 * Holds one card's stats, abilities and magic values as plain fields, plus two small structs for
 * skill targets and effect entries. ToCopy builds an independent CardData so a copy can be changed
 * without touching the source. Target is filled either field by field or from a packed int array,
 * and EffectSet turns its fields into a string key.
 */
using System;
using UnityEngine;

public class CardData
{
	public CardTypes.EpisodeType epi;
	public int sn;
	public int skinid;
	public string name;
	public int cost;
	public CardTypes.RankType rank;
	public int atk;
	public int hp;
	public CardTypes.RangeType range;
	public CardTypes.AttributeType attr;
	public int none;
	public int evil;
	public int good;
	public int bindsn;
	public CardTypes.KindType kind;
	public CardTypes.RaceType race;

	public int[] ability;
	public ActiveSkill activeSkill;

	public CardTypes.MagicType mtype;
	public int[] values;//魔法の値
	public string comment;//魔法のコメント
	public int[] bvalues;//ブルーゲイルの値
	public string bcomment;//ブルーゲイルのコメント

	public int[] targetValues;//アクティブスキル対象
	public bool IsToken = false;
	
	public CardData () {

	}
	
	/// <summary>
	/// Array fields are cloned so each copy can change its own arrays; a null array stays null in
	/// the copy. Strings are shared, which is harmless since strings are immutable.
	/// </summary>
	public CardData ToCopy() {
		CardData Data_Copied = new CardData();
		
		Data_Copied.sn = sn;
		Data_Copied.skinid = skinid;
		Data_Copied.epi = epi;
		Data_Copied.name = name;
		Data_Copied.cost = cost;
		Data_Copied.rank = rank;
		Data_Copied.atk = atk;
		Data_Copied.hp = hp;
		Data_Copied.range = range;
		Data_Copied.attr = attr;
		Data_Copied.none = none;
		Data_Copied.evil = evil;
		Data_Copied.good = good;
		Data_Copied.bindsn = bindsn;
		Data_Copied.kind = kind;
		Data_Copied.race = race;
		
		if (ability != null) Data_Copied.ability = (int[])ability.Clone();
		// The copy's skill comes from ActiveSkill's own Clone, so how deep it goes depends on that
		// method.
		if (activeSkill != null) Data_Copied.activeSkill = activeSkill.Clone() as ActiveSkill;
		
		Data_Copied.mtype = mtype;
		if (values != null) Data_Copied.values = (int[])values.Clone();
		Data_Copied.comment = comment;
		if (bvalues != null) Data_Copied.bvalues = (int[])bvalues.Clone();
		Data_Copied.bcomment = bcomment;

		if (targetValues != null) Data_Copied.targetValues = (int[])targetValues.Clone();
		
		return Data_Copied;
	}
}

public struct Target {
    
    public CardTypes.SectorType sector;
    public CardTypes.TargetType type;
    public CardTypes.RangeType rangetype;
    public CardTypes.RaceType race;
    public int line;

    public Target (CardTypes.SectorType sector, CardTypes.TargetType type, CardTypes.RangeType rangeType, CardTypes.RaceType race, int line) {
        this.sector = sector;
        this.type = type;
        this.rangetype = rangeType;
        this.race = race;
        this.line = line;
    }

    /// <summary>
    /// The array must hold at least five ints in the order sector, type, range type, race, line; a
    /// shorter array throws IndexOutOfRangeException.
    /// </summary>
    public Target(int[] values) {
        sector = (CardTypes.SectorType)values[0];
        type = (CardTypes.TargetType)values[1];
        rangetype = (CardTypes.RangeType)values[2];
        race = (CardTypes.RaceType)values[3];
        line = values[4];
    }

    /// <summary>
    /// Race and line are not printed, so targets that differ only in those print the same.
    /// </summary>
    public override string ToString(){
        return string.Format("sector:{0} type:{1} rangetype:{2}", sector.ToString(), type.ToString(), rangetype);
    }

}

[Serializable]
public struct EffectSet {
    public EffectType thisEffectType;
    public CardTypes.RaceType race;
    public CardTypes.RangeType range;
    public int Number;

    /// <summary>
    /// Joins the three enum names and Number with underscores, so equal field values give equal
    /// keys; Number 3 makes the key end in "_3".
    /// </summary>
    public string GetKeyValue() {
        return
            string.Format("{0}_{1}_{2}_{3}", thisEffectType.ToString(), race.ToString
                (), range.ToString(), Number.ToString());
    }
}
