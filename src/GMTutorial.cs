/*
 * Runs a scripted, stage-by-stage tutorial on top of the GM battle manager. Awake loads the
 * stage's slide prefab, Start runs TutoInit, and TutoInit starts the TutoPlay coroutine chosen by
 * DataManager.Inst.SelectStageString. Each TutoPlay coroutine places cards and advances tutorial
 * pages. It then waits in TouchCheck, DropCheck, UseMagicCheck or VisionSkipCheck until the player
 * does the one asked-for action. Those wait loops set CurTutoState through SwitchingTutoController
 * and feed mouse or touch input to one of three small IController classes, which call back into
 * TutoInst. A successful drop or cast sets the state back to None, and a confirmed discard sets
 * isVisionSkipEnd; either ends the wait. Stages 1 to 3 finish by raising the "Tuto" PlayerPrefs
 * value and loading "EnterTutorial".
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GMTutorial : GM {

    #region [싱글턴]

    /// <summary>
    /// Cached instance used by the nested controller classes, which reach the tutorial only through
    /// TutoInst.
    /// </summary>
    private static GMTutorial _TutoInst;

    public static GMTutorial TutoInst
    {
        get
        {
            // Lazy lookup: the first read searches the scene for an object named exactly
            // "GMTutorial" and caches its GMTutorial component; later reads return the cache.
            if( _TutoInst == null )
            {
                _TutoInst = GameObject.Find( "GMTutorial" ).GetComponent<GMTutorial>();
            }
            return _TutoInst;
        }
    }

    #endregion

    #region [기초적인 튜토리얼 제어용 전역변수]

    /// <summary>
    /// Page sequencer used by stages 1, 2 and 4 through CoNextPage and PageNum.
    /// </summary>
    public TutorialPage TutoPage;
    /// <summary>
    /// Awake assigns it from the instantiated prefab when the stage is "2". Stage 2 toggles its
    /// collider and visibility between steps, and stage 4 sets its OnComplete.
    /// </summary>
    public TutorialSlide Slide;
    /// <summary>
    /// Current tutorial input mode; the DropCheck and UseMagicCheck loops keep running until it
    /// returns to None.
    /// </summary>
    public TutoControllState CurTutoState = TutoControllState.None;

    /// <summary>
    /// Three stateless input handlers, created once and picked by SwitchingTutoController; each
    /// forwards Begin, Stay and Ended to TutoInst.
    /// </summary>
    private IController UnitDropCont = new UnitDropController();
    private IController UseMagicCont = new UseMagicController();
    private IController VisionSkipCont = new TutoVisionSkipController();
    /// <summary>
    /// Handler passed in by UseMagicCheck and VisionSkipCheck; DropCheck uses the base
    /// CurController instead.
    /// </summary>
    public IController TutoCurController;

    /// <summary>
    /// Filled in Awake only for stage "1", from the TutoUnit component of the loaded prefab;
    /// TutoPlay_1 shows and hides it and calls OnNext to step its pages.
    /// </summary>
    [HideInInspector]
    public TutoUnit TutoUnitPanel;
    /// <summary>
    /// Enlarged card preview, hidden in Awake and shown only around the pages that describe a
    /// particular card.
    /// </summary>
    public EditorCard TutoViewCard;
    /// <summary>
    /// Target panel whose data, positions and world position are passed to TutoTopUseMagic when the
    /// opponent casts in stage 2.
    /// </summary>
    public TargetPanel TutoTarget_3;
    /// <summary>
    /// Slide created by TutoPlay_3; each MenualPlay call advances it.
    /// </summary>
    private NewTutoSlide Tuto3Slide;
    /// <summary>
    /// Set by TutoVisionSkipButton once the discard request succeeds; VisionSkipCheck loops until
    /// it is true.
    /// </summary>
    private bool isVisionSkipEnd;
    /// <summary>
    /// Serial number of the one magic card TutoMagicSelect lets the player pick. UseMagicCheck
    /// resets it to 0 when the cast is done, so no card matches until a stage sets it again.
    /// </summary>
    private int PossableCardSn;
    #endregion

    #region [튜토단계바꾸기]

    /// <summary>
    /// Maps a stage string to a slide prefab base name, which Awake prefixes with the language
    /// code. For example, stage "2" loads "{LANGUAGE}_Tuto2Slide" from the "tutorial.unity3d"
    /// bundle. Stages without an entry load nothing here.
    /// </summary>
    Dictionary<string, string> SlideName = new Dictionary<string, string>
    {
          { "1" , "Tuto1Slide"}
        , { "2" ,  "Tuto2Slide"}
    };

    /// <summary>
    /// Prepares the scene before Start: no battle controller, hand dragging off, and the black
    /// cover sprite at full alpha so TutoInit can fade it out.
    /// </summary>
    private void Awake()
    {
        base.Awake();
        CurControlState = BattleControlState.None;
        SetHandDrag( false );
        TopName = "Tutorial";
        BlackSprite.color = Color.white;
        if( SlideName.ContainsKey( DataManager.Inst.SelectStageString ) )
        {
            GameObject go = Instantiate( AssetBundleManager.Inst.GetAsset<GameObject>(
                  "tutorial.unity3d" , string.Format( "{0}_{1}" , StaticManager.LANGUAGE , SlideName[DataManager.Inst.SelectStageString] ) )
                  , Vector3.zero , Quaternion.identity );
            // Stage "1" takes the TutoUnit component and the other mapped stage takes the
            // TutorialSlide component; only one of the two fields is set.
            if( !DataManager.Inst.SelectStageString.Equals( "1" ) ) {
                Slide = go.GetComponent<TutorialSlide>();
            }
            else {
                TutoUnitPanel = go.GetComponent<TutoUnit>();
            }
        }
        TutoViewCard.gameObject.SetActive( false );
    }

    /// <summary>
    /// Sets the handler for the requested mode and records the mode. UnitDrop and UnitFreeDrop
    /// write the base CurController, while UseMagic and VisionSkip write TutoCurController.
    /// MagicDrop changes only the state, and None clears CurController but leaves TutoCurController
    /// as it was. Setting None is what ends the DropCheck and UseMagicCheck loops.
    /// </summary>
    public void SwitchingTutoController( TutoControllState state )
    {
        switch( state )
        {
            case TutoControllState.None:
                CurController = null;
                break;
            case TutoControllState.UnitDrop:
                CurController = UnitDropCont;
                break;
            case TutoControllState.UnitFreeDrop:
                CurController = CardCon;
                break;
            case TutoControllState.MagicDrop:
                break;
            case TutoControllState.UseMagic:
                TutoCurController = UseMagicCont;
                break;
            case TutoControllState.VisionSkip:
                TutoCurController = VisionSkipCont;
                break;
        }
        // Recorded in every case, including MagicDrop, where no handler changes.
        CurTutoState = state;
    }

    #endregion

    #region [튜토 초기화작업과 실행]

    #region [로우타임 초기화 상황]

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine. It waits for TutoInit, which only starts the
    /// stage coroutine, so the stage keeps running after Start returns.
    /// </summary>
    private IEnumerator Start()
    {
        yield return StartCoroutine( TutoInit() );
        yield return new WaitForSeconds( 0.3f );
    }

    /// <summary>
    /// Sets both players' info bars and costs and locks the turn button's collider. It then plays
    /// the intro (black circle, 1.2 s pause, profile motion) and starts the stage script without
    /// waiting for it. Stage "4" starts no coroutine here; it only sets what happens when its slide
    /// completes.
    /// </summary>
    private IEnumerator TutoInit()
    {
        SwitchingController( BattleControlState.None );
        TurnButton.SetState( global::TurnButton.State.Unit , CurTurn );
        TurnButton.ThisCollider.enabled = false;

        UIUserInfo.Inst.BottomInfo.SetUser( BotName , 0 , PlayerHp , BottomMagicDeck.Count );
        UIUserInfo.Inst.TopInfo.SetUser( TopName , 0 , PlayerHp , 18 );
        UIUserInfo.Inst.SetCost( CurTurn , 8 );
        UIUserInfo.Inst.SetCost( !CurTurn , 10 );

        // A duration of 0 makes the cover transparent at once, before the intro motion plays.
        BlackSprite.DOFade( 0f , 0f );
        BlackCircleSprite.SetActive( true );
        yield return new WaitForSeconds( 1.2f );
        yield return StartCoroutine( UIUserInfo.Inst.PlayProfileMotion() );

        BlackSprite.DOFade( 0f , 0.5f );
        // Turning off the cover's collider lets taps reach the board; the stages turn it back on
        // before their closing fade.
        BlackSpriteCollider.enabled = false;

        if( DataManager.Inst.SelectStageString.Equals( "1" ) ) {
            StartCoroutine( TutoPlay_1() );
        }
        else if( DataManager.Inst.SelectStageString.Equals( "2" ) ) {
            StartCoroutine( TutoPlay_2() );
        }
        else if( DataManager.Inst.SelectStageString.Equals( "3" ) ) {
            StartCoroutine( TutoPlay_3() );
        }
        else if( DataManager.Inst.SelectStageString.Equals( "4" ) ) {
            // When the final slide ends, the game loads the "Single" scene with episode SOU_EP0
            // and node value 8.
            Slide.OnComplete = () => 
            {
                DataManager.Inst.SelectEpisodeType = CardTypes.EpisodeType.SOU_EP0;
                DataManager.Inst.CurrentNodeValue = 8;
                DataManager.Inst.AsyncLoadScene( "Single" , false );
            };
        }
    }

    #endregion

    #region [진행에(캐주얼)필요한 메소드]

    /// <summary>
    /// Starts the stage coroutine by method name; for example, stage "3" runs TutoPlay_3. TutoInit
    /// does not start TutoPlay_4, but this name-based call can.
    /// </summary>
    public void InGameTuto()
    {
        StartCoroutine( string.Format( "TutoPlay_{0}" , DataManager.Inst.SelectStageString ) ); 
    }

    /// <summary>
    /// ContextMenu adds this method to the component's context menu in the Unity inspector; it
    /// marks the tutorial cleared and jumps to "EnterTutorial".
    /// </summary>
    [ContextMenu( "QuickTutoEnd" )]
    public void QuickTutoEnd()
    {
        DataManager.Inst.IsSingleClear = true;
        Application.LoadLevel( "EnterTutorial" );
    }
    #endregion

    #endregion

    #region [1단계-herb stage를 소환합니다]

    /// <summary>
    /// Stage 1 teaches unit summoning and combat with a fixed script. An enemy unit appears, a
    /// scripted hand is drawn, and drops are restricted to single slots. Then come an enemy attack,
    /// a free summoning turn and a full battle.
    /// </summary>
    IEnumerator TutoPlay_1()
    {
        yield return StartCoroutine( TouchCheck() );

        TutoUnitPanel.cachedGameObject.SetActive( false );
        SwapButton.gameObject.SetActive( false );

        yield return StartCoroutine( CreateUnit(
            DataManager.Inst.GetCardData( 62 ).ToCopy() , FieldManager.Inst.TopUnitField[2] , true ) );
        yield return new WaitForSeconds( 0.7f );
        // Card serial numbers drawn in this order; Draw takes the queue and a count of 4.
        Queue<int> queue = new Queue<int>();
        queue.Enqueue( 93 );
        queue.Enqueue( 94 );
        queue.Enqueue( 96 );
        queue.Enqueue( 97 );
        yield return StartCoroutine( UnitHandController.Draw( queue , 4 ) );

        // Only the fourth hand card stays highlighted. The other three lose their colliders, so
        // TutoUDBegin's raycast cannot pick them.
        UnitHandController.UnitList[0].SetHighlight( false , true );
        UnitHandController.UnitList[0].thisCollider.enabled = false;
        UnitHandController.UnitList[1].SetHighlight( false , true );
        UnitHandController.UnitList[1].thisCollider.enabled = false;
        UnitHandController.UnitList[2].SetHighlight( false , true );
        UnitHandController.UnitList[2].thisCollider.enabled = false;
        UnitHandController.UnitList[3].SetHighlight( true , true );

        // Every bottom slot except index 2 is blocked, which steers the first drop into slot 2,
        // the slot the enemy in top slot 2 attacks later.
        FieldManager.Inst.BottomUnitField[0].IsBlock = true;
        FieldManager.Inst.BottomUnitField[1].IsBlock = true;
        FieldManager.Inst.BottomUnitField[3].IsBlock = true;
        FieldManager.Inst.BottomUnitField[4].IsBlock = true;
        FieldManager.Inst.BottomUnitField[5].IsBlock = true;

        // Player's turn in the field phase, so the CurTurn and Phase.Field checks in TutoUDEnded
        // pass.
        CurTurn = true;
        CurPhase = Phase.Field;
        TurnButton.CurStateValue = false;

        TurnButton.SetState( global::TurnButton.State.Unit , CurTurn );
        TutoUnitPanel.OnNext();

        yield return new WaitForSeconds( 1f );

        TutoUnitPanel.cachedGameObject.SetActive( true );
        // The panel's collider is off only while DropCheck waits for the drop.
        TutoUnitPanel.ThisCollider.enabled = false;
        yield return StartCoroutine( DropCheck() );

        TutoUnitPanel.ThisCollider.enabled = true;

        TutoUnitPanel.OnNext();

        yield return StartCoroutine( TutoPage.CoNextPage( "플레이어 마나" ) );

        yield return StartCoroutine( TutoPage.CoNextPage( "비아 소환" ) );

        // After the first drop the hand holds three cards. Only index 1 is selectable, and slot 3
        // is the only newly opened slot.
        UnitHandController.UnitList[0].thisCollider.enabled = false;
        UnitHandController.UnitList[0].SetHighlight( false , true );
        UnitHandController.UnitList[1].thisCollider.enabled = true;
        UnitHandController.UnitList[1].SetHighlight( true , true );
        UnitHandController.UnitList[2].thisCollider.enabled = false;
        UnitHandController.UnitList[2].SetHighlight( false , true );

        FieldManager.Inst.BottomUnitField[3].IsBlock = false;

        TutoUnitPanel.ThisCollider.enabled = false;
        yield return StartCoroutine( DropCheck() );

        TutoUnitPanel.ThisCollider.enabled = true;
        TutoUnitPanel.OnNext();

        yield return StartCoroutine( TutoPage.CoNextPage( "후유증 상태" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "공격x" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "다음턴공격o" ) );

        // Waits for one finished touch anywhere on the screen.
        yield return StartCoroutine( TouchCheck() );

        // Hands the turn to the opponent: CurTurn false, turn effect, and the enemy unit in top
        // slot 2 becomes able to fight.
        TurnButton.SetState( global::TurnButton.State.Battle , false );
        TutoUnitPanel.cachedGameObject.SetActive( false );
        TutoUnitPanel.OnNext();
        TurnButton.SetState( global::TurnButton.State.Unit , false );
        CurTurn = false;
        PlayTurnEffect();
        FieldManager.Inst.TopUnitField[2].CurUnitCard.SetBattleActive( true );

        yield return new WaitForSeconds( 1f );

        yield return StartCoroutine( CreateUnit(
            DataManager.Inst.GetCardData( 18 ).ToCopy() , FieldManager.Inst.TopUnitField[3] , true ) );
        yield return new WaitForSeconds( 0.7f );

        yield return StartCoroutine( CreateUnit(
            DataManager.Inst.GetCardData( 62 ).ToCopy() , FieldManager.Inst.TopUnitField[4] , true ) );
        yield return new WaitForSeconds( 0.7f );

        TutoUnitPanel.cachedGameObject.SetActive( true );

        yield return StartCoroutine( TutoPage.CoNextPage( "소환" ) );

        yield return StartCoroutine( TutoPage.CoNextPage( "엄니 멧돼지 공격 가능 상태" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( " " ) );
        yield return StartCoroutine( TutoPage.CoNextPage( " " ) );

        yield return StartCoroutine( TouchCheck() );

        TutoUnitPanel.cachedGameObject.SetActive( false );
        TutoUnitPanel.OnNext();

        TurnButton.SetState( global::TurnButton.State.Battle , false );

        // CurTurn is false at this point, so Top attacks and Bottom defends.
        if( CurTurn )
        {
            AttackField = FieldManager.Inst.BottomUnitField;
            DefanseField = FieldManager.Inst.TopUnitField;
        }
        else
        {
            AttackField = FieldManager.Inst.TopUnitField;
            DefanseField = FieldManager.Inst.BottomUnitField;
        }

        // Scripted attack by the enemy in top slot 2 on the player's unit in bottom slot 2.
        yield return StartCoroutine( AttackProcess(
           FieldManager.Inst.TopUnitField[2].CurUnitCard ,
           FieldManager.Inst.BottomUnitField[2].CurUnitCard , 1 , 2 ) );

        BattleHighlight.AllDisable();

        TutoUnitPanel.cachedGameObject.SetActive( true );

        yield return StartCoroutine( TutoPage.CoNextPage( "전투 결과" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "10" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "10" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "10" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "10" ) );

        yield return new WaitForSeconds( 0.3f );

        // Both fighters get their hp back after the result pages.
        FieldManager.Inst.TopUnitField[2].CurUnitCard.RegenHp();
        FieldManager.Inst.BottomUnitField[2].CurUnitCard.RegenHp();

        yield return StartCoroutine( TouchCheck() );

        TutoUnitPanel.cachedGameObject.SetActive( false );
        TutoUnitPanel.OnNext();

        yield return new WaitForSeconds( 0.5f );

        // Back to the player. The turn button stays locked, both summoned units become
        // battle-ready and cost is refilled from GetCostValue.
        CurTurn = true;

        TurnButton.SetState( global::TurnButton.State.Unit , CurTurn );
        TurnButton.ThisCollider.enabled = false;

        FieldManager.Inst.BottomUnitField[2].CurUnitCard.SetBattleActive( true );
        FieldManager.Inst.BottomUnitField[3].CurUnitCard.SetBattleActive( true );

        yield return new WaitForSeconds( 0.5f );

        PlayTurnEffect();

        yield return new WaitForSeconds( 0.3f );

        UIUserInfo.Inst.SetCost( CurTurn , GetCostValue() );

        // Reuses the queue for two more cards, so the hand goes from 2 back to 4 cards, and all
        // four are highlighted below.
        queue.Clear();
        queue.Enqueue( 96 );
        queue.Enqueue( 97 );

        yield return StartCoroutine( UnitHandController.Draw( queue , 4 ) );

        TutoUnitPanel.cachedGameObject.SetActive( true );

        yield return StartCoroutine( TutoPage.CoNextPage( "MyTurn 회복" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( " " ) );


        TutoUnitPanel.ThisCollider.enabled = false;

        UnitHandController.UnitList[0].SetHighlight( true , true );
        UnitHandController.UnitList[1].SetHighlight( true , true );
        UnitHandController.UnitList[2].SetHighlight( true , true );
        UnitHandController.UnitList[3].SetHighlight( true , true );

        // All bottom slots are unblocked, so the three drops go to any slot whose UnitDropCheck
        // and cost checks pass.
        FieldManager.Inst.BottomUnitField[0].IsBlock = false;
        FieldManager.Inst.BottomUnitField[1].IsBlock = false;
        FieldManager.Inst.BottomUnitField[4].IsBlock = false;
        FieldManager.Inst.BottomUnitField[5].IsBlock = false;


        // Each DropCheck returns after one successful drop, so this waits for three summons.
        yield return StartCoroutine( DropCheck() );
        yield return StartCoroutine( DropCheck() );
        yield return StartCoroutine( DropCheck() );

        UnitHandController.UnitList[0].SetHighlight( false , false );

        yield return StartCoroutine( TouchCheck() );

        TurnButton.SetState( global::TurnButton.State.Battle , false );
        TutoUnitPanel.cachedGameObject.SetActive( false );
        TutoUnitPanel.OnNext();

        // BattleProcess from the base class resolves combat for the field as it now stands.
        yield return StartCoroutine( BattleProcess() );
        TutoUnitPanel.cachedGameObject.SetActive( true );

        yield return StartCoroutine( TutoPage.CoNextPage( "16" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "17" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "17" ) );

        BlackSpriteCollider.enabled = true;
        BlackSprite.DOFade( 1 , 0.3f );

        // The stored value only rises: a missing key or a value below 1 becomes 1.
        DataManager.Inst.IsSingleClear = true;

        if( !PlayerPrefs.HasKey( "Tuto" ) || PlayerPrefs.GetInt( "Tuto" ) < 1 ) {
            PlayerPrefs.SetInt( "Tuto" , 1 );
        }

        yield return new WaitForSeconds( 0.5f );

        // Loading the hub scene ends the stage, and yield break stops the coroutine.
        Application.LoadLevel( "EnterTutorial" );
        yield break;
    }

    #endregion

    #region [2단계-디버프 캐틀스를 보여줍니다]

    /// <summary>
    /// Stage 2 teaches magic cards. The opponent's units are dropped and the player casts sn 103.
    /// The opponent answers with card 42, the player casts sn 104, and then a battle runs.
    /// </summary>
    IEnumerator TutoPlay_2()
    {
        TutoPage.PageNum = 0;

        SwapButton.gameObject.SetActive( true );
        SwapButton.ThisCollider.enabled = false;
        CurTurn = true;
        CurPhase = Phase.Field;
        // Cleared here; stage 3 sets isThrow while filling the grave.
        BottomArcaneGrave.isThrow = false;

        TurnButton.ThisCollider.enabled = false;

        // Magic slots are blocked and their colliders are off, so TutoUMEnded's raycast can never
        // hit a Field here and cards can only be cast at targets.
        FieldManager.Inst.BottomMagicField[0].IsBlock = true;
        FieldManager.Inst.BottomMagicField[1].IsBlock = true;
        FieldManager.Inst.BottomMagicField[2].IsBlock = true;

        for( int i = 0; i < FieldManager.Inst.BottomMagicField.Length; i++ ) {
            FieldManager.Inst.BottomMagicField[i].cachedCollider.enabled = false;
        }

        yield return new WaitForSeconds( 0.3f );

        CardData cd = DataManager.Inst.GetCardData( 18 ).ToCopy();
        // Each FieldDropData carries the sn, 0, full stats built from the card's own hp and atk,
        // and a final 3; the second drop passes 2.
        yield return StartCoroutine( TutoTopFieldDrop( new FieldDropData( cd.sn , 0 , new StatsSet( cd.hp , cd.hp , cd.atk , cd.atk ) , 3 ) ) );
        cd = DataManager.Inst.GetCardData( 62 ).ToCopy();

        yield return new WaitForSeconds( 0.7f );

        yield return StartCoroutine( TutoTopFieldDrop( new FieldDropData( cd.sn , 0 , new StatsSet( cd.hp , cd.hp , cd.atk , cd.atk ) , 2 ) ) );

        // The enemy unit in top slot 2 is taken out of its slot here and put back just before
        // BattleProcess.
        UnitCard TopUnit_1 = FieldManager.Inst.TopUnitField[2].CurUnitCard;
        FieldManager.Inst.TopUnitField[2].CurUnitCard = null;

        yield return new WaitForSeconds( 0.7f );

        yield return StartCoroutine( CreateUnit( DataManager.Inst.GetCardData( 97 ).ToCopy() , FieldManager.Inst.BottomUnitField[2] , true ) );

        yield return new WaitForSeconds( 0.7f );

        yield return StartCoroutine( CreateUnit( DataManager.Inst.GetCardData( 94 ).ToCopy() , FieldManager.Inst.BottomUnitField[3] , true ) );

        yield return new WaitForSeconds( 0.7f );

        Queue<int> queue = new Queue<int>();
        queue.Enqueue( 93 );
        queue.Enqueue( 92 );
        queue.Enqueue( 96 );
        queue.Enqueue( 97 );

        yield return StartCoroutine( UnitHandController.Draw( queue , 4 ) );

        SwapButton.Play();

        queue.Clear();
        queue.Enqueue( 102 );
        queue.Enqueue( 105 );
        queue.Enqueue( 103 );
        queue.Enqueue( 104 );

        yield return StartCoroutine( MagicHandController.Draw( queue , 4 ) );

        Slide.ThisCollider.enabled = true;
        Slide.OnNext();
        yield return StartCoroutine( TutoPage.CoNextPage( "1" ) );
        SwapButton.Play();
        BtnHandChange();
        yield return StartCoroutine( TutoPage.CoNextPage( "비전입니다." ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "4장" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "유적" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "효과" ) );
        TutoViewCard.ChangeCard( 103 );
        TutoViewCard.gameObject.SetActive( true );
        yield return StartCoroutine( TutoPage.CoNextPage( "비전텍스트" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "3점 피해" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "사용" ) );
        TutoViewCard.gameObject.SetActive( false );

        // Only index 2 keeps its collider and highlight; indices 0, 1 and 3 lose theirs.
        // TutoMagicSelect also ignores any card whose sn is not PossableCardSn.
        MagicHandController.MagicList[0].SetHighlight( false , true );
        MagicHandController.MagicList[0].thisCollider.enabled = false;
        MagicHandController.MagicList[1].SetHighlight( false , true );
        MagicHandController.MagicList[1].thisCollider.enabled = false;
        MagicHandController.MagicList[2].SetHighlight( true , true );
        MagicHandController.MagicList[3].SetHighlight( false , true );
        MagicHandController.MagicList[3].thisCollider.enabled = false;

        // Both player units are marked as this side's cards and taken out of slots 2 and 3 until
        // the battle, when they are restored along with TopUnit_1.
        var unit_2 = FieldManager.Inst.BottomUnitField[2].CurUnitCard;
        UnitCard unit_3 = FieldManager.Inst.BottomUnitField[3].CurUnitCard;

        unit_2.ThisField = true;
        unit_3.ThisField = true;
        FieldManager.Inst.BottomUnitField[2].CurUnitCard = null;
        FieldManager.Inst.BottomUnitField[3].CurUnitCard = null;

        TurnButton.ThisCollider.enabled = false;
        // Only sn 103 can be picked; UseMagicCheck resets this to 0 when done.
        PossableCardSn = 103;
        Slide.ThisCollider.enabled = false;
        yield return StartCoroutine( UseMagicCheck() );
        Slide.ThisCollider.enabled = true;
        Slide.gameObject.SetActive( false );
        Slide.OnNext();

        yield return new WaitForSeconds( 2f );

        Slide.gameObject.SetActive( true );

        yield return StartCoroutine( TutoPage.CoNextPage( "비전 대기" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "시전바" ) );

        yield return StartCoroutine( TutoPage.CoNextPage( "붉은" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "포기 또는 0" ) );
        // Starts the cast timer bar, then waits 3 s before the opponent's card.
        ArcaneManager.Inst.MoveTimeBar();
        Slide.gameObject.SetActive( false );

        yield return new WaitForSeconds( 3f );

        cd = DataManager.Inst.GetCardData( 42 ).ToCopy();
        // The opponent casts card 42 at its own cost on TutoTarget_3's data and positions,
        // animated from that panel's position.
        yield return StartCoroutine( TutoTopUseMagic( new UseMagicData( cd.sn , cd.cost , TutoTarget_3.TPData , TutoTarget_3.thisPositions ) , TutoTarget_3.ThisTransform.position ) );
        yield return new WaitForSeconds( 2f );


        Slide.gameObject.SetActive( true );
        yield return StartCoroutine( TutoPage.CoNextPage( "상대가 사용" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "스텍" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "방향" ) );

        TutoViewCard.ChangeCard( 42 );
        TutoViewCard.gameObject.SetActive( true );
        yield return StartCoroutine( TutoPage.CoNextPage( "은총 설명" ) );
        TutoViewCard.gameObject.SetActive( false );
        yield return StartCoroutine( TutoPage.CoNextPage( "체인설명" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "시전바 색" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "추가스텍" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "반복" ) );

        MagicHandController.MagicList[0].SetHighlight( false , true );
        MagicHandController.MagicList[0].thisCollider.enabled = false;
        MagicHandController.MagicList[1].SetHighlight( false , true );
        MagicHandController.MagicList[1].thisCollider.enabled = false;
        // Index 2 is enabled again explicitly, and sn 104 is now the only card TutoMagicSelect
        // accepts.
        MagicHandController.MagicList[2].SetHighlight( true, true );
        MagicHandController.MagicList[2].thisCollider.enabled = true;

        PossableCardSn = 104;
        TurnButton.ThisCollider.enabled = false;
        Slide.ThisCollider.enabled = false;
        yield return StartCoroutine( UseMagicCheck() );

        Slide.ThisCollider.enabled = true;
        Slide.gameObject.SetActive( false );
        Slide.OnNext();

        yield return new WaitForSeconds( 2f );

        // Ends the opponent's arcane turn; the fixed 13 s wait covers the resolution before the
        // pages resume.
        ArcaneManager.Inst.AIAraneTurnEnd();
        yield return new WaitForSeconds( 13f );

        Slide.gameObject.SetActive( true );

        yield return StartCoroutine( TutoPage.CoNextPage( "포기" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "물총새" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "체인" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "안끝" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "체인종료" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "종료" ) );

        // Hides the cast bar and moves to the attack phase with the turn button locked.
        ArcaneManager.Inst.BarBase.gameObject.SetActive( false );
        TurnButton.SetState( global::TurnButton.State.Magic , true );
        TurnButton.ThisCollider.enabled = false;
        TurnButton.SetState( global::TurnButton.State.Battle , false );
        CurPhase = Phase.Attack;
        Slide.gameObject.SetActive( false );

        yield return new WaitForSeconds( 2f );

        // Restores the three units taken out earlier and makes the player's two units able to
        // fight, so BattleProcess finds them in their slots.
        FieldManager.Inst.TopUnitField[2].CurUnitCard = TopUnit_1;
        FieldManager.Inst.BottomUnitField[2].CurUnitCard = unit_2;
        FieldManager.Inst.BottomUnitField[3].CurUnitCard = unit_3;
        unit_2.SetBattleActive( true );
        unit_3.SetBattleActive( true );

        yield return StartCoroutine( BattleProcess() );

        yield return new WaitForSeconds( 1f );

        Slide.gameObject.SetActive( true );
        yield return StartCoroutine( TouchCheck() );
        yield return StartCoroutine( TutoPage.CoNextPage( "전투일어남" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "마지막에" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "30" ) );

        BlackSpriteCollider.enabled = true;
        BlackSprite.DOFade( 1 , 0.3f );

        DataManager.Inst.IsSingleClear = true;

        // Raised to 2 only if lower. GetInt returns 0 for a missing key, so a first run also saves
        // 2.
        if( PlayerPrefs.GetInt( "Tuto" ) < 2  ) {
            PlayerPrefs.SetInt( "Tuto" , 2 );
        }

        yield return new WaitForSeconds( 0.5f );

        Application.LoadLevel( "EnterTutorial" );
        yield break;
    }

    #endregion

    #region [3단계]

    /// <summary>
    /// Stage 3 teaches the grave stack, the chain, magic slots and discarding. Slide pages advance
    /// one MenualPlay per tap. Input checks wait for the cast of sn 37, the use of sn 41 and a
    /// vision skip.
    /// </summary>
    IEnumerator TutoPlay_3()
    {
        // Language-specific slide prefab, placed slightly below the origin.
        Tuto3Slide = Instantiate( AssetBundleManager.Inst.GetAsset<GameObject>( "tutorial.unity3d" , string.Format( "{0}_Tuto3Slide" , StaticManager.LANGUAGE ) )
            , new Vector3( 0 , -0.06f , 0 ) , Quaternion.identity ).GetComponent<NewTutoSlide>();

        CurTurn = true;
        CurPhase = Phase.None;
        SwapButton.ThisCollider.enabled = false;
        TurnButton.ThisCollider.enabled = false;

        for( int i = 0; i < FieldManager.Inst.BottomMagicField.Length; i++ ) {
            FieldManager.Inst.BottomMagicField[i].cachedCollider.enabled = false;
        }

        yield return StartCoroutine( Tuto3Slide.AutoPlay() );

        Queue<int> queue = new Queue<int>();
        queue.Enqueue( 93 );
        queue.Enqueue( 92 );
        queue.Enqueue( 96 );
        queue.Enqueue( 97 );

        yield return StartCoroutine( UnitHandController.Draw( queue , 4 ) );

        yield return new WaitForSeconds( 0.5f );

        SwapButton.Play();

        BtnHandChange();

        queue.Clear();
        queue.Enqueue( 102 );
        queue.Enqueue( 105 );
        queue.Enqueue( 41 );
        queue.Enqueue( 37 );

        yield return StartCoroutine( MagicHandController.Draw( queue , 4 ) );

        yield return new WaitForSeconds( 0.5f );

        // Two cards are thrown into the player's grave before the units arrive, and isThrow is set
        // between the two throws.
        BottomArcaneGrave.ThrowMagicCard( DataManager.Inst.GetCardData( 103 ).ToCopy() );
        BottomArcaneGrave.isThrow = true;
        yield return new WaitForSeconds( 0.2f );
        BottomArcaneGrave.ThrowMagicCard( DataManager.Inst.GetCardData( 104 ).ToCopy() );

        yield return StartCoroutine( CreateUnit( DataManager.Inst.GetCardData( 97 ).ToCopy() , FieldManager.Inst.BottomUnitField[2] , true ) );
        yield return new WaitForSeconds( 0.6f );
        yield return StartCoroutine( CreateUnit( DataManager.Inst.GetCardData( 94 ).ToCopy() , FieldManager.Inst.BottomUnitField[3] , true ) );
        yield return new WaitForSeconds( 0.6f );
        yield return StartCoroutine( CreateUnit( DataManager.Inst.GetCardData( 5 ).ToCopy() , FieldManager.Inst.TopUnitField[2] , true ) );
        yield return new WaitForSeconds( 0.6f );
        yield return StartCoroutine( CreateUnit( DataManager.Inst.GetCardData( 68 ).ToCopy() , FieldManager.Inst.TopUnitField[3] , true ) );
        yield return new WaitForSeconds( 0.6f );

        // Each MenualPlay shows the next slide page, and the following TouchCheck waits for a tap
        // before the next one.
        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();
        yield return StartCoroutine( TouchCheck() );

        TurnButton.CurStateValue = false;
        TurnButton.SetState( global::TurnButton.State.Unit , true );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        BottomArcaneGrave.SetArcaneStack();

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        // The slide, the turn button and the first three magic cards lose their colliders, and
        // only the fourth card is highlighted for the cast of sn 37.
        Tuto3Slide.cachedCollider.enabled = false;
        TurnButton.ThisCollider.enabled = false;
        MagicHandController.MagicList[0].thisCollider.enabled = false;
        MagicHandController.MagicList[1].thisCollider.enabled = false;
        MagicHandController.MagicList[2].thisCollider.enabled = false;
        MagicHandController.MagicList[3].SetHighlight( true , true );

        // These units are kept aside, like in stage 2, but they are never put back into their
        // slots.
        UnitCard topfield2KeepUnit = FieldManager.Inst.TopUnitField[2].CurUnitCard;
        UnitCard botfield2KeepUnit = FieldManager.Inst.BottomUnitField[2].CurUnitCard;
        UnitCard botfield3KeepUnit = FieldManager.Inst.BottomUnitField[3].CurUnitCard;

        FieldManager.Inst.TopUnitField[2].CurUnitCard = null;
        FieldManager.Inst.BottomUnitField[2].CurUnitCard = null;
        FieldManager.Inst.BottomUnitField[3].CurUnitCard = null;

        PossableCardSn = 37;
        // UseMagicCheck sets this mode again itself; after the cast the mode goes back to None.
        SwitchingTutoController( TutoControllState.UseMagic );
        yield return StartCoroutine( UseMagicCheck() );
        SwitchingTutoController( TutoControllState.None );

        Tuto3Slide.cachedCollider.enabled = true;
        Tuto3Slide.SetCurPageActive( false );

        yield return new WaitForSeconds( 2.8f );

        // Starts the chain and flags a phase change, then waits a fixed 7 s.
        ArcaneManager.Inst.StartChain();
        ArcaneManager.Inst.IsPhaseChange = true;
        yield return new WaitForSeconds( 7f );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        ArcaneManager.Inst.IsArcanePhase = false;

        Tuto3Slide.SetCurPageActive( false );

        // Opponent's turn: two units are created in top slots 3 and 4 before control returns to
        // the player.
        TurnButton.SetState( global::TurnButton.State.Unit , false );
        TutoInst.CurTurn = false;
        TutoInst.PlayTurnEffect();

        yield return new WaitForSeconds( 1.5f );

        yield return StartCoroutine( CreateUnit( DataManager.Inst.GetCardData( 68 ).ToCopy() , FieldManager.Inst.TopUnitField[3] , true ) );
        yield return new WaitForSeconds( 0.6f );
        yield return StartCoroutine( CreateUnit( DataManager.Inst.GetCardData( 62 ).ToCopy() , FieldManager.Inst.TopUnitField[4] , true ) );
        yield return new WaitForSeconds( 0.6f );

        // Player's turn again with the arcane turn on, cost 10, a refreshed stack and one drawn
        // card, sn 37.
        TurnButton.SetState( global::TurnButton.State.Unit , true );
        ArcaneManager.Inst.CurArcaneTurn = true;
        UIUserInfo.Inst.SetCost( true , 10 );
        BottomArcaneGrave.SetArcaneStack();
        TutoInst.CurTurn = true;
        TutoInst.PlayTurnEffect();

        queue.Clear();
        queue.Enqueue( 37 );

        yield return StartCoroutine( MagicHandController.Draw( queue , 4 ) );

        yield return new WaitForSeconds( 1.5f );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        TutoInst.CurPhase = Phase.Field;
        TurnButton.ThisCollider.enabled = false;
        Tuto3Slide.cachedCollider.enabled = false;

        // Magic slot colliders come back on, so the release of sn 41 can also land on a magic slot
        // as well as on a target.
        for( int i = 0; i < FieldManager.Inst.BottomMagicField.Length; i++ ) {
            FieldManager.Inst.BottomMagicField[i].cachedCollider.enabled = true;
        }

        PossableCardSn = 41;
        TutoInst.MagicHandController.MagicList[2].SetHighlight( true , true );

        yield return StartCoroutine( UseMagicCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.SetCurPageActive( false );

        // Waits until the player confirms a discard through TutoVisionSkipButton.
        yield return StartCoroutine( VisionSkipCheck() );

        yield return new WaitForSeconds( 1f );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        Tuto3Slide.MenualPlay();

        yield return StartCoroutine( TouchCheck() );

        BlackSpriteCollider.enabled = true;
        BlackSprite.DOFade( 1 , 0.3f );
        DataManager.Inst.IsSingleClear = true;


        // Raised to 3 only if lower.
        if( PlayerPrefs.GetInt( "Tuto" ) < 3  ) {
            PlayerPrefs.SetInt( "Tuto" , 3 );
        }

        yield return new WaitForSeconds( 0.5f );

        Application.LoadLevel( "EnterTutorial" );
        yield break;
    }

    /// <summary>
    /// Enables hand dragging, switches to VisionSkip mode and shows the discard UI. It then feeds
    /// input to TutoCurController each frame until isVisionSkipEnd is true.
    /// </summary>
    private IEnumerator VisionSkipCheck()
    {
        SetHandDrag( true );
        SwitchingTutoController( TutoControllState.VisionSkip );
        TutoVisionSkipMode();
        while( !isVisionSkipEnd ) {
            TutoControllerUpdate( TutoCurController );
            yield return null;
        }
        SetHandDrag( false );
        yield break;
    }
    #endregion

    #region [4단계-마무리 설명단계입니다]

    /// <summary>
    /// Stage 4 waits for one tap, shows pages "21" to "27", fades to black over 0.5 s and loads
    /// "Single" after 1 s.
    /// </summary>
    IEnumerator TutoPlay_4()
    {
        TutoPage.PageNum = 0;
        TutoPage.IsAutoEnd = false;

        yield return StartCoroutine( TouchCheck() );

        yield return StartCoroutine( TutoPage.CoNextPage( "21" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "22" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "23" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "24" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "25" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "26" ) );
        yield return StartCoroutine( TutoPage.CoNextPage( "27" ) );

        BlackSprite.DOFade( 1f , 0.5f );
        yield return new WaitForSeconds( 1f );

        Application.LoadLevel( "Single" );
    }
    #endregion

    #region [튜토 코루틴 메소드 추가사항]
    /// <summary>
    /// Places units and face-down magic cards for one side from a FieldState. thisField true uses
    /// the bottom fields and BottomStartingUnits, and false uses the top ones. Every card is marked
    /// as a token, and RefreshFieldSkill runs once after all cards are placed.
    /// </summary>
    private IEnumerator FieldSetting( bool thisField , FieldState fs )
    {
        Field[] CurUnitField = !thisField ? FieldManager.Inst.TopUnitField : FieldManager.Inst.BottomUnitField;
        Field[] CurMagicField = !thisField ? FieldManager.Inst.TopMagicField : FieldManager.Inst.BottomMagicField;
        Dictionary<int , UnitStartData> CurStatingUnits = !thisField ? AIManager.Inst.TopStartingUnits : AIManager.Inst.BottomStartingUnits;

        for( int i = 0; i < fs.unit.Count; i++ ) {
            Field currentField = CurUnitField[ fs.unit[i].num ];

            GameObject unitGo = Instantiate( UnitPrefab );
            UnitCard unit = unitGo.GetComponent<UnitCard>();

            CardData cardData = DataManager.Inst.GetCardData( fs.unit[i].sn ).ToCopy();
            // A cost of -1 keeps the card's own cost, and any other value overrides the copy; for
            // example, 3 on a card with cost 5 places it at cost 3.
            if( fs.unit[i].cost != -1 ) {
                cardData.cost = fs.unit[i].cost;
            }

            unit.SetData( cardData , thisField );

            Vector3 v3 = currentField.thisTransform.position;  
            v3.z = FieldArea;
            unit.CachedTransform.position = v3;
            // One frame passes between positioning the new unit and dropping it.
            yield return null;
            unit.NoMotionDrop( FieldTransform , currentField );

            currentField.CurUnitCard = unit;
            unit.ThisIndex = fs.unit[i].num;
            unit.SetBattleActive( false );
            unit.IsToken = true;

            // Only the first unit with a given sn is recorded as a starting unit; later duplicates
            // are skipped.
            if( !CurStatingUnits.ContainsKey( unit.ThisData.sn ) ) {
                CurStatingUnits.Add( unit.ThisData.sn , new UnitStartData( unit ) );
            }

            // Units flagged revive are also added to AIManager.Inst.ReviveList.
            if( fs.unit[i].revive ) {
                AIManager.Inst.ReviveList.Add( unit );
            }
        }

        for( int i = 0; i < fs.magic.Count; i++ ) {
            Field currentField = CurMagicField[fs.magic[i].num];

            GameObject magicGo = Instantiate( MagicPrefab );
            MagicCard magic = magicGo.GetComponent<MagicCard>();

            CardData cardData = DataManager.Inst.GetCardData( fs.magic[i].sn ).ToCopy();
            if( fs.magic[i].cost != -1 ) {
                cardData.cost = fs.magic[i].cost;
            }

            magic.SetData( cardData , thisField );
            // Depth is FieldArea plus the slot's local z, and rotation follows the slot.
            PositionTo( magic.CachedTransform , new Vector3( currentField.thisTransform.position.x , currentField.thisTransform.position.y , FieldArea + currentField.thisTransform.localPosition.z ) );
            magic.CachedTransform.rotation = currentField.thisTransform.rotation;
            magic.MagicDrop( FieldTransform , currentField );
            currentField.CurMagicCard = magic;
            magic.ThisIndex = currentField.ThisIndex;
            magic.isReverse = true;
            magic.IsToken = true;
        }

        RefreshFieldSkill();

        yield return null;
    }

    #endregion

    #region[버튼에게 터치를하게 하는 부분]

    /// <summary>
    /// Waits for a touch to end anywhere, then waits one more frame before returning, so a check
    /// started right after cannot see the same ended touch. It reads only Input touches, not mouse
    /// buttons.
    /// </summary>
    private IEnumerator TouchCheck()
    {
        while (true)
        {
            if ( Input.touchCount > 0)
            {
                if ( Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    yield return null;
                    break;
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Returns in the frame a touch begins, with no extra frame.
    /// </summary>
    private IEnumerator TouchCheckDown()
    {
        while (true)
        {
            if ( Input.touchCount > 0)
            {
                if ( Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    yield break;
                }                                   
            }
            yield return null;
        }
    }
    #endregion

    #region [전환시켜서 주는 부분]
    /// <summary>
    /// Turns on hand dragging, enters UnitDrop mode and passes input to CurController each frame.
    /// The loop ends only when a successful drop in TutoUDEnded sets the mode to None, so failed
    /// drops keep it looping.
    /// </summary>
    private IEnumerator DropCheck()
    {
        SetHandDrag( true );
        SwitchingTutoController( TutoControllState.UnitDrop );
        while( CurTutoState != TutoControllState.None ) {
            TutoControllerUpdate( CurController );
            yield return null;
        }
        SetHandDrag( false );
        yield break;
    }

    /// <summary>
    /// Same loop for magic: it ends when TutoUMEnded succeeds, then clears PossableCardSn.
    /// </summary>
    private IEnumerator UseMagicCheck()
    {
        SetHandDrag( true );
        SwitchingTutoController( TutoControllState.UseMagic );
        while( CurTutoState != TutoControllState.None ) {
            TutoControllerUpdate( TutoCurController );
            yield return null;
        }
        PossableCardSn = 0;
        SetHandDrag( false );
        yield break;
    }
    #endregion

    #region [튜토전용 터치 변형들]
    /// <summary>
    /// Saved position that TutoUDStay uses instead of the live one while isInfoControl is set.
    /// </summary>
    private void SetTutoScalePosition( Vector3 touchPosition )
    {
        InfoSavePosition = touchPosition;
    }

    /// <summary>
    /// Does nothing while the mode is None. Off Android it reads the left mouse button: the press
    /// calls Begin once (isMouseDragCheck latches it), release calls Ended, and holding calls Stay
    /// each frame. On Android it maps touch 0's Began, Moved or Stationary, and Ended to the three
    /// calls; other phases call nothing.
    /// </summary>
    private void TutoControllerUpdate( IController cont )
    {
        if( CurTutoState != TutoControllState.None )
        {
            if( Application.platform != RuntimePlatform.Android )
            {
                if( Input.GetMouseButtonDown( 0 ) )
                {
                    if( isMouseDragCheck == false )
                    {
                        cont.Begin( Input.mousePosition );
                        isMouseDragCheck = true;
                    }
                }
                // 드래그중이고 마우스를 땐다면!
                else if( Input.GetMouseButtonUp( 0 ) )
                {
                    cont.Ended( Input.mousePosition );
                    isMouseDragCheck = false;
                }
                // 아무 입력도 없고 드래그 중이라면
                else if( isMouseDragCheck == true )
                {
                    cont.Stay( Input.mousePosition );
                }
            }
            else
            {
                if( Input.touchCount > 0 )
                {
                    Touch touch = Input.GetTouch( 0 );
                    switch( touch.phase )
                    {
                        case TouchPhase.Began:
                            cont.Begin( touch.position );
                            break;
                        case TouchPhase.Moved:
                        case TouchPhase.Stationary:
                            cont.Stay( touch.position );
                            break;
                        case TouchPhase.Ended:
                            cont.Ended( touch.position );
                            break;
                    }
                }
            }
        }
    }
    #endregion

    #region [튜토리얼용 유닛배치 컨트롤러]

    /// <summary>
    /// On a raycast hit on a unit card, it selects the card and turns off its collider so later
    /// raycasts reach the fields. It then lights up the unit fields and previews the card's cost.
    /// </summary>
    private void TutoUDBegin( Vector3 pos )
    {
        SetTutoScalePosition( pos );
        if( CheckRaycast( pos ) && hit.collider.CompareTag( "UnitCard" ) ) {
            TopField.SetActive( false );
            SelectCard.SetUnit( hit.collider.GetComponent<UnitCard>() );
            SelectCard.Unit.thisCollider.enabled = false;
            SelectCard.Unit.SetThisSp( false );
            OnFieldHighlight( true , CardTypes.KindType.Unit );
            UIUserInfo.Inst.BottomInfo.PreviewUseCost( SelectCard.Unit.CurCost );
        }
    }

    /// <summary>
    /// Runs only for a selected card of this side outside an arcane touch. Example: a drag 0.3
    /// world units from where the card was picked up hides the card, shows its info panel and
    /// places it at CardReturnPos. At 0.7 units the card shows at the touch point and the info is
    /// hidden. The final z is always 0.
    /// </summary>
    private void TutoUDStay( Vector3 pos )
    {
        Vector3 targetPosition = Vector3.zero;
        if( SelectCard.CurCard != null && !isArcaneActiveTouch && SelectCard.CurCard.ThisField ) {
            if( SelectCard.CurCard.CachedTransform.rotation != Quaternion.Euler( Vector3.zero ) ) {
                SelectCard.CurCard.CachedTransform.DORotate( new Vector3( 0f , 0f , 0f ) , 0.3f );
            }

            if( isInfoControl ) {
                targetPosition = InfoSavePosition;
            }
            else {
                targetPosition = pos;
            }

            SelectCard.CurMovePosition = targetPosition;
            // Converts the screen point to world space; only x and y count toward the 0.5
            // distance.
            Vector3 touchPosition = Camera.main.ScreenToWorldPoint( targetPosition );
            float distance = Vector2.Distance( touchPosition , SelectCard.SelectFirstPosition );
            if( distance > 0.5f ) {
                SelectCard.CurCard.cachedGameObject.SetActive( true );
                InfoCard.Inst.DisableInfo();
            }
            else if( distance <= 0.5f ) {
                SelectCard.CurCard.cachedGameObject.SetActive( false );
                if( SelectCard.isUnit() ) {
                    InfoCard.Inst.ShowInfo( SelectCard.GetInfoData() , false , SelectCard.CurCard.ThisIndex );
                    touchPosition = InfoCard.Inst.CardReturnPos;
                }
                else if( SelectCard.isMagic() ) {
                    // A face-down magic card passes -1 instead of its index.
                    InfoCard.Inst.ShowInfo( SelectCard.GetInfoData() , true , SelectCard.Magic.isReverse ? -1 : SelectCard.CurCard.ThisIndex );
                    touchPosition = InfoCard.Inst.CardReturnPos;
                }
            }
            touchPosition.z = 0f;
            SelectCard.CurCard.CachedTransform.position = touchPosition;
        }
    }

    /// <summary>
    /// A drop succeeds only on the player's turn in Phase.Field, outside an arcane touch. It must
    /// land on a Field collider whose UnitDropCheck accepts the card, with enough mana and element
    /// cost. Anything else goes to DropFail, and DropCheck keeps waiting.
    /// </summary>
    private void TutoUDEnded( UnityEngine.Vector3 pos )
    {
        BottomArcaneGrave.CloseLastCard();
        TopArcaneGrave.CloseLastCard();
        OnFieldHighlight( false , CardTypes.KindType.None );
        if( CurTurn && CurPhase == Phase.Field && !isArcaneActiveTouch && CheckRaycast( pos ) && hit.collider.CompareTag( "Field" ) ) {
            Field field = hit.collider.GetComponent<Field>();
            Vector3 fieldPosition = field.thisTransform.position;

            if( SelectCard.isUnit() && field.UnitDropCheck( SelectCard.CardType ) && UIUserInfo.Inst.CostCheck( true , SelectCard.Unit.ThisData.cost ) && BottomArcaneGrave.CostCheck( SelectCard.Unit.ThisData ) ) {
                TutoUnitDropProcess( field , fieldPosition );
                SwitchingTutoController( TutoControllState.None );
                return;
            }
        }

        DropFail();
    }

    /// <summary>
    /// Pays mana and element cost and takes the card out of the hand. It moves the card onto the
    /// slot at FieldArea depth and drops it without battle readiness. It then refreshes field
    /// skills and re-lays the hand through Execute.
    /// </summary>
    private void TutoUnitDropProcess( Field field , Vector3 position )
    {
        Destroy( SelectCard.Unit.thisSp );
        UIUserInfo.Inst.UseCost( true , SelectCard.Unit.ThisData.cost );
        BottomArcaneGrave.UseElementCost( SelectCard.Unit.ThisData );
        UnitHandController.UnitList.Remove( SelectCard.Unit );
        PositionTo( SelectCard.CurCard.CachedTransform , new Vector3( position.x , position.y , FieldArea ) );
        SelectCard.Unit.Drop( FieldTransform , field );
        SelectCard.Unit.SetBattleActive( false );

        RefreshFieldSkill();

        SelectCard.CurCard.SetHighlight( false , false );
        SelectCard.Reset();
        UnitHandController.Execute();
    }

    #endregion

    #region [튜토리얼용 마법배치]
    /// <summary>
    /// Only a raycast hit on a magic card starts a selection.
    /// </summary>
    private void TutoUMBegin( Vector3 pos )
    {
        SetTutoScalePosition( pos );
        if( CheckRaycast( pos ) && hit.collider.CompareTag( "MagicCard" ) ) {
            TutoMagicSelect( hit.collider.GetComponent<MagicCard>() );
        }
    }

    /// <summary>
    /// Any card whose sn differs from PossableCardSn is ignored, so with PossableCardSn 0 nothing
    /// can be picked. An arcane-active card opens info mode instead of targeting. Targets light up
    /// only when the cost and element checks pass.
    /// </summary>
    private void TutoMagicSelect( MagicCard magic )
    {
        if( PossableCardSn != magic.ThisData.sn ) {
            return;
        }
        TopField.SetActive( false );
        SelectCard.SetMagic( magic );
        SelectCard.Magic.thisCollider.enabled = false;
        SelectCard.Magic.SetThisSp( false );
        UIUserInfo.Inst.BottomInfo.PreviewUseCost( SelectCard.Magic.CurCost );
        OnFieldHighlight( true , CardTypes.KindType.Magic );

        if( !SelectCard.Magic.isArcaneActive ) {
            if( UIUserInfo.Inst.CostCheck( true , SelectCard.Magic.GetUseCost() ) &&
                CheckElement() ) {
                Targeting.OnTargetHighlight( new Target( SelectCard.Magic.ThisData.targetValues ) );
            }
        }
        else {
            SwitchingController( BattleControlState.Info );
            isArcaneActiveTouch = true;
        }
    }

    /// <summary>
    /// Uses SelectCard.CurMovePosition, the last point TutoUDStay recorded, rather than the release
    /// point, and needs CurArcaneTurn. On a Field collider the card is placed face down; on a
    /// Target collider it is cast through TargetProcess. In info mode the release only closes the
    /// info. Every other release goes to ArcaneDropFail, and UseMagicCheck keeps waiting.
    /// </summary>
    private void TutoUMEnded( Vector3 pos )
    {
        BottomArcaneGrave.CloseLastCard();
        TopArcaneGrave.CloseLastCard();

        OnFieldHighlight( false , CardTypes.KindType.None );

        if( !isArcaneActiveTouch ) {
            if( CheckRaycast( SelectCard.CurMovePosition ) && ArcaneManager.Inst.CurArcaneTurn && SelectCard.isMagic() ) {
                // 설치한다면,
                if( hit.collider.CompareTag( "Field" ) ) {
                    Field field = hit.collider.GetComponent<Field>();
                    if( SelectCard.isMagic() && field.MagicDropCheck( SelectCard.CardType ) &&
                        BottomArcaneGrave.GetReversCheck( SelectCard.Magic.ThisData ) && !SelectCard.Magic.isReverse ) {
                        TutoMagicDropProcess( field );
                        SwitchingTutoController( TutoControllState.None );
                        return;
                    }
                }
                // 발동한다면,
                else if( hit.collider.CompareTag( "Target" ) ) {
                    TargetPanel target = hit.collider.GetComponent<TargetPanel>();

                    if( UIUserInfo.Inst.CostCheck( true , SelectCard.Magic.GetUseCost() ) && CheckElement() ) {
                        TargetProcess( target );
                        SwitchingTutoController( TutoControllState.None );
                        return;
                    }
                }
            }
        }
        else if( isArcaneActiveTouch ) {
            InfoCard.Inst.DisableInfo();
            SelectCard.Reset();
            ArcaneManager.Inst.ArcaneListGrid.Reposition();
            isArcaneActiveTouch = false;
            return;
        }
        ArcaneDropFail();
    }

    /// <summary>
    /// Face-down placement pays only the reverse cost now. Example: CurCost 5 with GetReversCost
    /// returning 2 spends 2 and passes 3 to DecreaseCost. The card is then bound to the slot,
    /// marked face down, removed from the hand and turned to the slot's rotation. Finally the base
    /// controller returns to Card and the phase to Field.
    /// </summary>
    private void TutoMagicDropProcess( Field field )
    {
        Targeting.OffTargetHighlight();

        int reverseCost = GetReversCost( SelectCard.Magic.CurCost );
        int surplusCost = SelectCard.Magic.CurCost - reverseCost;

        UIUserInfo.Inst.UseCost( true , reverseCost );
        SelectCard.Magic.DecreaseCost( surplusCost );
        BottomArcaneGrave.UseReverseElementCost( SelectCard.Magic.ThisData );

        MagicHandController.HandHighlight();
        PositionTo( SelectCard.CurCard.CachedTransform , new Vector3( field.thisTransform.position.x , field.thisTransform.position.y , FieldArea + field.thisTransform.localPosition.z ) );
        field.CurMagicCard = SelectCard.Magic;
        SelectCard.Magic.ThisIndex = field.ThisIndex;
        field.IsUse = false;
        SelectCard.Magic.MagicDrop( FieldTransform , field );
        SelectCard.Magic.isReverse = true;
        MagicHandController.MagicList.Remove( SelectCard.Magic );
        SelectCard.CurCard.CachedTransform.DORotate( field.thisTransform.rotation.eulerAngles , 0.3f );
        SelectCard.CurCard.SetHighlight( false , false );
        SelectCard.Reset();
        MagicHandController.Execute();
        SwitchingController( BattleControlState.Card );
        CurPhase = Phase.Field;
    }
    #endregion

    #region [해당 기능을 이용한 지속적인 보조 튜토리얼]
    /// <summary>
    /// Creates a unit at the bottom dead-card position, whose side comes from field.ThisUser. It
    /// tweens the unit to the slot over 0.3 s and waits 0.4 s so the tween has finished before
    /// Drop. The unit ends on the field without battle readiness.
    /// </summary>
    IEnumerator CreateUnit( CardData data , Field field , bool isToken )
    {
        GameObject go = Instantiate( UnitHandController.CardPrefab , TutoInst.BottomDeadCardTransform.position , Quaternion.identity );
        UnitCard unit = go.GetComponent<UnitCard>();
        unit.ThisData = data;
        unit.IsToken = isToken;
        unit.ThisField = field.ThisUser;
        // The slot already reads as taken during the move, and it is assigned again after Drop.
        field.CurUnitCard = unit;
        TutoInst.PositionTo( unit.CachedTransform , new Vector3( unit.CachedTransform.position.x , unit.CachedTransform.position.y , TutoInst.FieldArea ) );
        unit.CachedTransform.DOMove( new Vector3( field.thisTransform.position.x , field.thisTransform.position.y , unit.CachedTransform.position.z ) , 0.3f );
        yield return new WaitForSeconds( 0.4f );
        unit.Drop( TutoInst.FieldTransform , field );
        field.CurUnitCard = unit;
        unit.SetBattleActive( false );
    }

    #endregion

    #region [비전스킵모드]
    /// <summary>
    /// Tapping a different magic card lowers the previous one by 0.3, raises the new one by 0.3 and
    /// selects its index in the skip panel. Tapping the already selected card lowers it and clears
    /// the selection without executing.
    /// </summary>
    private void TutoSkipEnded( Vector3 position )
    {
        if( CheckRaycast( position ) && hit.collider.CompareTag( "MagicCard" ) ) {
            MagicCard magicCard = hit.collider.GetComponent<MagicCard>();

            if( SelectCard.Magic != magicCard ) {
                if( SelectCard.Magic != null ) {
                    SelectCard.Magic.CachedTransform.DOLocalMoveY( -0.3f , 0.3f ).SetRelative();
                    InfoCard.Inst.DisableInfo();
                }
                SelectCard.SetMagic( magicCard );
                SelectCard.Magic.CachedTransform.DOLocalMoveY( 0.3f , 0.3f ).SetRelative();
                VisionSkipPanel.Select( SelectCard.Magic.ThisIndex );
                InfoCard.Inst.ShowInfo( SelectCard.GetInfoData() , false , 0 );
            }
            else {
                InfoCard.Inst.DisableInfo();
                SelectCard.SetMagic( magicCard );
                SelectCard.Magic.CachedTransform.DOLocalMoveY( -0.3f , 0.3f ).SetRelative();
                VisionSkipPanel.Select( SelectCard.Magic.ThisIndex );
                SelectCard.ResetByNotExcute();
            }
        }
    }

    /// <summary>
    /// Shows the prompt log, lifts the magic hand and darkens the turn button until the discard
    /// finishes.
    /// </summary>
    private void TutoVisionSkipMode()
    {
        BattleLogRender.Inst.ShowLog( "버릴 비전을 선택해주세요" , true );
        TutoVisionSelectHightlight( true );
        TurnButton.ButtonSprite.color = Color.black;
        if( CurHand == CardTypes.KindType.Unit ) {
            BtnHandChange();
        }
    }

    /// <summary>
    /// Needs a selected index in VisionSkipPanel. Only when SendSOUComm accepts the GraveDrop
    /// request with the card's sn does it end the wait loop, report to SOUWebService and run the
    /// discard.
    /// </summary>
    public void TutoVisionSkipButton()
    {
        if( VisionSkipPanel.SelectedIndex == -1 ) {
            return;
        }

        if( SendSOUComm( SendCommType.GraveDrop , SelectCard.Magic.ThisData.sn.ToString() , 9 , 0 , 0 ) ) {
            BattleLogRender.Inst.HideLog();
            InfoCard.Inst.DisableInfo();
            isVisionSkipEnd = true;
            SOUWebService.Inst.CheckSingleModeData( StaticManager.IsOnlineBattle , 9 , 0 , 0 );
            StartCoroutine( TutoInnerVisionSkip() );
        }
    }

    private IEnumerator TutoInnerVisionSkip()
    {
        // Removes by ThisIndex, so the card's index must match its position in MagicList.
        MagicHandController.MagicList.RemoveAt( SelectCard.Magic.ThisIndex );
        SelectCard.Magic.CachedTransform.parent = null;
        EffectStorage.Inst.ShowDeathEffect( SelectCard.Magic.CachedTransform.position , false );
        VisionSkipPanel.Disable();
        MagicCardPool.Add( SelectCard.Magic );
        MagicHandController.Execute();
        SelectCard.Magic.CachedTransform.position = BottomDeadCardTransform.position;
        BottomArcaneGrave.ThrowMagicCard( SelectCard.Magic.ThisData );
        TurnButton.ButtonSprite.color = Color.white;
        // One frame later the selection is cleared and the mode set to None.
        yield return null;
        SelectCard.Reset();
        SwitchingTutoController( TutoControllState.None );
    }

    /// <summary>
    /// Over 0.3 s every magic card moves by (0, 0.293, -5.6) from where it is and is tinted white.
    /// The hand highlights turn off, the panel shows and the turn button's collider is turned off.
    /// </summary>
    private void TutoVisionSelectHightlight( bool isButtonActive )
    {
        if( CurHand == CardTypes.KindType.Unit ) {
            BtnHandChange();
        }

        for( int i = 0; i < MagicHandController.MagicList.Count; i++ ) {
            MagicHandController.MagicList[i].CachedTransform.DOLocalMove( new Vector3(
                0f , 0.293f , -5.6f ) , 0.3f ).SetRelative();
            MagicHandController.MagicList[i].SetCardColor( Color.white );
        }
        MagicHandController.HandOffHighlight();
        VisionSkipPanel.Show( isButtonActive );
        TurnButton.ThisCollider.enabled = false;
    }
    /// <summary>
    /// Undoes the skip panel, re-lays the hand and turns the turn button's collider back on.
    /// </summary>
    private void TutoVisionSelectDisable()
    {
        VisionSkipPanel.Disable();
        MagicHandController.Execute();
        TurnButton.ThisCollider.enabled = true;
    }
    #endregion

    #region [컨트롤러]
    /// <summary>
    /// Input modes for SwitchingTutoController; None is the idle value that ends the DropCheck and
    /// UseMagicCheck loops.
    /// </summary>
    public enum TutoControllState
    {
        None = 0,
        UnitDrop = 1,
        UnitFreeDrop = 2,
        MagicDrop = 3,
        UseMagic = 4,
        VisionSkip = 5,
    }

    #region [튜토튜얼 유닛 드롭]

    /// <summary>
    /// Forwards each input phase to the unit drop handlers on TutoInst.
    /// </summary>
    private class UnitDropController : IController
    {
        public void Begin( Vector3 position )
        {
            TutoInst.TutoUDBegin( position );
        }
        public void Stay( Vector3 position )
        {
            TutoInst.TutoUDStay( position );
        }
        public void Ended( Vector3 position )
        {
            TutoInst.TutoUDEnded( position );
        }
    }
    #endregion

    #region [튜토용 마법사용]
    /// <summary>
    /// Begin and Ended use the magic handlers, while Stay reuses TutoUDStay to drag the selected
    /// card.
    /// </summary>
    private class UseMagicController : IController
    {
        public void Begin( Vector3 position )
        {
            TutoInst.TutoUMBegin( position );
        }
        public void Stay( Vector3 position )
        {
            TutoInst.TutoUDStay( position );
        }
        public void Ended( Vector3 position )
        {
            TutoInst.TutoUMEnded( position );
        }
    }
    #endregion

    #region [튜토용 비전스킵 사용]
    /// <summary>
    /// Only Ended acts, through TutoSkipEnded; Begin does nothing and Stay writes a log line.
    /// </summary>
    private class TutoVisionSkipController : IController
    {
        public void Begin( Vector3 position )
        {

        }
        public void Stay( Vector3 position )
        {
            Debug.Log( "TutoEnded" );
        }
        public void Ended( Vector3 position )
        {
            TutoInst.TutoSkipEnded( position );
        }
    }
    #endregion

    #endregion

}
