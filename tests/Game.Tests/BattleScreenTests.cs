/*
 * Plays the battle screen end to end without graphics. Each test opens a Play session and usually
 * logs in through TutorialTests.LogIn, which returns the GameServer whose Store some tests read or
 * seed. It then reaches a battle by loading a scene or clicking through menus, clicks and drags
 * objects, and advances engine time with Engine.RunFor, RunUntil and Step before asserting on
 * singletons such as GM.Inst and CardSelector.Inst. EnterSingle fixes the random seed and the
 * saved tutorial progress, and PassMulligan keeps every offered card in both passes. xUnit builds
 * a new instance per test and disposes it afterwards, so Dispose clears static state that a test
 * may leave behind.
 */
using System;
using System.Linq;
using CardTypes;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>The battle screen around the board: the mulligan, the spell grave, the cheat button, the result and giving up.</summary>
    public class BattleScreenTests : IDisposable
    {
        /// <summary>
        /// Both values are static and outlive the test: the online test sets IsOnlineBattle, and a
        /// won map battle queues node-clear data, so without this the next test in the process
        /// could start online or with stale clears.
        /// </summary>
        public void Dispose()
        {
            StaticManager.IsOnlineBattle = false;
            DataManager.Inst.QueueNodeClearData.Clear();  // a won stage's rewards
        }

        static GM Gm { get { return GM.Inst; } }
        static Field[] Bottom { get { return FieldManager.Inst.BottomUnitField; } }

        /// <summary>
        /// Clicks are delivered to the game object, so any component on it can be passed.
        /// </summary>
        static void Click(Component c) { GameConsole.Click(c.gameObject); }

        /// <summary>The tutorial menu's last node (open to a player past the third tutorial) opens the first single
        /// battle with the mulligan of the player's deck.</summary>
        static CardSelector EnterSingle(Play play)
        {
            // A fixed seed keeps whatever the battle draws at random the same on each run.
            UnityEngine.Random.seed = 7;
            // Saved before the menu scene loads, so the menu reads this tutorial progress when it
            // starts.
            PlayerPrefs.SetInt("FirstTuto", 1);
            PlayerPrefs.SetInt("Tuto", 3);
            play.Load("EnterTutorial");
            // One second of engine time lets the menu finish starting before its node is clicked.
            Engine.RunFor(1f);
            GameConsole.Click(GameObject.Find("EnterTutorial/Node3"));
            // Waits for both the Single scene and a shown mulligan button; if 10 seconds of engine
            // time pass first, RunUntil gives false and the assert fails.
            Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "Single" && CardSelector.Inst.MulliBtn.gameObject.activeSelf, 10f));
            return CardSelector.Inst;
        }

        /// <summary>Presses the mulligan button (the chosen cards are swapped) and waits for the next pass or the dealt hands.</summary>
        static void Next(CardSelector selector, Func<bool> done)
        {
            // Each press ends one pass, units first and spells second; done says which screen
            // should follow.
            Click(selector.MulliBtn);
            Assert.True(Engine.RunUntil(done, 10f));
        }

        internal static void PassMulligan(CardSelector selector)
        {
            // With no card chosen, the first press keeps all offered units and brings up the spell
            // pass; the second keeps all spells and ends once GM has a current controller, that
            // is, once the hands are dealt.
            Next(selector, () => selector.IsMulliganMagic && selector.MulliBtn.gameObject.activeSelf);
            Next(selector, () => Gm.CurController != null);
        }

        [Fact]
        public void TheMulliganKeepsTheCardsLeftAndSwapsTheChosenOnesToTheBackOfTheDeck()
        {
            using (var play = new Play())
            using (TutorialTests.LogIn())
            {
                CardSelector selector = EnterSingle(play);
                // Card numbers of the four offered units, in order, taken before any swap.
                int[] units = selector.CardList.Select(c => c.ThisData.sn).ToArray();
                Click(selector.CardList[1]);
                Click(selector.CardList[2]);
                Next(selector, () => selector.IsMulliganMagic && selector.MulliBtn.gameObject.activeSelf);
                // The spell pass offers four spells, and only the last is chosen.
                int[] spells = selector.CardList.Select(c => c.ThisData.sn).ToArray();
                Click(selector.CardList[3]);
                Next(selector, () => Gm.CurController != null);

                var unitDeck = selector.ResultUnitDeck;
                // Traced: the unit deck still has 12 cards; kept cards 0 and 3 stay in their
                // slots, and swapped cards 1 and 2 move to the last two slots, 10 and 11.
                Assert.Equal(12, unitDeck.Count);
                Assert.Equal(new[] { units[0], units[3] }, new[] { unitDeck[0], unitDeck[3] });
                Assert.Equal(new[] { units[1], units[2] }, unitDeck.Skip(10));
                // Spells follow the same rule: the three kept stay first and the swapped fourth
                // goes last.
                Assert.Equal(spells.Take(3), selector.ResultMagicDeck.Take(3));
                Assert.Equal(spells[3], selector.ResultMagicDeck.Last());
                // Each hand is dealt from the top four of its result deck. That leaves 12 - 4 = 8
                // units and, from 18 spells, 14 in the decks.
                Assert.Equal(unitDeck.Take(4), Gm.UnitHandController.UnitList.Select(c => c.ThisData.sn));
                Assert.Equal(selector.ResultMagicDeck.Take(4), Gm.MagicHandController.MagicList.Select(c => c.ThisData.sn));
                Assert.Equal(new[] { 8, 14 }, new[] { Gm.BottomUnitDeck.Count, Gm.BottomMagicDeck.Count });
                Assert.False(selector.CardList[0].gameObject.activeSelf);
            }
        }

        [Fact]
        public void CardsLetGoGoBackOrLandAndTheGraveTakesSpentSpellsEarnsTheirElementsAndShowsTheLastFiveWhileHeld()
        {
            using (var play = new Play())
            using (TutorialTests.LogIn())
            {
                PassMulligan(EnterSingle(play));
                UIUserInfo.Inst.SetCost(true, 100);
                // A unit let go on the opponent's side goes back to the hand; on its own side it stays.
                UnitCard unit = Gm.UnitHandController.UnitList[0];
                TutorialTests.Drag(unit, FieldManager.Inst.TopUnitField[2]);
                Assert.Same(unit, Gm.UnitHandController.UnitList[0]);
                Assert.Null(FieldManager.Inst.TopUnitField[2].CurUnitCard);
                TutorialTests.Drag(unit, Bottom[2]);
                Assert.Same(unit, Bottom[2].CurUnitCard);

                GM.MagicHand hand = Gm.MagicHandController;
                // The swap button brings up the spell hand in place of the units.
                Click(Gm.SwapButton);
                Assert.True(hand.gameObject.activeSelf);
                // A spell let go off any target goes back to the hand.
                MagicCard held = hand.MagicList[0];
                TutorialTests.Drag(held, Bottom[4]);
                Assert.Same(held, hand.MagicList[0]);

                // Six spells are cast one after another. Spell 102 targets the bottom field area
                // as a whole (panel index 0); the others target the single slot 2 on the bottom,
                // where the unit landed.
                int[] cast = { 42, 105, 42, 105, 42, 102 };
                foreach (int sn in cast)
                {
                    // Each spell is added to the hand and cast through Execute. After 0.3 seconds
                    // the newest card is dropped on its panel, and the loop waits for the arcane
                    // phase to end before the next one.
                    hand.AddSnCard(sn);
                    hand.Execute();
                    Engine.RunFor(0.3f);
                    var type = sn == 102 ? TargetType.FieldArea : TargetType.Single;
                    TargetPanel panel = Gm.Targeting.GetTargetPanel(new TargetPanelData { TargetType = type, Sector = SectorType.Bottom, Index = sn == 102 ? 0 : 2 });
                    TutorialTests.Drag(hand.MagicList.Last(), panel);
                    Assert.True(Engine.RunUntil(() => !ArcaneManager.Inst.IsArcanePhase, 10f));
                }
                ArcaneGrave grave = Gm.BottomArcaneGrave;
                // Together the six spells add 4 to the good stack and 2 to the none stack, and the
                // last one cast, 102, is the card on view.
                Assert.Equal(new[] { 4, 2 }, new[] { grave.StackGood, grave.StackNone });
                Assert.Equal(102, grave.ViewCard.ThisData.sn);

                // Inactive cards are included so the hidden ones are counted; the card on view is
                // left out.
                var shown = grave.GetComponentsInChildren<MagicCard>(true).Where(c => c != grave.ViewCard).ToList();
                // Holding a press on the grave shows the last five spells, newest first. From 42,
                // 105, 42, 105, 42, 102 that gives 102, 42, 105, 42, 105.
                Input.Inject(Input.Kind.Down, grave.transform.position);
                Engine.RunFor(0.3f);
                Assert.Equal(new[] { 102, 42, 105, 42, 105 }, shown.Where(c => c.gameObject.activeSelf).Select(c => c.ThisData.sn));
                // Releasing hides all of them within a single frame.
                Input.Inject(Input.Kind.Up, grave.transform.position);
                Engine.Step();
                Assert.DoesNotContain(shown, c => c.gameObject.activeSelf);
            }
        }

        [Fact]
        public void TheCheatButtonsEleventhTapRefillsCostAndElements()
        {
            using (var play = new Play())
            {
                // Loads straight into a battle without logging in.
                play.Load("Battle");
                var cheat = GameObject.Find("CheatButton");
                // Ten taps change nothing yet, so the cost is still 0.
                for (int i = 0; i < 10; i++)
                    GameConsole.Click(cheat);
                Assert.Equal(0, UIUserInfo.Inst.BottomInfo.CurCost);
                GameConsole.Click(cheat);
                ArcaneGrave grave = Gm.BottomArcaneGrave;
                Assert.Equal(new[] { 100, 100, 100, 100 }, new[] { UIUserInfo.Inst.BottomInfo.CurCost, grave.CurStackNone, grave.CurStackGood, grave.CurStackEvil });
            }
        }

        [Fact]
        public void GivingUpAsksFirstThenShowsTheDefeatAndATapLeavesForTheMainMenu()
        {
            using (var play = new Play())
            using (TutorialTests.LogIn())
            {
                PassMulligan(EnterSingle(play));
                ResultPopup result = UnityEngine.Object.FindObjectOfType<ResultPopup>();
                // The give-up button first asks through the popup, whose title and text are
                // checked.
                Click(result.ResetButtonCollider);
                BasicPopup popup = BasicPopup.Inst;
                Assert.Equal(new[] { "승리 조건", "상대의 생명력을 0으로 만드세요." }, new[] { popup.Title.text, popup.InnerText.text });
                // Declining closes the popup, and even after 3 seconds no defeat is shown.
                Click(popup.ButtonNegative);
                Engine.RunFor(3f);
                Assert.False(result.Defeat.activeSelf);

                Click(result.ResetButtonCollider);
                Click(popup.ButtonPositive);
                // Waits until the defeat is on screen and the result's collider is enabled before
                // tapping the result.
                Assert.True(Engine.RunUntil(() => result.Defeat.activeSelf && result.ThisCollider.enabled, 5f));
                Assert.False(result.Victory.activeSelf);
                Click(result);
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "NewMain", 5f));
                Assert.False(PlayerPrefs.HasKey("TutoBattleNext"));
            }
        }

        [Fact]
        public void ASingleBattleFromAMapNodeGoesTurnByTurnThroughTheTurnButtonToAVictoryThatClearsTheNode()
        {
            using (var play = new Play())
            using (GameServer server = TutorialTests.LogIn())
            {
                UnityEngine.Random.seed = 7;
                // Reaches the battle through the menu's episode button, the world map's first node
                // and the node popup's Start button, not through the tutorial menu.
                GameConsole.Click(Engine.FindAny("MenuManager/BtnEpisode1"));
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "WorldMap"));
                // One more frame passes after the scene change before the map's node is clicked.
                Engine.Step();
                GameConsole.Click(Engine.FindAny("Map(Clone)/Node1"));
                Engine.RunFor(0.5f);
                GameConsole.Click(Engine.FindAny("SOUMapFactory/NodePopup/Start"));
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "Single" && CardSelector.Inst.MulliBtn.gameObject.activeSelf, 10f));
                PassMulligan(CardSelector.Inst);

                // The first turn: a unit lands (it battles from its side's next turn); past the units' phase none lands.
                UnitCard unit = Gm.UnitHandController.UnitList[0];
                // The first turn-button press moves to the spell phase. A second unit dropped
                // there on slot 4 does not land, and the placed unit cannot battle yet.
                TutorialTests.Drag(unit, Bottom[2]);
                Click(Gm.TurnButton);
                Assert.Equal(TurnButton.State.Magic, Gm.TurnButton.CurState);
                TutorialTests.Drag(Gm.UnitHandController.UnitList[0], Bottom[4]);
                Assert.Null(Bottom[4].CurUnitCard);
                Assert.False(unit.IsBattleActive);
                // The second press ends the player's turn.
                Click(Gm.TurnButton);
                // The computer's turn passes; the player's next begins with the draw and the vision skip.
                Assert.True(Engine.RunUntil(() => Gm.CurTurn && Gm.CurPhase == Phase.VisionSkip, 10f));
                Assert.True(unit.IsBattleActive);
                Assert.Equal(20, UIUserInfo.Inst.TopInfo.CurLife);
                Assert.Equal(new[] { 4, 4 }, new[] { Gm.UnitHandController.UnitList.Count, Gm.MagicHandController.MagicList.Count });
                MagicCard spell = Gm.MagicHandController.MagicList[1];
                // The spell is chosen during the vision skip and goes to GM's card pool once the
                // skip panel is tapped; the turn button then returns to the units' state.
                Click(spell);
                Engine.RunFor(0.4f);
                Click(Gm.VisionSkipPanel.SkipCollider);
                Assert.Contains(spell, Gm.MagicCardPool);
                Assert.Equal(TurnButton.State.Unit, Gm.TurnButton.CurState);

                // Sets the opponent's life to exactly the unit's attack. With attack 3 and life 20
                // the change is 3 - 20 = -17, which leaves 3.
                UIUserInfo.Inst.TopInfo.IncreaseLife(unit.BasicStats.CurAtk - UIUserInfo.Inst.TopInfo.CurLife);
                // Two presses pass the unit and spell phases.
                Click(Gm.TurnButton);
                Click(Gm.TurnButton);
                ResultPopup result = UnityEngine.Object.FindObjectOfType<ResultPopup>();
                Assert.True(Engine.RunUntil(() => result.Victory.activeSelf && result.ThisCollider.enabled, 5f));
                Assert.Equal("상대의 생명력이 다했습니다.", BattleLogRender.Inst.LabelLog.text);
                // The server records the victory as a clear of task 1 for user 101.
                Assert.Contains(server.Store.Clears, c => c.UserID == 101 && c.TaskID == 1);
                Click(result);
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "WorldMap", 5f));
                Engine.Step();
                // Back on the map, the first two nodes are clickable and the third is not.
                Assert.Equal(new[] { true, true, false }, SOUMapFactory.Inst.CurNodeManager.Nodes.Select(n => n.GetComponent<Collider>().enabled));
            }
        }

        [Fact]
        public void APlayerWhoseSpellDeckIsEmptyAtTheTurnLoses()
        {
            using (var play = new Play())
            using (TutorialTests.LogIn())
            {
                PassMulligan(EnterSingle(play));
                // With the spell deck emptied, ending the turn with two presses, as above, makes
                // the player lose, and the battle log shows the matching line.
                Gm.BottomMagicDeck.Clear();
                Click(Gm.TurnButton);
                Click(Gm.TurnButton);
                ResultPopup result = UnityEngine.Object.FindObjectOfType<ResultPopup>();
                Assert.True(Engine.RunUntil(() => result.Defeat.activeSelf, 10f));
                Assert.Equal("내 마법 카드가 다했습니다.", BattleLogRender.Inst.LabelLog.text);
            }
        }

        [Fact]
        public void AnOnlineOpponentGivingUpClosesTheOpenPopupAndCountsUpTheRankOfTheVictory()
        {
            using (var play = new Play())
            using (GameServer server = TutorialTests.LogIn())
            {
                UserData me = SOUWebService.Inst.MyData;
                // Seeds the server with a rank field that the logged-in user owns, with visitor
                // 103 and Joined set, and points MyData at it so the Battle scene loads as that
                // online battle.
                var field = new Store.Field { ID = 901, OwnerID = me.UserID, VisitID = 103, BattleType = Store.Rank, Joined = true };
                server.Store.Fields.Add(field);
                me.BattleFieldID = field.ID;
                me.BattleFieldOwner = true;
                me.CurBattleType = Store.Rank;
                StaticManager.IsOnlineBattle = true;
                play.Load("Battle");
                ResultPopup result = UnityEngine.Object.FindObjectOfType<ResultPopup>();
                // The player's own give-up popup is left open when the opponent gives up.
                Click(result.ResetButtonCollider);
                Assert.True(BasicPopup.Inst.gameObject.activeSelf);

                // A GiveUp command is pushed onto the receive queue, the way one from the opponent
                // would arrive.
                Gm.RefReceiveQueue.Enqueue(new GM.CommandValueData(GM.SendCommType.GiveUp, ""));
                Assert.True(Engine.RunUntil(() => result.Victory.activeSelf && result.ThisCollider.enabled, 5f));
                Assert.False(BasicPopup.Inst.gameObject.activeSelf);
                Assert.True(field.OwnerLeft);
                // After 0.4 seconds the rank text is still counting: it starts with Rank 1 and
                // already ends with (+25), but it has not reached 145.
                Engine.RunFor(0.4f);
                Assert.StartsWith("Rank 1", result.LabelRank.text);
                Assert.EndsWith("(+25)", result.LabelRank.text);
                Assert.NotEqual("Rank 145 (+25)", result.LabelRank.text);

                // The first tap jumps the count to its end; only the second tap leaves for the
                // main menu.
                Click(result);
                Assert.Equal("Rank 145 (+25)", result.LabelRank.text);
                Click(result);
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "NewMain", 5f));
            }
        }
    }
}
