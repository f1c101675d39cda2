using System;
using System.Collections;
using System.Collections.Generic;
using CardTypes;
using UnityEngine;

/// <summary>
/// A unit card: stats, buffs, abilities, triggers.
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
	public Field CurField;
	public Field PrevField;
	public bool isDead;
	public bool IsToken;
	public GameObject CardCover;
	public UISprite SpriteImg;
	public GameObject thisSp;
	public UnitTrigger Trigger = new UnitTrigger();
	public List<UnitBuffData> thisBuffList = new List<UnitBuffData>();
	public Dictionary<AbilityType, Ability> ThisAbility = new Dictionary<AbilityType, Ability>();
	public Dictionary<AbilityType, GameObject> AbilityEffect = new Dictionary<AbilityType, GameObject>();
	public Dictionary<string, GameObject> TriggerEffect = new Dictionary<string, GameObject>();

	public int CurCost { get { throw new NotImplementedException(); } }
	public RangeType CurRange { get { throw new NotImplementedException(); } }
	public FieldPos SimplePosition { get { throw new NotImplementedException(); } }
	public bool IsBindProcessActive { get { throw new NotImplementedException(); } }

	public void SetData(CardData data, bool thisField) { throw new NotImplementedException(); }
	public void Reset(CardData data, bool thisField) { throw new NotImplementedException(); }
	public void Drop(Transform parent, Field field) { throw new NotImplementedException(); }
	public void NoMotionDrop(Transform parent, Field field) { throw new NotImplementedException(); }
	public IEnumerator Death(bool isMotion = true) { throw new NotImplementedException(); }
	public float Banned() { throw new NotImplementedException(); }
	public void RegenHp() { throw new NotImplementedException(); }
	public void SetBattleActive(bool value) { throw new NotImplementedException(); }
	public void SetThisSp(bool value) { throw new NotImplementedException(); }
	public void SetStatsColor() { throw new NotImplementedException(); }
	public void SetStun(bool value) { throw new NotImplementedException(); }
	public void ShadowSwitching(bool value) { throw new NotImplementedException(); }

	public void IncreaseAtk(int value, bool isApply = true) { throw new NotImplementedException(); }
	public void DecreaseAtk(int value, bool isApply = true) { throw new NotImplementedException(); }
	public void IncreaseHp(int value, bool isApply = true) { throw new NotImplementedException(); }
	public void DecreaseHp(int value, bool isApply = true) { throw new NotImplementedException(); }
	public void IncreaseBaseAtk(int value) { throw new NotImplementedException(); }
	public void DecreaseBaseAtk(int value) { throw new NotImplementedException(); }
	public void IncreaseBaseHp(int value) { throw new NotImplementedException(); }
	public void DecreaseBaseHp(int value) { throw new NotImplementedException(); }
	public void VariableAtk(bool isIncrease, int value) { throw new NotImplementedException(); }
	public void VariableHp(bool isIncrease, int value) { throw new NotImplementedException(); }
	public void SetAtk(int value) { throw new NotImplementedException(); }
	public void SetHp(int value) { throw new NotImplementedException(); }
	public void IncreaseCost(int value) { throw new NotImplementedException(); }
	public void RangeChange(RangeType range) { throw new NotImplementedException(); }
	public void RangeBaseChange(RangeType range) { throw new NotImplementedException(); }

	public void AddAbility(AbilityType type, int turn, int value, int[] values = null) { throw new NotImplementedException(); }
	public void AddDebuff(AbilityType type, Ability ability) { throw new NotImplementedException(); }
	public void RecoveryAbility(AbilityType type) { throw new NotImplementedException(); }
	public void SetActiveSkill(ActiveSkill skill) { throw new NotImplementedException(); }
	public void AddBuff(CardData magicData, int turn, BuffData bfs, UnitBuffData.Del_BuffProcess process) { throw new NotImplementedException(); }
	public void UpdateBuff(bool isTurnEnd) { throw new NotImplementedException(); }
	public void RemoveBuffType(MagicType type) { throw new NotImplementedException(); }
	public void AddTriggerEffect(string key, GameObject effect) { throw new NotImplementedException(); }
	public void DeleteTriggerEffect(string key) { throw new NotImplementedException(); }

	public void OnBindProcess() { throw new NotImplementedException(); }
	public void OnCancelBind() { throw new NotImplementedException(); }
}
