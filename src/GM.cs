using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CardTypes;
using DG.Tweening;
using LitJson;
using UnityEngine;

/// <summary>
/// The battle manager: turns and phases, decks and hands, card pools, drops, attacks, damage and
/// the messages to the other player (an online battle's only). GMTutorial scripts a battle on it.
/// </summary>
public class GM : MonoBehaviour
{
	public enum SendCommType
	{
		GraveDrop,
		SimpleChat,
		GiveUp,
		FriendBattleCancel,
		// From here on the other player's moves, played once the battle has begun (Update).
		UnitDrop,
		UseMagic,
		ChainPass,
		PhaseChange,
		TurnEnd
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

	/// <summary>A card dropped on a field, as sent to the other player.</summary>
	public class FieldDropData
	{
		public int sn;
		public int useCost;
		public StatsSet stats;
		public int fieldIndex;
		public bool isReverse;
		public int reverseNum;
		public bool isToken;

		public FieldDropData() { }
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

	/// <summary>The bottom player's hand of unit cards, laid out in a row.</summary>
	public class UnitHand : MonoBehaviour
	{
		public GameObject CardPrefab;
		public List<UnitCard> UnitList = new List<UnitCard>();

		public void AddSnCard(int sn)
		{
			UnitCard card = Inst.TakeCard(Inst.UnitCardPool, CardPrefab);
			card.SetData(DataManager.Inst.GetCardData(sn).ToCopy(), true);
			Inst.ToHand(card, transform);
			UnitList.Add(card);
		}

		/// <summary>Draws from the deck until the hand holds count cards or the deck is empty.</summary>
		public IEnumerator Draw(Queue<int> deck, int count)
		{
			while (UnitList.Count < count && deck.Count > 0)
			{
				AddSnCard(deck.Dequeue());
				Execute();
				yield return new WaitForSeconds(0.2f);
			}
		}

		public void Execute()
		{
			Inst.LayOut(UnitList.ConvertAll(c => (Card)c));
		}
	}

	/// <summary>The bottom player's hand of spell cards.</summary>
	public class MagicHand : MonoBehaviour
	{
		public GameObject CardPrefab;
		public List<MagicCard> MagicList = new List<MagicCard>();

		public void AddSnCard(int sn)
		{
			MagicCard card = Inst.TakeCard(Inst.MagicCardPool, CardPrefab);
			card.SetData(DataManager.Inst.GetCardData(sn).ToCopy(), true);
			Inst.ToHand(card, transform);
			MagicList.Add(card);
		}

		public IEnumerator Draw(Queue<int> deck, int count)
		{
			while (MagicList.Count < count && deck.Count > 0)
			{
				AddSnCard(deck.Dequeue());
				Execute();
				yield return new WaitForSeconds(0.2f);
			}
		}

		public void Execute()
		{
			Inst.LayOut(MagicList.ConvertAll(c => (Card)c));
		}

		/// <summary>Lights the spells the bottom player can pay for.</summary>
		public void HandHighlight()
		{
			foreach (MagicCard card in MagicList)
				card.SetHighlight(UIUserInfo.Inst.CostCheck(true, card.CurCost) && Inst.BottomArcaneGrave.CostCheck(card.ThisData), true);
		}

		public void HandOffHighlight()
		{
			foreach (MagicCard card in MagicList)
				card.SetHighlight(false, true);
		}
	}

	/// <summary>The target markers a spell can be dropped on (its children), shown while they may be chosen.</summary>
	public class TargetControl : MonoBehaviour
	{
		TargetPanel[] Panels { get { return GetComponentsInChildren<TargetPanel>(true); } }

		public TargetPanel GetTargetPanel(TargetPanelData data)
		{
			return System.Array.Find(Panels, p => p.TPData.TargetType == data.TargetType && p.TPData.Sector == data.Sector && p.TPData.Index == data.Index);
		}

		/// <summary>
		/// Shows the markers of the spell's target kind on its sector (Bottom: the caster's side,
		/// Top: the other) and, for a single unit, only over units of the asked range and race it may target.
		/// </summary>
		public void OnTargetHighlight(Target target)
		{
			foreach (TargetPanel panel in Panels)
			{
				// The chain is a target only while it holds a spell to answer.
				bool show = panel.TPData.TargetType == target.type
					&& (target.type != TargetType.Chain || ArcaneManager.Inst.ChainCardList.Count > 0)
					&& (target.sector == SectorType.All || panel.TPData.Sector == SectorType.All || panel.TPData.Sector == target.sector);
				if (show && target.type == TargetType.Single)
				{
					UnitCard unit = FieldManager.Inst.GetUseField(panel.TPData.Sector == SectorType.Bottom)[panel.thisPositions[0]].CurUnitCard;
					show = FieldManager.Inst.MagicTargetCheck(unit, true)
						&& (target.rangetype == RangeType.None || unit.CurRange == target.rangetype)
						&& (target.race == RaceType.None || unit.ThisData.race == target.race);
				}
				panel.gameObject.SetActive(show);
			}
		}

		public void OffTargetHighlight()
		{
			foreach (TargetPanel panel in Panels)
				panel.gameObject.SetActive(false);
		}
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
	// Where the top player's cards come from.
	public Transform TopPos;
	public GameObject TopField;
	public GameObject UnitPrefab;
	public GameObject MagicPrefab;
	public GameObject BlackCircleSprite;
	public tk2dSprite BlackSprite;
	public Collider BlackSpriteCollider;
	// The depth units stand at on the board.
	public float FieldArea;
	public int PlayerHp;
	// The cost a turn starts with, before its side's growth (Bottom/TopAddCostValue).
	public int TurnCost = 10;
	public float HandSpacing = 1.5f;
	// Cards a hand is dealt at the start and filled up to at each of the bottom player's turns.
	public int HandCount = 4;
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
	public IController CardCon = new CardController();
	public IController CurController;
	public BattleControlState CurControlState;
	public KindType CurHand = KindType.Unit;
	public Phase CurPhase;
	// true: the bottom player's turn
	public bool CurTurn;
	public RaycastHit hit;
	public Vector3 InfoSavePosition;
	public bool isArcaneActiveTouch;
	public bool isInfoControl;
	public bool isMouseDragCheck;
	public bool IsHandDrag;
	public bool IsCurDmgTargetDead;
	public bool IsCurHitPlay;
	bool isEndThread;
	bool isPlayingMove;
	// Online: seconds between two checks that the other player is still in the field.
	public float PartnerCheckTime = 5f;
	float nextPartnerCheck;
	bool isPartnerChecking;
	SOUWebService partnerService;

	public void Awake()
	{
		Inst = this;
	}

	/// <summary>
	/// The battle opens with the mulligan of the player's selected deck (a legal one): the cards
	/// kept and swapped are dealt, and the first turn begins with its cost (online the field tells
	/// who moves first).
	/// </summary>
	IEnumerator Start()
	{
		DeckData deck = SOUWebService.Inst.MyData.SelectDeckData;
		if (deck == null || !deck.IsVaildata())
			yield break;
		CardSelector selector = CardSelector.Inst;
		yield return StartCoroutine(selector.SelectorPlay(CardSelector.Mode.Mulligan, Shuffle(deck.Units), Shuffle(deck.Magics)));
		BottomUnitDeck = new Queue<int>(selector.ResultUnitDeck);
		BottomMagicDeck = new Queue<int>(selector.ResultMagicDeck);
		UIUserInfo.Inst.BottomInfo.SetUser(BotName, 0, PlayerHp, BottomMagicDeck.Count);
		UIUserInfo.Inst.TopInfo.SetUser(TopName, 0, PlayerHp, deck.Magics.Count);
		CurTurn = !StaticManager.IsOnlineBattle || SOUWebService.Inst.MyData.MyTurn;
		ArcaneManager.Inst.CurArcaneTurn = CurTurn;
		SetPhase(Phase.Field);
		UIUserInfo.Inst.SetCost(CurTurn, GetCostValue());
		BottomArcaneGrave.SetArcaneStack();
		yield return StartCoroutine(UnitHandController.Draw(BottomUnitDeck, HandCount));
		yield return StartCoroutine(MagicHandController.Draw(BottomMagicDeck, HandCount));
		SwitchingController(BattleControlState.Card);
		StartCoroutine(ControllerProcess());
	}

	static int[] Shuffle(List<ShardData> cards)
	{
		return cards.Select(c => c.Sn).OrderBy(sn => Random.value).ToArray();
	}

	/// <summary>Takes the other player's commands as they come, its moves one after another once the battle
	/// has begun; online it asks the server for them and now and then whether the other player is still there,
	/// one request at a time.</summary>
	void Update()
	{
		if (StaticManager.IsOnlineBattle && !isEndThread && !isPartnerChecking && !SOUWebService.Inst.IsCommReceiving)
		{
			if (Time.time < nextPartnerCheck)
				SOUWebService.Inst.GetBattleCommendDataAsync();
			else
				CheckPartner();
		}
		while (!isEndThread && !isPlayingMove && RefReceiveQueue.Count > 0
			&& (CurController != null || RefReceiveQueue.Peek().Type < SendCommType.UnitDrop))
		{
			CommandValueData data = RefReceiveQueue.Dequeue();
			switch (data.Type)
			{
				case SendCommType.GiveUp:
				case SendCommType.FriendBattleCancel:
					StartCoroutine(OnGiveUp(data));
					break;
				case SendCommType.SimpleChat:
					SimpleChat.Inst.RecieveChat(data.Value);
					break;
				case SendCommType.GraveDrop:
					TopArcaneGrave.ThrowMagicCard(DataManager.Inst.GetCardData(data.Value));
					break;
				default:
					StartCoroutine(PlayMove(data));
					break;
			}
		}
	}

	/// <summary>
	/// Plays a move of the other player as the top player's: a unit dropped, a spell cast into the
	/// chain (which this player may answer until the time bar runs out), the chain let pass, the
	/// phase moved on, the turn ended.
	/// </summary>
	IEnumerator PlayMove(CommandValueData data)
	{
		isPlayingMove = true;
		switch (data.Type)
		{
			case SendCommType.UnitDrop:
				yield return StartCoroutine(TutoTopFieldDrop(JsonMapper.ToObject<FieldDropData>(data.Value)));
				break;
			case SendCommType.UseMagic:
				UseMagicData use = JsonMapper.ToObject<UseMagicData>(data.Value);
				// The caster's side is the other one here.
				if (use.TPData.Sector != SectorType.All)
					use.TPData.Sector = use.TPData.Sector == SectorType.Bottom ? SectorType.Top : SectorType.Bottom;
				TargetPanel panel = Targeting.GetTargetPanel(use.TPData);
				yield return StartCoroutine(TutoTopUseMagic(use, panel == null ? Vector3.zero : panel.ThisTransform.position));
				ArcaneManager.Inst.MoveTimeBar();
				StartCoroutine(ChainTimeOut());
				break;
			case SendCommType.ChainPass:
				ArcaneManager.Inst.StartChain();
				break;
			case SendCommType.PhaseChange:
				SetPhase(Phase.Magic);
				break;
			case SendCommType.TurnEnd:
				yield return StartCoroutine(TurnProcess());
				break;
		}
		isPlayingMove = false;
	}

	/// <summary>The other player's spell waits for an answer while the time bar runs; then it passes.</summary>
	IEnumerator ChainTimeOut()
	{
		int count = ArcaneManager.Inst.ChainCardList.Count;
		yield return new WaitForSeconds(ArcaneManager.Inst.BarTime);
		if (ArcaneManager.Inst.CurArcaneTurn && ArcaneManager.Inst.ChainCardList.Count == count)
			ChainPass();
	}

	/// <summary>The bottom player lets the other's spell pass: the chain resolves on both games.</summary>
	void ChainPass()
	{
		ArcaneManager.Inst.CurArcaneTurn = false;
		ArcaneManager.Inst.BarBase.SetActive(false);
		SendSOUComm(SendCommType.ChainPass);
		ArcaneManager.Inst.StartChain();
	}

	/// <summary>
	/// Asks whether the other player is still in the field (the web service answers a gone one with
	/// OnGiveUp). Its proxy takes one request at a time, so no command request goes out until the
	/// answer is back.
	/// </summary>
	void CheckPartner()
	{
		nextPartnerCheck = Time.time + PartnerCheckTime;
		isPartnerChecking = true;
		if (partnerService == null)
		{
			partnerService = SOUWebService.Inst;
			partnerService.SOUP.CheckBattleFieldOfPartnerCompleted += OnPartnerChecked;
		}
		partnerService.CheckUserConnectState();
	}

	void OnPartnerChecked(object sender, PlayService.CheckBattleFieldOfPartnerCompletedEventArgs args)
	{
		isPartnerChecking = false;
	}

	void OnDestroy()
	{
		if (partnerService != null)
			partnerService.SOUP.CheckBattleFieldOfPartnerCompleted -= OnPartnerChecked;
	}

	T TakeCard<T>(List<T> pool, GameObject prefab) where T : Card
	{
		if (pool.Count == 0)
			return Instantiate(prefab, BottomDeadCardTransform.position, Quaternion.identity).GetComponent<T>();
		T card = pool[0];
		pool.RemoveAt(0);
		card.cachedGameObject.SetActive(true);
		card.CachedTransform.localScale = Vector3.one;
		card.CachedTransform.rotation = Quaternion.identity;
		return card;
	}

	void ToHand(Card card, Transform hand)
	{
		card.IsHand = true;
		card.CachedTransform.SetParent(hand, true);
		card.thisCollider.enabled = true;
	}

	/// <summary>Lays a hand out in a row, centred, numbering the cards by their place.</summary>
	void LayOut(List<Card> hand)
	{
		for (int i = 0; i < hand.Count; i++)
		{
			hand[i].ThisIndex = i;
			hand[i].CachedTransform.localScale = Vector3.one;
			hand[i].CachedTransform.DOLocalMove(new Vector3((i - (hand.Count - 1) / 2f) * HandSpacing, 0f, 0f), 0.2f);
		}
	}

	/// <summary>Puts the pooled cards away: hidden at their side's dead card pile.</summary>
	public void InitCardPool()
	{
		foreach (Card card in UnitCardPool.ConvertAll(c => (Card)c).Concat(MagicCardPool.ConvertAll(c => (Card)c)))
		{
			if (card == null)
				continue;
			card.CachedTransform.SetParent(null, true);
			card.CachedTransform.position = (card.ThisField ? BottomDeadCardTransform : TopDeadCardTransform).position;
			card.CachedTransform.localScale = Vector3.one;
			card.cachedGameObject.SetActive(false);
		}
	}

	/// <summary>
	/// A unit of the card comes onto the field from its side's dead card pile (the field counts as
	/// taken at once); isSend tells the other player of the drop.
	/// </summary>
	public IEnumerator CreateUnit(CardData data, Field field, bool isSend, bool isToken)
	{
		UnitCard unit = TakeCard(UnitCardPool, UnitPrefab);
		unit.SetData(data, field.ThisUser);
		unit.IsToken = isToken;
		field.CurUnitCard = unit;
		Vector3 from = (field.ThisUser ? BottomDeadCardTransform : TopDeadCardTransform).position;
		PositionTo(unit.CachedTransform, new Vector3(from.x, from.y, FieldArea));
		unit.CachedTransform.DOMove(new Vector3(field.thisTransform.position.x, field.thisTransform.position.y, FieldArea), 0.3f);
		yield return new WaitForSeconds(0.4f);
		unit.Drop(FieldTransform, field);
		unit.SetBattleActive(false);
		if (isSend)
			SendFieldDropData(new FieldDropData(data.sn, -1, unit.BasicStats, field.ThisIndex, false, data.skinid, isToken));
	}

	/// <summary>
	/// The target takes dmg (more with DamageIncrease, less with DamageReduction), shown as a
	/// number; at 0 health it is dead (isDead) before its hit triggers run. It leaves the board
	/// at the next death check.
	/// </summary>
	public IEnumerator DmgAndText(int dmg, UnitCard target, UnitCard attacker, MagicCard magic, bool isMotion = true)
	{
		if (target == null)
			yield break;
		Ability ability;
		if (target.ThisAbility.TryGetValue(AbilityType.DamageIncrease, out ability))
			dmg += ability.Amount;
		if (target.ThisAbility.TryGetValue(AbilityType.DamageReduction, out ability))
			dmg -= ability.Amount;
		dmg = Mathf.Max(0, dmg);
		target.BasicStats.CurHp -= dmg;
		target.SetStatsColor();
		if (isMotion)
			EffectManager.Inst.CreateHitEffect(target.CachedTransform.position, dmg);
		IsCurDmgTargetDead = target.BasicStats.CurHp <= 0;
		if (IsCurDmgTargetDead)
			target.isDead = true;
		IsCurHitPlay = true;
		yield return StartCoroutine(target.Trigger.Play(target, UnitTrigger.UnitTriggerData.TriggerType.Hit));
		IsCurHitPlay = false;
		if (isMotion)
			yield return new WaitForSeconds(0.3f);
	}

	/// <summary>Every unit of either side that is dead or out of health dies.</summary>
	public IEnumerator DeathCheckByAllField()
	{
		foreach (Field field in FieldManager.Inst.BottomUnitField.Concat(FieldManager.Inst.TopUnitField))
		{
			UnitCard unit = field.CurUnitCard;
			if (unit != null && (unit.isDead || unit.BasicStats.CurHp <= 0))
				yield return StartCoroutine(unit.Death());
		}
	}

	/// <summary>
	/// The attacker hits the target (a melee target hits back), or the other player straight when
	/// no unit faces it; a unit that attacks twice does so again.
	/// </summary>
	public IEnumerator AttackProcess(UnitCard attacker, UnitCard target, int attackIndex, int targetIndex)
	{
		int times = attacker.ThisAbility.ContainsKey(AbilityType.DoubleAttack) ? 2 : 1;
		for (int i = 0; i < times && !attacker.isDead; i++)
		{
			if (target == null || target.isDead)
			{
				EffectManager.Inst.ShowUnitEffect(attacker, (attacker.ThisField ? EffectStorage.Inst.TopMagicStart : EffectStorage.Inst.BottomMagicStart).position);
				UIUserInfo.Inst.DirectHit(!attacker.ThisField, attacker.BasicStats.CurAtk);
				yield return new WaitForSeconds(0.5f);
				continue;
			}
			if (attacker.CurRange == RangeType.Long)
				yield return new WaitForSeconds(EffectStorage.Inst.ShowLongAttack(attacker, target, attacker.BasicStats.CurAtk));
			else
			{
				Vector3 home = attacker.CachedTransform.position;
				attacker.CachedTransform.DOMove(Vector3.Lerp(home, target.CachedTransform.position, 0.7f), 0.2f);
				yield return new WaitForSeconds(0.2f);
				EffectManager.Inst.ShowUnitEffect(attacker, target);
				attacker.CachedTransform.DOMove(home, 0.2f);
			}
			int counter = target.BasicStats.CurAtk;
			yield return StartCoroutine(DmgAndText(attacker.BasicStats.CurAtk, target, attacker, null));
			if (attacker.CurRange == RangeType.Short)
				yield return StartCoroutine(DmgAndText(counter, attacker, target, null));
		}
		yield return StartCoroutine(DeathCheckByAllField());
	}

	/// <summary>
	/// The battle of the side whose turn it is: battle triggers run, then each of its units that
	/// may attack hits the unit facing it, front row first.
	/// </summary>
	public IEnumerator BattleProcess()
	{
		CurPhase = Phase.Attack;
		AttackField = FieldManager.Inst.GetUseField(CurTurn);
		DefanseField = FieldManager.Inst.GetUseField(!CurTurn);
		foreach (Field field in AttackField.Concat(DefanseField))
			if (field.CurUnitCard != null)
				yield return StartCoroutine(field.CurUnitCard.Trigger.Play(field.CurUnitCard, UnitTrigger.UnitTriggerData.TriggerType.BeginBattle));
		for (int i = 0; i < AttackField.Length; i++)
		{
			UnitCard unit = AttackField[i].CurUnitCard;
			if (unit == null || unit.isDead || !unit.IsBattleActive || unit.IsStun)
				continue;
			UnitCard target = ArcaneManager.Inst.GetOppositeUnit(unit);
			yield return StartCoroutine(AttackProcess(unit, target, i, target == null ? -1 : target.ThisIndex));
		}
		CurPhase = Phase.End;
	}

	/// <summary>The other player gave up or left: this side wins; a cancelled friend battle only closes the field.</summary>
	public IEnumerator OnGiveUp(CommandValueData data)
	{
		yield return null;
		ResultPopup result = FindObjectOfType<ResultPopup>();
		if (result != null)
			result.OnResult(data.Type == SendCommType.FriendBattleCancel ? 2 : 1);
	}

	/// <summary>Keeps the bottom player's cost growth (a battle's saved state).</summary>
	public void SaveManaUpdate()
	{
		PlayerPrefs.SetInt("BattleAddCost", BottomAddCostValue);
	}

	public void PositionTo(Transform target, Vector3 position)
	{
		target.position = position;
	}

	/// <summary>What setting a card face down costs now: half its cost; the rest is paid when it is used.</summary>
	public int GetReversCost(int cost)
	{
		return cost / 2;
	}

	/// <summary>The cost the side whose turn it is starts its turn with.</summary>
	public int GetCostValue()
	{
		return Mathf.Max(0, TurnCost + (CurTurn ? BottomAddCostValue : TopAddCostValue));
	}

	/// <summary>The bottom grave's elements cover the picked spell (a set one paid them when set).</summary>
	public bool CheckElement()
	{
		return SelectCard.Magic.isReverse || BottomArcaneGrave.CostCheck(SelectCard.Magic.ThisData);
	}

	/// <summary>Casts a ray from the screen point into the board; the nearest collider is in hit.</summary>
	public bool CheckRaycast(Vector3 position)
	{
		return Physics.Raycast(Camera.main.ScreenPointToRay(position), out hit);
	}

	public void SendFieldDropData(FieldDropData data)
	{
		SendSOUComm(SendCommType.UnitDrop, JsonMapper.ToJson(data), (int)(data.isReverse ? SecondCondition.HideUse : SecondCondition.UnitPlace), data.fieldIndex, data.sn);
	}

	/// <summary>Sends the command to the other player of an online battle; offline there is no one to tell.</summary>
	public bool SendSOUComm(SendCommType type, string value = "", int actType = 0, int actTarget = 0, int actProperty = 0)
	{
		if (!StaticManager.IsOnlineBattle)
			return true;
		return SOUWebService.Inst.SendBattleCommend(actType, actTarget, actProperty, JsonMapper.ToJson(new CommandValueData(type, value)));
	}

	/// <summary>Sends go out at once (the web service's call returns when sent).</summary>
	public bool IsSendWait()
	{
		return false;
	}

	public void SetHandDrag(bool value)
	{
		IsHandDrag = value;
	}

	public void SwitchingController(BattleControlState state)
	{
		CurControlState = state;
		CurController = state == BattleControlState.Card ? CardCon : null;
	}

	/// <summary>Hands the pointer to the current controller while the battle runs: the press, the drag, the release.</summary>
	protected IEnumerator ControllerProcess()
	{
		while (true)
		{
			if (CurController != null)
			{
				if (Input.GetMouseButtonDown(0))
				{
					CurController.Begin(Input.mousePosition);
					isMouseDragCheck = true;
				}
				else if (Input.GetMouseButtonUp(0))
				{
					CurController.Ended(Input.mousePosition);
					isMouseDragCheck = false;
				}
				else if (isMouseDragCheck)
					CurController.Stay(Input.mousePosition);
			}
			yield return null;
		}
	}

	/// <summary>
	/// The bottom player's touches on the board: a grave held shows its last spells; a card of the
	/// hand follows the finger and, let go, lands on the field it may take (a unit it can pay for),
	/// is cast on the target it is let go on (a spell it can pay for) or goes back to the hand.
	/// </summary>
	class CardController : IController
	{
		public void Begin(Vector3 position) { Inst.CardBegin(position); }
		public void Stay(Vector3 position) { Inst.CardStay(position); }
		public void Ended(Vector3 position) { Inst.CardEnded(position); }
	}

	void CardBegin(Vector3 position)
	{
		if (CurPhase == Phase.VisionSkip || !CheckRaycast(position))
			return;
		ArcaneGrave grave = hit.collider.GetComponent<ArcaneGrave>();
		Card card = hit.collider.GetComponent<Card>();
		if (grave != null)
			grave.OpenLastCard();
		else if (card is UnitCard && card.IsHand)
		{
			SelectCard.SetUnit((UnitCard)card);
			OnFieldHighlight(true, KindType.Unit);
		}
		else if (card is MagicCard && card.IsHand)
		{
			SelectCard.SetMagic((MagicCard)card);
			if (UIUserInfo.Inst.CostCheck(true, SelectCard.Magic.GetUseCost()) && CheckElement())
				Targeting.OnTargetHighlight(new Target(SelectCard.Magic.ThisData.targetValues));
		}
		if (SelectCard.CurCard == null)
			return;
		SelectCard.CurCard.thisCollider.enabled = false;
		SelectCard.CurCard.SetThisSp(false);
	}

	void CardStay(Vector3 position)
	{
		if (SelectCard.CurCard == null)
			return;
		SelectCard.CurMovePosition = position;
		Vector3 world = Camera.main.ScreenToWorldPoint(position);
		SelectCard.CurCard.CachedTransform.position = new Vector3(world.x, world.y, 0f);
	}

	void CardEnded(Vector3 position)
	{
		if (CurPhase == Phase.VisionSkip)
		{
			VisionSkipSelect(position);
			return;
		}
		BottomArcaneGrave.CloseLastCard();
		TopArcaneGrave.CloseLastCard();
		OnFieldHighlight(false, KindType.None);
		bool hitBoard = CheckRaycast(position);
		Field field = hitBoard && CurTurn && CurPhase == Phase.Field ? hit.collider.GetComponent<Field>() : null;
		TargetPanel target = hitBoard && ArcaneManager.Inst.CurArcaneTurn ? hit.collider.GetComponent<TargetPanel>() : null;
		if (SelectCard.isUnit() && field != null && field.UnitDropCheck(KindType.Unit)
			&& UIUserInfo.Inst.CostCheck(true, SelectCard.Unit.CurCost) && BottomArcaneGrave.CostCheck(SelectCard.Unit.ThisData))
			UnitDropProcess(field);
		else if (SelectCard.isUnit())
			DropFail();
		else if (SelectCard.isMagic() && target != null && UIUserInfo.Inst.CostCheck(true, SelectCard.Magic.GetUseCost()) && CheckElement())
		{
			TargetProcess(target);
			// Offline the computer player does not answer: the chain resolves.
			if (!StaticManager.IsOnlineBattle)
				ArcaneManager.Inst.AIAraneTurnEnd();
		}
		else if (SelectCard.isMagic())
			ArcaneDropFail();
	}

	/// <summary>The picked unit is paid for, leaves the hand and stands on the field (the other player is told).</summary>
	void UnitDropProcess(Field field)
	{
		UnitCard unit = SelectCard.Unit;
		UIUserInfo.Inst.UseCost(true, unit.CurCost);
		BottomArcaneGrave.UseElementCost(unit.ThisData);
		UnitHandController.UnitList.Remove(unit);
		PositionTo(unit.CachedTransform, new Vector3(field.thisTransform.position.x, field.thisTransform.position.y, FieldArea));
		unit.Drop(FieldTransform, field);
		unit.SetBattleActive(false);
		SendFieldDropData(new FieldDropData(unit.ThisData.sn, unit.CurCost, unit.BasicStats, field.ThisIndex));
		RefreshFieldSkill();
		SelectCard.Reset();
		UnitHandController.Execute();
	}

	/// <summary>The turn passes (CurTurn is the new one): turn-end triggers run, poison hurts and buffs count down on every unit.</summary>
	public void PlayTurnEffect()
	{
		StartCoroutine(TurnEnd());
	}

	IEnumerator TurnEnd()
	{
		foreach (Field field in FieldManager.Inst.BottomUnitField.Concat(FieldManager.Inst.TopUnitField))
		{
			UnitCard unit = field.CurUnitCard;
			if (unit == null)
				continue;
			yield return StartCoroutine(unit.Trigger.Play(unit, UnitTrigger.UnitTriggerData.TriggerType.TurnEnd));
			Ability poison;
			if (unit.ThisAbility.TryGetValue(AbilityType.Poison, out poison))
				yield return StartCoroutine(DmgAndText(poison.Value, unit, null, null));
			unit.UpdateBuff(true);
		}
		yield return StartCoroutine(DeathCheckByAllField());
	}

	/// <summary>Binds between the cards on the board and in hand are checked again.</summary>
	public void RefreshFieldSkill()
	{
		FieldManager.Inst.RefrashCheckBind(true);
		FieldManager.Inst.RefrashCheckBind(false);
	}

	/// <summary>Lights the bottom fields the card kind may be dropped on (the other side hidden meanwhile), or puts the lights out.</summary>
	public void OnFieldHighlight(bool value, KindType kind)
	{
		TopField.SetActive(!value);
		foreach (Field field in FieldManager.Inst.BottomUnitField.Concat(FieldManager.Inst.BottomMagicField))
			field.SetHighlight(value && (field.UnitDropCheck(kind) || field.MagicDropCheck(kind)));
	}

	/// <summary>Shows the other hand (units or spells).</summary>
	public void BtnHandChange()
	{
		CurHand = CurHand == KindType.Unit ? KindType.Magic : KindType.Unit;
		UnitHandController.gameObject.SetActive(CurHand == KindType.Unit);
		MagicHandController.gameObject.SetActive(CurHand == KindType.Magic);
	}

	/// <summary>A unit dropped where it may not go returns to the hand.</summary>
	public void DropFail()
	{
		if (SelectCard.Unit != null)
			SelectCard.Unit.SetThisSp(true);
		UIUserInfo.Inst.SetCost(true, UIUserInfo.Inst.BottomInfo.CurCost);
		InfoCard.Inst.DisableInfo();
		SelectCard.Reset();
	}

	/// <summary>A spell dropped where it may not go returns to the hand (or its field).</summary>
	public void ArcaneDropFail()
	{
		Targeting.OffTargetHighlight();
		if (SelectCard.Magic != null)
			SelectCard.Magic.SetThisSp(true);
		UIUserInfo.Inst.SetCost(true, UIUserInfo.Inst.BottomInfo.CurCost);
		InfoCard.Inst.DisableInfo();
		SelectCard.Reset();
	}

	/// <summary>
	/// The bottom player casts the picked spell on the marker: it is paid (a set card its rest),
	/// leaves the hand or its field, and joins the chain with the marker's units as targets.
	/// </summary>
	public void TargetProcess(TargetPanel target)
	{
		Targeting.OffTargetHighlight();
		MagicCard magic = SelectCard.Magic;
		UIUserInfo.Inst.UseCost(true, magic.GetUseCost());
		if (magic.isReverse)
			FieldManager.Inst.BottomMagicField[magic.ThisIndex].CurMagicCard = null;
		else
		{
			BottomArcaneGrave.UseElementCost(magic.ThisData);
			MagicHandController.MagicList.Remove(magic);
		}
		UseMagicData use = new UseMagicData(magic.ThisData.sn, magic.GetUseCost(), target.TPData, target.thisPositions);
		use.isReverse = magic.isReverse;
		use.reverseNum = magic.ThisIndex;
		use.isDisturb = target.TPData.TargetType == TargetType.Chain;
		if (use.isDisturb)
			ArcaneManager.Inst.SetTarget(true, magic);
		else
			ArcaneManager.Inst.SetTarget(true, magic, target.TPData, target.thisPositions, target.ThisTransform.position);
		SendSOUComm(SendCommType.UseMagic, JsonMapper.ToJson(use));
		magic.Use();
		magic.SetHighlight(false, false);
		if (CurTurn)
			SetPhase(Phase.Magic);
		SelectCard.Reset();
	}

	/// <summary>
	/// The bottom player's vision skip at the start of a turn: a spell of the hand may be thrown
	/// into the grave (a tap picks it, another tap on it puts it back) before the units' phase.
	/// </summary>
	void OpenVisionSkip()
	{
		CurPhase = Phase.VisionSkip;
		if (CurHand == KindType.Unit)
			BtnHandChange();
		VisionSkipPanel.Show(true);
		TurnButton.ThisCollider.enabled = false;
	}

	void VisionSkipSelect(Vector3 position)
	{
		MagicCard magic = CheckRaycast(position) ? hit.collider.GetComponent<MagicCard>() : null;
		if (magic == null || !magic.IsHand)
			return;
		VisionSkipPanel.Select(magic.ThisIndex);
		if (VisionSkipPanel.SelectedIndex == -1)
			SelectCard.ResetByNotExcute();
		else
			SelectCard.SetMagic(magic);
	}

	/// <summary>The bottom player throws the chosen spell of the hand into the grave (vision skip); with none chosen it passes.</summary>
	public void VisionSkipButton()
	{
		if (VisionSkipPanel.SelectedIndex != -1)
		{
			if (!SendSOUComm(SendCommType.GraveDrop, SelectCard.Magic.ThisData.sn.ToString(), 9, 0, 0))
				return;
			MagicCard magic = SelectCard.Magic;
			MagicHandController.MagicList.Remove(magic);
			EffectStorage.Inst.ShowDeathEffect(magic.CachedTransform.position, false);
			InfoCard.Inst.DisableInfo();
			BottomArcaneGrave.ThrowMagicCard(magic.ThisData);
			magic.CachedTransform.SetParent(null, true);
			magic.CachedTransform.position = BottomDeadCardTransform.position;
			MagicCardPool.Add(magic);
			MagicHandController.Execute();
		}
		VisionSkipPanel.Disable();
		SelectCard.ResetByNotExcute();
		TurnButton.ThisCollider.enabled = true;
		SetPhase(Phase.Field);
	}

	/// <summary>The phase of the side whose turn it is, shown on the turn button (lit on the bottom player's turn).</summary>
	protected void SetPhase(Phase phase)
	{
		CurPhase = phase;
		TurnButton.SetState(phase == Phase.Field ? global::TurnButton.State.Unit
			: phase == Phase.Magic ? global::TurnButton.State.Magic : global::TurnButton.State.Battle, CurTurn);
	}

	/// <summary>
	/// A tap on the turn button moves the bottom player's phase on: units, spells, then the battle,
	/// after which the turn passes (the other player is told). Online, while the other's spell
	/// waits for an answer, it lets the spell pass.
	/// </summary>
	public void OnTurnButton()
	{
		if (CurController == null)
			return;
		if (StaticManager.IsOnlineBattle && ArcaneManager.Inst.IsArcanePhase && ArcaneManager.Inst.CurArcaneTurn)
			ChainPass();
		else if (!CurTurn || ArcaneManager.Inst.IsArcanePhase)
			return;
		else if (CurPhase == Phase.Field && SendSOUComm(SendCommType.PhaseChange))
			SetPhase(Phase.Magic);
		else if (CurPhase == Phase.Magic && SendSOUComm(SendCommType.TurnEnd))
			StartCoroutine(TurnProcess());
	}

	/// <summary>
	/// The side whose turn it is battles, then the turn passes: turn-end effects run, the other
	/// side's units may battle, its cost is filled, and the bottom player draws and has its vision
	/// skip. A side whose spell deck is empty at its turn loses.
	/// </summary>
	protected IEnumerator TurnProcess()
	{
		SetPhase(Phase.Attack);
		yield return StartCoroutine(BattleProcess());
		CurTurn = !CurTurn;
		ArcaneManager.Inst.CurArcaneTurn = CurTurn;
		yield return StartCoroutine(TurnEnd());
		if (CurTurn ? BottomMagicDeck.Count == 0 : UIUserInfo.Inst.TopInfo.MagicCount == 0)
		{
			FindObjectOfType<ResultPopup>().OnResult(CurTurn ? 0 : 1);
			yield break;
		}
		foreach (Field field in FieldManager.Inst.GetUseField(CurTurn))
			if (field.CurUnitCard != null)
				field.CurUnitCard.SetBattleActive(true);
		UIUserInfo.Inst.SetCost(CurTurn, GetCostValue());
		(CurTurn ? BottomArcaneGrave : TopArcaneGrave).SetArcaneStack();
		SetPhase(Phase.Field);
		if (!CurTurn)
		{
			StartCoroutine(TopTurn());
			yield break;
		}
		yield return StartCoroutine(UnitHandController.Draw(BottomUnitDeck, HandCount));
		yield return StartCoroutine(MagicHandController.Draw(BottomMagicDeck, HandCount));
		OpenVisionSkip();
	}

	/// <summary>
	/// This places a card for the opponent. If the target slot is already taken, it returns without
	/// doing anything. Cost is taken from the top side before the move animation starts.
	/// </summary>
	public IEnumerator TutoTopFieldDrop( FieldDropData fdd )
	{
		if( !fdd.isReverse ) {
			if( FieldManager.Inst.TopUnitField[fdd.fieldIndex].CurUnitCard != null ) {
				yield break;
			}

			var card = Instantiate( UnitPrefab , TopPos.position , Quaternion.identity );
			UnitCard unit = card.GetComponent<UnitCard>();

			unit.SetData( DataManager.Inst.GetCardData( fdd.sn ).ToCopy() , false );
			unit.ThisData.cost = fdd.useCost;
			unit.CardCover.SetActive( true );

			unit.BasicStats = fdd.stats;
			unit.SetStatsColor();

			UIUserInfo.Inst.UseCost( false , unit.ThisData.cost );
			TopArcaneGrave.UseElementCost( unit.ThisData );

			Vector3 pos = FieldManager.Inst.TopUnitField[fdd.fieldIndex].thisTransform.position;
			pos.z = FieldArea;

			unit.CachedTransform.DOMove( pos , 0.3f );
			yield return new WaitForSeconds( 0.3f );
			unit.Drop( FieldTransform , FieldManager.Inst.TopUnitField[fdd.fieldIndex] );
			FieldManager.Inst.TopUnitField[fdd.fieldIndex].CurUnitCard = unit;
			unit.ThisIndex = fdd.fieldIndex;
			unit.SetBattleActive( false );

			RefreshFieldSkill();
		}
		else {
			if( FieldManager.Inst.TopMagicField[fdd.fieldIndex].CurMagicCard != null ) {
				yield break;
			}

			var card = Instantiate( MagicPrefab , TopPos.position , Quaternion.identity );
			MagicCard magic = card.GetComponent<MagicCard>();

			magic.ThisData = DataManager.Inst.GetCardData( fdd.sn ).ToCopy();
			magic.ThisData.cost = fdd.useCost;

			UIUserInfo.Inst.UseCost( false , GetReversCost( magic.ThisData.cost ) );
			TopArcaneGrave.UseReverseElementCost( magic.ThisData );

			Vector3 pos = FieldManager.Inst.TopMagicField[fdd.fieldIndex].thisTransform.position;
			pos.z = FieldArea;

			magic.CachedTransform.DOMove( pos , 0.3f );
			magic.CachedTransform.DORotate( FieldManager.Inst.TopMagicField[fdd.fieldIndex].thisTransform.rotation.eulerAngles , 0.3f );
			yield return new WaitForSeconds( 0.3f );
			magic.MagicDrop( FieldTransform , FieldManager.Inst.TopMagicField[fdd.fieldIndex] );
			FieldManager.Inst.TopMagicField[fdd.fieldIndex].CurMagicCard = magic;
			magic.ThisIndex = fdd.fieldIndex;
			magic.isReverse = true;
		}
	}

	List<UnitCard> TutoTopMagicTargets = new List<UnitCard>();

	/// <summary>
	/// This casts a spell for the opponent, either from a new card or from a face-down card in
	/// TopMagicField[reverseNum]. The card flies to a random target, or to the origin when there
	/// are no targets.
	/// </summary>
	public IEnumerator TutoTopUseMagic( UseMagicData uvd , Vector3 effectPosition )
	{
		SelectCard.Reset();
		InfoCard.Inst.DisableInfo();

		MagicCard magic = null;

		if( !uvd.isReverse ) {
			GameObject card = Instantiate( MagicPrefab , TopPos.position , Quaternion.identity );

			magic = card.GetComponent<MagicCard>();
			magic.ThisData = DataManager.Inst.GetCardData( uvd.sn ).ToCopy();

			magic.CardCover.SetActive( true );
			yield return null;
			magic.SetCurCost( uvd.useCost );
			UIUserInfo.Inst.UseCost( false , uvd.useCost );
			TopArcaneGrave.UseElementCost( magic.ThisData );
		}
		else {
			magic = FieldManager.Inst.TopMagicField[uvd.reverseNum].CurMagicCard;
			FieldManager.Inst.TopMagicField[uvd.reverseNum].CurMagicCard = null;
			magic.CurCost = uvd.useCost;

			UIUserInfo.Inst.UseCost( false , GetReversCost( uvd.useCost ) );
			TopArcaneGrave.UseReverseElementCost( magic.ThisData );
		}

		magic.ThisField = false;

		TutoTopMagicTargets.Clear();
		if( !uvd.isDisturb ) {
			TutoTopMagicTargets.AddRange( ArcaneManager.Inst.SetTarget( false , magic , uvd.TPData , uvd.tPos , effectPosition ) );
		}
		else {
			ArcaneManager.Inst.SetTarget( false , magic );
		}

		Vector3 pos = Vector3.zero;
		// With no targets, pos stays at zero and only z is changed.
		if( TutoTopMagicTargets.Count > 0 ) {
			pos = TutoTopMagicTargets[Random.Range( 0 , TutoTopMagicTargets.Count )].CachedTransform.position;
		}
		pos.z = -1f;
		magic.CachedTransform.DOMove( pos , 0.4f );

		magic.SpriteTargeting.cachedGameObject.SetActive( true );

		yield return new WaitForSeconds( 0.5f );
		magic.Use();
	}

	/// <summary>The top side's turn: the other player's commands play it (online); here nothing does.</summary>
	protected virtual IEnumerator TopTurn()
	{
		yield break;
	}

	public void StopBattleProcess()
	{
		StopAllCoroutines();
		SetHandDrag(false);
		SwitchingController(BattleControlState.None);
	}

	/// <summary>Stops taking the other player's commands.</summary>
	public void EndThread()
	{
		isEndThread = true;
		RefReceiveQueue.Clear();
	}
}
