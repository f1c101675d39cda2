using System.Collections;
using System.Collections.Generic;
using CardTypes;
using DG.Tweening;
using TMPro;
using UnityEngine;

/// <summary>
/// A unit card: stats, buffs, abilities, triggers. BasicStats holds the card's own attack and
/// health as Max and the current values as Cur. The Base* forms change both for good; every other
/// change (Increase/Decrease{Atk,Hp}, Variable*, Set*; at a cast or in a buff's handler alike) is
/// kept apart and lasts until the stats are worked out again (UpdateBuff): then those changes are
/// dropped, the range goes back to the card's, and every buff still running plays its handler
/// again, which keeps its change (the handlers' "버프가 유지되는 버프 로직"). A buff that runs
/// out plays its handler once with isSwitch false and is not played again.
/// </summary>
public class UnitCard : Card
{
	/// <summary>Row and column of the unit's slot on its side.</summary>
	public struct FieldPos
	{
		public int Row;
		public int Col;
	}

	public StatsSet BasicStats;
	[System.NonSerialized]
	public Field CurField;
	[System.NonSerialized]
	public Field PrevField;
	public bool isDead;
	// May attack in this turn's battle; a stunned unit may not.
	public bool IsBattleActive;
	public bool IsStun;
	// Shown while the unit is stunned.
	public StunEffect Stun;
	public TextMeshPro TmAtk;
	public TextMeshPro TmHp;
	public UnitTrigger Trigger = new UnitTrigger();
	public List<UnitBuffData> thisBuffList = new List<UnitBuffData>();
	public Dictionary<AbilityType, Ability> ThisAbility = new Dictionary<AbilityType, Ability>();
	public Dictionary<AbilityType, GameObject> AbilityEffect = new Dictionary<AbilityType, GameObject>();
	public Dictionary<string, GameObject> TriggerEffect = new Dictionary<string, GameObject>();

	// The tracked changes (buffs) on top of the Max values.
	int AdjAtk;
	int AdjHp;
	RangeType Range;

	public int CurCost { get { return ThisData.cost; } }
	public RangeType CurRange { get { return Range; } }
	public FieldPos SimplePosition { get { return new FieldPos { Row = ThisIndex % 2, Col = ThisIndex / 2 }; } }

	/// <summary>Makes the unit a card afresh (from a pool or a hand): no buffs.</summary>
	public void SetData(CardData data, bool thisField)
	{
		thisBuffList.Clear();
		ThisField = thisField;
		ThisData = data;
	}

	/// <summary>Stats, range and abilities from the card; triggers and states cleared. Buffs stay (spell 83 ends some of them).</summary>
	protected override void OnSetData()
	{
		CardData data = ThisData;
		BasicStats = new StatsSet(data.hp, data.hp, data.atk, data.atk);
		AdjAtk = AdjHp = 0;
		Range = data.range;
		isDead = IsBattleActive = false;
		SetStun(false);
		OnCancelBind();
		Trigger.Clear();
		ThisAbility.Clear();
		if (data.ability != null)
			foreach (int a in data.ability)
				AddAbility((AbilityType)a, -1, 0);
		if (SpriteImg != null)
			SpriteImg.spriteName = data.sn.ToString();
		SetStatsColor();
	}

	/// <summary>A pooled card made another card: active, upright, full size.</summary>
	public void Reset(CardData data, bool thisField)
	{
		cachedGameObject.SetActive(true);
		CachedTransform.localScale = Vector3.one;
		CachedTransform.rotation = Quaternion.identity;
		SetData(data, thisField);
	}

	public void Drop(Transform parent, Field field)
	{
		NoMotionDrop(parent, field);
		EffectManager.Inst.ShowDropEffect(CachedTransform.position);
	}

	/// <summary>Puts the unit on the field: its slot, side and index, out of the hand.</summary>
	public void NoMotionDrop(Transform parent, Field field)
	{
		CachedTransform.SetParent(parent, true);
		CachedTransform.position = new Vector3(field.thisTransform.position.x, field.thisTransform.position.y, CachedTransform.position.z);
		field.CurUnitCard = this;
		CurField = PrevField = field;
		ThisIndex = field.ThisIndex;
		ThisField = field.ThisUser;
		IsHand = false;
		thisCollider.enabled = false;
		if (CardCover != null)
			CardCover.SetActive(false);
		FieldManager.Inst.SetUnitCount(this);
		OnBindProcess();
	}

	/// <summary>
	/// The unit dies: back to GM's unit pool, its number back to its owner's deck unless it is a
	/// token, binds cancelled, its field cleared. With isMotion its owner is hit for its cost.
	/// A unit that can revive comes back to full health instead, once.
	/// </summary>
	public IEnumerator Death(bool isMotion = true)
	{
		if (ThisAbility.ContainsKey(AbilityType.Revive))
		{
			ThisAbility.Remove(AbilityType.Revive);
			EffectStorage.Inst.ShowReviveEffect(CachedTransform.position);
			isDead = false;
			RegenHp();
			yield break;
		}
		isDead = true;
		if (isMotion)
		{
			EffectStorage.Inst.ShowDeathEffect(CachedTransform.position);
			EffectManager.Inst.StartCoroutine(EffectManager.Inst.CreatePlayerDamage(this, UIUserInfo.Inst.GetUserInfo(ThisField).TmLife.transform.position));
		}
		if (!IsToken)
		{
			if (ThisField)
				GM.Inst.BottomUnitDeck.Enqueue(ThisData.sn);
			else if (!StaticManager.IsOnlineBattle)
				AIManager.Inst.AIUnitDeck.Add(ThisData.sn);
		}
		LeaveField();
		GM.Inst.UnitCardPool.Add(this);
		if (isMotion)
			yield return new WaitForSeconds(0.3f);
		cachedGameObject.SetActive(false);
	}

	/// <summary>Banishes the unit from the game (no deck return); answers the seconds its effect takes.</summary>
	public float Banned()
	{
		isDead = true;
		EffectStorage.Inst.GetEffect<Tk2dBanned>("Banned").SetEffect("Banned", CachedTransform.position);
		LeaveField();
		GM.Inst.UnitCardPool.Add(this);
		CachedTransform.DOScale(Vector3.zero, 0.3f).SetDelay(0.4f);
		return 0.7f;
	}

	void LeaveField()
	{
		FieldManager.Inst.CancelBind(ThisField, ThisData.sn);
		OnCancelBind();
		// Buffs that hold something outside the unit (a blocked field, an effect) let go of it.
		foreach (UnitBuffData buff in thisBuffList.ToArray())
		{
			thisBuffList.Remove(buff);
			if (buff.BuffData.isRemovePlay)
			{
				buff.BuffData.isSwitch = false;
				buff.Execute(this);
			}
		}
		Trigger.Clear();
		if (CurField != null && CurField.CurUnitCard == this)
			CurField.CurUnitCard = null;
		CurField = null;
	}

	public void RegenHp()
	{
		BasicStats.CurHp = BasicStats.MaxHp + AdjHp;
		SetStatsColor();
	}

	public void SetBattleActive(bool value)
	{
		// A charging unit may attack the turn it arrives.
		IsBattleActive = value || ThisAbility.ContainsKey(AbilityType.Charge);
	}

	/// <summary>Attack and health shown, green above the card's own values and red below.</summary>
	public void SetStatsColor()
	{
		if (TmAtk == null || TmHp == null)
			return;
		TmAtk.text = BasicStats.CurAtk.ToString();
		TmHp.text = BasicStats.CurHp.ToString();
		TmAtk.color = BasicStats.CurAtk > BasicStats.MaxAtk ? Color.green : BasicStats.CurAtk < BasicStats.MaxAtk ? Color.red : Color.white;
		TmHp.color = BasicStats.CurHp > BasicStats.MaxHp ? Color.green : BasicStats.CurHp < BasicStats.MaxHp ? Color.red : Color.white;
	}

	/// <summary>A stunned unit does not attack in its battle; its stun effect shows meanwhile.</summary>
	public void SetStun(bool value)
	{
		if (Stun != null && value)
			Stun.On();
		else if (Stun != null && IsStun)
			Stun.Off();
		IsStun = value;
	}

	public void ShadowSwitching(bool value)
	{
		SetHighlight(value, false);
	}

	// isCast: true at a spell's cast, false in a buff's handler; the change is the same.
	public void IncreaseAtk(int value, bool isCast = true)
	{
		AdjAtk += value;
		BasicStats.CurAtk += value;
		SetStatsColor();
	}

	public void DecreaseAtk(int value, bool isCast = true)
	{
		IncreaseAtk(-value, isCast);
	}

	public void IncreaseHp(int value, bool isCast = true)
	{
		AdjHp += value;
		BasicStats.CurHp += value;
		SetStatsColor();
	}

	public void DecreaseHp(int value, bool isCast = true)
	{
		IncreaseHp(-value, isCast);
	}

	public void IncreaseBaseAtk(int value)
	{
		BasicStats.MaxAtk += value;
		BasicStats.CurAtk += value;
		SetStatsColor();
	}

	public void DecreaseBaseAtk(int value)
	{
		IncreaseBaseAtk(-value);
	}

	public void IncreaseBaseHp(int value)
	{
		BasicStats.MaxHp += value;
		BasicStats.CurHp += value;
		SetStatsColor();
	}

	public void DecreaseBaseHp(int value)
	{
		IncreaseBaseHp(-value);
	}

	public void VariableAtk(bool isIncrease, int value)
	{
		IncreaseAtk(isIncrease ? value : -value);
	}

	public void VariableHp(bool isIncrease, int value)
	{
		IncreaseHp(isIncrease ? value : -value);
	}

	public void SetAtk(int value)
	{
		IncreaseAtk(value - BasicStats.CurAtk);
	}

	public void SetHp(int value)
	{
		IncreaseHp(value - BasicStats.CurHp);
	}

	public void IncreaseCost(int value)
	{
		ThisData.cost += value;
	}

	public void RangeChange(RangeType range)
	{
		Range = range;
	}

	public void RangeBaseChange(RangeType range)
	{
		ThisData.range = Range = range;
	}

	/// <summary>Gives the ability for turn turns (0 or less: lasting), replacing one of the same type.</summary>
	public void AddAbility(AbilityType type, int turn, int value, int[] values = null)
	{
		ThisAbility[type] = new Ability(turn, value, values);
	}

	public void AddDebuff(AbilityType type, Ability ability)
	{
		ThisAbility[type] = ability;
	}

	/// <summary>Gives back an ability the card itself has.</summary>
	public void RecoveryAbility(AbilityType type)
	{
		if (DataManager.Inst.GetCardData(ThisData.sn).ability != null && System.Array.IndexOf(DataManager.Inst.GetCardData(ThisData.sn).ability, (int)type) >= 0)
			AddAbility(type, -1, 0);
	}

	public void SetActiveSkill(ActiveSkill skill)
	{
		ThisData.activeSkill = skill;
	}

	/// <summary>Adds a buff of the spell's kind lasting turn turns; process undoes it when it ends.</summary>
	public void AddBuff(CardData magicData, int turn, BuffData bfs, UnitBuffData.Del_BuffProcess process)
	{
		bfs.unit = this;
		UnitBuffData buff = new UnitBuffData(magicData, turn, bfs, process);
		buff.Type = magicData.mtype;
		thisBuffList.Add(buff);
	}

	/// <summary>
	/// Works the stats out again (see the class). At a turn end every buff and ability first counts
	/// a turn down, and those run out end (a buff's handler plays with isSwitch false).
	/// </summary>
	public void UpdateBuff(bool isTurnEnd)
	{
		if (isTurnEnd)
		{
			foreach (UnitBuffData buff in thisBuffList.ToArray())
			{
				if (buff.DecreaseTurn())
				{
					thisBuffList.Remove(buff);
					buff.Execute(this);
				}
			}
			foreach (KeyValuePair<AbilityType, Ability> a in new List<KeyValuePair<AbilityType, Ability>>(ThisAbility))
				if (a.Value.Turn > 0 && --a.Value.Turn == 0)
					ThisAbility.Remove(a.Key);
		}
		BasicStats.CurAtk -= AdjAtk;
		BasicStats.CurHp -= AdjHp;
		AdjAtk = AdjHp = 0;
		Range = ThisData.range;
		foreach (UnitBuffData buff in thisBuffList.ToArray())
			buff.Execute(this);
		SetStatsColor();
	}

	/// <summary>Ends every buff of the spell kind now, then works the stats out again.</summary>
	public void RemoveBuffType(MagicType type)
	{
		foreach (UnitBuffData buff in thisBuffList.FindAll(b => b.Type == type))
		{
			thisBuffList.Remove(buff);
			buff.BuffData.isSwitch = false;
			buff.Execute(this);
		}
		UpdateBuff(false);
	}

	/// <summary>Keeps an effect shown on the unit under a key, replacing one under the same key.</summary>
	public void AddTriggerEffect(string key, GameObject effect)
	{
		DeleteTriggerEffect(key);
		TriggerEffect[key] = effect;
	}

	public void DeleteTriggerEffect(string key)
	{
		GameObject effect;
		if (TriggerEffect.TryGetValue(key, out effect))
		{
			TriggerEffect.Remove(key);
			Destroy(effect);
		}
	}
}
