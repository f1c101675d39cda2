using System;
using System.Collections;
using System.Collections.Generic;
using CardTypes;
using UnityEngine;

/// <summary>
/// The battle manager: turns and phases, decks and hands, card pools, drops, damage and the
/// messages to the other player.
/// </summary>
public class GM : MonoBehaviour
{
	public enum SendCommType
	{
		GraveDrop,
		SimpleChat,
		GiveUp,
		FriendBattleCancel
	}

	public enum BattleControlState
	{
		None,
		Card,
		Info
	}

	/// <summary>A command sent to or received from the other player (LitJson).</summary>
	public class CommandValueData
	{
		public SendCommType Type;
		public string Value;

		public CommandValueData() { }
		public CommandValueData(SendCommType type, string value)
		{
			Type = type;
			Value = value;
		}
	}

	/// <summary>A card dropped on a field.</summary>
	public class FieldDropData
	{
		public int sn;
		public int useCost;
		public StatsSet stats;
		public int fieldIndex;
		public bool isReverse;
		public int reverseNum;
		public bool isToken;

		public FieldDropData(int sn, int useCost, StatsSet stats, int fieldIndex)
			: this(sn, useCost, stats, fieldIndex, false, 0, false) { }

		public FieldDropData(int sn, int useCost, StatsSet stats, int fieldIndex, bool isReverse, int reverseNum, bool isToken)
		{
			this.sn = sn;
			this.useCost = useCost;
			this.stats = stats;
			this.fieldIndex = fieldIndex;
			this.isReverse = isReverse;
			this.reverseNum = reverseNum;
			this.isToken = isToken;
		}
	}

	/// <summary>A hand of unit cards.</summary>
	public class UnitHand : MonoBehaviour
	{
		public GameObject CardPrefab;
		public List<UnitCard> UnitList = new List<UnitCard>();

		public void AddSnCard(int sn) { throw new NotImplementedException(); }
		public IEnumerator Draw(Queue<int> deck, int count) { throw new NotImplementedException(); }
		public void Execute() { throw new NotImplementedException(); }
	}

	/// <summary>A hand of spell cards.</summary>
	public class MagicHand : MonoBehaviour
	{
		public GameObject CardPrefab;
		public List<MagicCard> MagicList = new List<MagicCard>();

		public void AddSnCard(int sn) { throw new NotImplementedException(); }
		public IEnumerator Draw(Queue<int> deck, int count) { throw new NotImplementedException(); }
		public void Execute() { throw new NotImplementedException(); }
		public void HandHighlight() { throw new NotImplementedException(); }
		public void HandOffHighlight() { throw new NotImplementedException(); }
	}

	/// <summary>The target markers a spell can be dropped on.</summary>
	public class TargetControl : MonoBehaviour
	{
		public TargetPanel GetTargetPanel(TargetPanelData data) { throw new NotImplementedException(); }
		public void OnTargetHighlight(Target target) { throw new NotImplementedException(); }
		public void OffTargetHighlight() { throw new NotImplementedException(); }
	}

	public static GM Inst;

	public UnitHand UnitHandController;
	public MagicHand MagicHandController;
	public TargetControl Targeting;
	public SelectCardData SelectCard;
	public SwapButton SwapButton;
	public TurnButton TurnButton;
	public VisionSkip VisionSkipPanel;
	public SimpleChat BattleHighlight;
	public ArcaneGrave BottomArcaneGrave;
	public ArcaneGrave TopArcaneGrave;
	public Transform BottomDeadCardTransform;
	public Transform TopDeadCardTransform;
	public Transform FieldTransform;
	public GameObject TopField;
	public GameObject UnitPrefab;
	public GameObject MagicPrefab;
	public GameObject BlackCircleSprite;
	public tk2dSprite BlackSprite;
	public Collider BlackSpriteCollider;
	public float FieldArea;
	public int PlayerHp;
	public string BotName;
	public string TopName;

	public Queue<int> BottomUnitDeck = new Queue<int>();
	public Queue<int> BottomMagicDeck = new Queue<int>();
	public List<UnitCard> UnitCardPool = new List<UnitCard>();
	public List<MagicCard> MagicCardPool = new List<MagicCard>();
	public Queue<CommandValueData> RefReceiveQueue = new Queue<CommandValueData>();
	public int BottomAddCostValue;
	public int TopAddCostValue;

	public Field[] AttackField;
	public Field[] DefanseField;
	public IController CardCon;
	public IController CurController;
	public BattleControlState CurControlState;
	public KindType CurHand;
	public Phase CurPhase;
	public bool CurTurn;
	public RaycastHit hit;
	public Vector3 InfoSavePosition;
	public bool isArcaneActiveTouch;
	public bool isInfoControl;
	public bool isMouseDragCheck;
	public bool IsCurDmgTargetDead;
	public bool IsCurHitPlay;

	public void Awake()
	{
		Inst = this;
	}

	public void InitCardPool() { throw new NotImplementedException(); }
	public IEnumerator CreateUnit(CardData data, Field field, bool thisField, bool isToken) { throw new NotImplementedException(); }
	public IEnumerator DmgAndText(int dmg, UnitCard target, UnitCard attacker, MagicCard magic, bool isMotion = true) { throw new NotImplementedException(); }
	public IEnumerator DeathCheckByAllField() { throw new NotImplementedException(); }
	public IEnumerator AttackProcess(UnitCard attacker, UnitCard target, int attackIndex, int targetIndex) { throw new NotImplementedException(); }
	public IEnumerator BattleProcess() { throw new NotImplementedException(); }
	public IEnumerator OnGiveUp(CommandValueData data) { throw new NotImplementedException(); }
	public void SaveManaUpdate() { throw new NotImplementedException(); }
	public void PositionTo(Transform target, Vector3 position) { throw new NotImplementedException(); }
	public int GetReversCost(int cost) { throw new NotImplementedException(); }
	public int GetCostValue() { throw new NotImplementedException(); }
	public bool CheckElement() { throw new NotImplementedException(); }
	public bool CheckRaycast(Vector3 position) { throw new NotImplementedException(); }
	public void SendFieldDropData(FieldDropData data) { throw new NotImplementedException(); }
	public bool SendSOUComm(SendCommType type, string value = "", int a = 0, int b = 0, int c = 0) { throw new NotImplementedException(); }
	public bool IsSendWait() { throw new NotImplementedException(); }
	public void SetHandDrag(bool value) { throw new NotImplementedException(); }
	public void SwitchingController(BattleControlState state) { throw new NotImplementedException(); }
	public void PlayTurnEffect() { throw new NotImplementedException(); }
	public void RefreshFieldSkill() { throw new NotImplementedException(); }
	public void OnFieldHighlight(bool value, KindType kind) { throw new NotImplementedException(); }
	public void BtnHandChange() { throw new NotImplementedException(); }
	public void DropFail() { throw new NotImplementedException(); }
	public void ArcaneDropFail() { throw new NotImplementedException(); }
	public void TargetProcess(TargetPanel target) { throw new NotImplementedException(); }
	public void VisionSkipButton() { throw new NotImplementedException(); }
	public void StopBattleProcess() { throw new NotImplementedException(); }
	public void EndThread() { throw new NotImplementedException(); }
}
