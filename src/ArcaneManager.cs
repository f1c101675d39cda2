using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The spell chain: spells cast in the magic phase stack up and resolve from the top.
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
	public bool isMotion;
	public bool CurArcaneTurn;
	public bool IsArcanePhase;
	public bool IsPhaseChange;

	void Awake()
	{
		Inst = this;
	}

	public static IEnumerator CoroutineLoop<T>(T[] array, Func<T, bool> check, Func<T, IEnumerator> process)
	{
		throw new NotImplementedException();
	}

	public void SetTarget(bool user, MagicCard magic) { throw new NotImplementedException(); }
	public IEnumerable<UnitCard> SetTarget(bool user, MagicCard magic, TargetPanelData tpData, int[] tPos, Vector3 effectPosition) { throw new NotImplementedException(); }
	public void StartChain() { throw new NotImplementedException(); }
	public void StopChainProcess() { throw new NotImplementedException(); }
	public void MoveTimeBar() { throw new NotImplementedException(); }
	public void AIAraneTurnEnd() { throw new NotImplementedException(); }
	public void ShowHitEffect(Transform target) { throw new NotImplementedException(); }
	public UnitCard GetOppositeUnit(UnitCard unit) { throw new NotImplementedException(); }
	public IEnumerator WaitForShardReturn() { throw new NotImplementedException(); }
}
