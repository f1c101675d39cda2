using System;
using System.Collections;
using System.Collections.Generic;
using CardTypes;
using DG.Tweening;
using Magic;
using UnityEngine;

/// <summary>
/// The spell chain: spells cast in the magic phase stack up (each side answering the other in
/// turn, CurArcaneTurn) and resolve from the top. Each entry is popped before its spell runs, so a
/// counter spell pops and cancels the one chained before it.
/// </summary>
public class ArcaneManager : MonoBehaviour
{
	public static ArcaneManager Inst;

	public Stack<ArcaneActionSet> ChainCardList = new Stack<ArcaneActionSet>();
	public UIGrid ArcaneListGrid;
	public GameObject BarBase;
	public GraveShowCard BottomShowCard;
	public GraveShowCard TopShowCard;
	public Vector3 ChainScale;
	public Vector3 ChainCardScale;
	// Seconds the chain's time bar runs.
	public float BarTime = 10f;
	public bool isMotion;
	// The bottom player may answer the chain.
	public bool CurArcaneTurn = true;
	public bool IsArcanePhase;
	public bool IsPhaseChange;

	MagicFactory Factory = new MagicFactory();
	Coroutine ChainProcess;

	void Awake()
	{
		Inst = this;
	}

	/// <summary>Runs process, one after another, for each item check lets through.</summary>
	public static IEnumerator CoroutineLoop<T>(T[] array, Func<T, bool> check, Func<T, IEnumerator> process)
	{
		foreach (T item in array)
			if (check(item))
				yield return process(item);
	}

	/// <summary>Chains a spell against the chain itself (a counter): it has no units as targets.</summary>
	public void SetTarget(bool user, MagicCard magic)
	{
		Push(new ArcaneActionSet { user = user, attacker = magic });
	}

	/// <summary>
	/// Chains a spell cast on a target marker: its targets are the units on the marker's fields
	/// (tPos) of the marker's side. Answers the targets.
	/// </summary>
	public IEnumerable<UnitCard> SetTarget(bool user, MagicCard magic, TargetPanelData tpData, int[] tPos, Vector3 effectPosition)
	{
		ArcaneActionSet set = new ArcaneActionSet { user = user, attacker = magic, effectposition = effectPosition };
		foreach (bool side in new[] { true, false })
		{
			if (tpData.Sector != SectorType.All && side != (tpData.Sector == SectorType.Bottom))
				continue;
			Field[] fields = FieldManager.Inst.GetUseField(side);
			foreach (int i in tPos ?? new int[0])
				if (fields[i].CurUnitCard != null)
					set.targets.Add(fields[i].CurUnitCard);
		}
		Push(set);
		return set.targets;
	}

	void Push(ArcaneActionSet set)
	{
		set.attacker.ThisField = set.user;
		ChainCardList.Push(set);
		IsArcanePhase = true;
		// The other player may answer now.
		CurArcaneTurn = !set.user;
	}

	public void StartChain()
	{
		if (ChainProcess == null)
			ChainProcess = StartCoroutine(ResolveChain());
	}

	/// <summary>
	/// Resolves the chain from its top: the spell found by the card's number runs on its targets,
	/// the dead leave the board, and the card goes to its caster's grave.
	/// </summary>
	IEnumerator ResolveChain()
	{
		isMotion = true;
		while (ChainCardList.Count > 0)
		{
			ArcaneActionSet set = ChainCardList.Pop();
			MagicCard card = set.attacker;
			card.CachedTransform.DOScale(ChainScale, 0.3f);
			yield return new WaitForSeconds(0.3f);
			BaseMagic magic = Factory.GetMagic(card.ThisData.sn);
			if (magic != null)
				yield return StartCoroutine(magic.Use(set));
			yield return StartCoroutine(GM.Inst.DeathCheckByAllField());
			GraveShowCard show = set.user ? BottomShowCard : TopShowCard;
			show.Reset(card.ThisData, set.user);
			show.Show();
			// The card reaches its grave before the next spell shows.
			yield return new WaitForSeconds(0.6f);
			card.cachedGameObject.SetActive(false);
			card.CachedTransform.SetParent(null, true);
			GM.Inst.MagicCardPool.Add(card);
			ArcaneListGrid.Reposition();
		}
		isMotion = false;
		IsArcanePhase = false;
		CurArcaneTurn = GM.Inst.CurTurn;
		ChainProcess = null;
	}

	public void StopChainProcess()
	{
		StopAllCoroutines();
		ChainProcess = null;
		ChainCardList.Clear();
		isMotion = false;
	}

	/// <summary>Runs the chain's time bar down.</summary>
	public void MoveTimeBar()
	{
		BarBase.SetActive(true);
		BarBase.transform.localScale = Vector3.one;
		BarBase.transform.DOScaleX(0f, BarTime);
	}

	/// <summary>The computer player passes: the chain resolves.</summary>
	public void AIAraneTurnEnd()
	{
		StartChain();
	}

	public void ShowHitEffect(Transform target)
	{
		SoundManager.Inst.PlayEff("Hit");
		target.DOShakePosition(0.3f, 0.2f, 30, 90f, false);
	}

	/// <summary>The unit facing this one: a guard of the facing column, else its front unit, else its back one; or null.</summary>
	public UnitCard GetOppositeUnit(UnitCard unit)
	{
		if (!FieldManager.Inst.SearchUnitFields(unit, FieldManager.FieldPosition.OppositeLineUnit))
			return null;
		return FieldManager.Inst.ResultUnits.Find(u => u.ThisAbility.ContainsKey(AbilityType.Guard)) ?? FieldManager.Inst.ResultUnits[0];
	}

	/// <summary>Waits for the card the other player returns to the board (sent as a field drop).</summary>
	public IEnumerator WaitForShardReturn()
	{
		float end = Time.time + 3f;
		while (GM.Inst.RefReceiveQueue.Count == 0 && Time.time < end)
			yield return null;
	}
}
