using System;
using System.Linq;
using CardTypes;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>The tutorial's four stages, played on the Tutorial scene as EnterTutorial selects them, by taps and drags.</summary>
    public class TutorialTests
    {

        /// <summary>The seeded player logged in on a server of the test's own (disposed before the play, as at a real quit).</summary>
        internal static GameServer LogIn()
        {
            var server = Play.Serve();
            Assert.True(Start.Program.Login());
            return server;
        }

        static Field[] Bottom { get { return FieldManager.Inst.BottomUnitField; } }
        static Field[] Top { get { return FieldManager.Inst.TopUnitField; } }

        /// <summary>A tap where nothing is (the stages wait for any tap).</summary>
        internal static void Tap()
        {
            var p = new Vector3(8, 8, 0);
            Input.Inject(Input.Kind.Down, p);
            Engine.Step();
            Input.Inject(Input.Kind.Up, p);
            Engine.Step();
        }

        /// <summary>Taps every half second until the condition holds.</summary>
        internal static void TapUntil(Func<bool> done, float maxSeconds = 60f)
        {
            for (float t = 0; !done(); t += 0.5f)
            {
                Assert.True(t < maxSeconds, "timed out");
                Tap();
                Engine.RunFor(0.5f);
            }
        }

        internal static void Drag(Component from, Component to)
        {
            GameConsole.Drag(from.gameObject, to.gameObject);
            Engine.RunFor(0.5f);
        }

        static GMTutorial Load(Play play, string stage)
        {
            DataManager.Inst.SelectStageString = stage;
            play.Load("Tutorial");
            return GMTutorial.TutoInst;
        }

        static void Ends(int progress)
        {
            TapUntil(() => Application.loadedLevelName == "EnterTutorial");
            Assert.Equal(progress, PlayerPrefs.GetInt("Tuto"));
        }

        [Fact]
        public void StageOneDealsItsUnitsLetsOnlyTheLitOneOnItsOpenSlotThenAttacksAndBattles()
        {
            using (var play = new Play())
            using (LogIn())
            {
                GMTutorial tuto = Load(play, "1");
                var hand = tuto.UnitHandController.UnitList;
                TapUntil(() => tuto.CurTutoState == GMTutorial.TutoControllState.UnitDrop);
                Assert.Equal(new[] { 93, 94, 96, 97 }, hand.Select(c => c.ThisData.sn));
                Assert.Equal(new[] { true, true, false, true, true, true }, Bottom.Select(f => f.IsBlock));
                Assert.Equal(62, Top[2].CurUnitCard.ThisData.sn);

                // An unlit card is not picked; the lit one let go on a blocked slot goes back to its place in the hand.
                Drag(hand[0], Bottom[2]);
                UnitCard archmage = hand[3];
                Vector3 home = archmage.CachedTransform.position;
                Drag(archmage, Bottom[0]);
                Assert.Null(Bottom[2].CurUnitCard);
                Assert.Null(Bottom[0].CurUnitCard);
                Assert.Same(archmage, hand[3]);
                Assert.Equal(home, archmage.CachedTransform.position);

                Drag(archmage, Bottom[2]);
                Assert.Same(archmage, Bottom[2].CurUnitCard);
                Assert.Equal(6, UIUserInfo.Inst.BottomInfo.CurCost);
                TapUntil(() => tuto.CurTutoState == GMTutorial.TutoControllState.UnitDrop);
                Drag(hand[1], Bottom[3]);
                Assert.Equal(94, Bottom[3].CurUnitCard.ThisData.sn);

                // The opponent's turn: two more units, and its wolf pup attacks the archmage (who hits back).
                TapUntil(() => Top[2].CurUnitCard.BasicStats.CurHp < 4);
                Assert.Equal(new[] { 18, 62 }, new[] { Top[3], Top[4] }.Select(f => f.CurUnitCard.ThisData.sn));
                Assert.Equal(new[] { 3, 1 }, new[] { archmage, Top[2].CurUnitCard }.Select(u => u.BasicStats.CurHp));

                // The player's turn: every card lit and every slot open for three drops; then the battle hits the opponent.
                TapUntil(() => tuto.CurTutoState == GMTutorial.TutoControllState.UnitDrop);
                Assert.Equal(4, hand.Count);
                Assert.All(hand, c => Assert.True(c.thisCollider.enabled));
                foreach (int slot in new[] { 0, 4, 5 })
                    Drag(hand[hand.Count - 1], Bottom[slot]);
                Assert.All(new[] { 0, 4, 5 }, i => Assert.NotNull(Bottom[i].CurUnitCard));
                TapUntil(() => UIUserInfo.Inst.TopInfo.CurLife < 20);
                Ends(1);
            }
        }

        [Fact]
        public void StageTwoChainsTwoSpellsAndTheOpponentsAndFightsTheBattle()
        {
            using (var play = new Play())
            using (LogIn())
            {
                GMTutorial tuto = Load(play, "2");
                Transform boar = tuto.Targeting.transform.Find("TopSingle3");
                foreach (int cast in new[] { 1, 3 })
                {
                    TapUntil(() => tuto.CurTutoState == GMTutorial.TutoControllState.UseMagic);
                    // Only the scripted spell is picked up.
                    Drag(tuto.MagicHandController.MagicList[0], boar);
                    Assert.Equal(cast - 1, ArcaneManager.Inst.ChainCardList.Count);
                    Drag(tuto.MagicHandController.MagicList[2], boar);
                    Assert.Equal(cast, ArcaneManager.Inst.ChainCardList.Count);
                }

                // Ice (2) and fire (3) outlast the opponent's blessing (+2) on the boar (3 health).
                TapUntil(() => tuto.CurPhase == Phase.End);
                Assert.Empty(ArcaneManager.Inst.ChainCardList);
                Assert.Null(Top[3].CurUnitCard);
                Assert.Equal(2, tuto.MagicHandController.MagicList.Count);
                Ends(2);
            }
        }

        [Fact]
        public void StageThreeEarnsAndPaysElementsSetsACardFaceDownAndSkipsAVisionToTheGrave()
        {
            using (var play = new Play())
            using (LogIn())
            {
                GMTutorial tuto = Load(play, "3");
                ArcaneGrave grave = tuto.BottomArcaneGrave;
                var hand = tuto.MagicHandController.MagicList;
                TapUntil(() => tuto.CurTutoState == GMTutorial.TutoControllState.UseMagic);
                // The two thrown spells earned a good and a plain element; the shot pays the plain one.
                Assert.Equal(new[] { "1", "1" }, new[] { grave.TmNone.text, grave.TmGood.text });
                Drag(hand[3], tuto.Targeting.transform.Find("TopSingle3"));
                Assert.Equal("0", grave.TmNone.text);
                TapUntil(() => Top[3].CurUnitCard == null && grave.StackNone == 2);

                // The snipe is set face down on a spell field, turned as the field is.
                TapUntil(() => tuto.CurTutoState == GMTutorial.TutoControllState.UseMagic && hand.Count == 4);
                MagicCard snipe = hand[2];
                Field slot = FieldManager.Inst.BottomMagicField[0];
                Drag(snipe, slot);
                Assert.Same(snipe, slot.CurMagicCard);
                Assert.True(snipe.isReverse);
                Assert.Equal(slot.transform.rotation, snipe.CachedTransform.rotation);

                // Vision skip: the toast asks, a tapped spell is chosen, the button throws it into the grave.
                TapUntil(() => tuto.CurTutoState == GMTutorial.TutoControllState.VisionSkip);
                UILabel toast = BattleLogRender.Inst.LabelLog;
                Engine.RunFor(0.3f);
                Assert.Equal(new object[] { "버릴 비전을 선택해주세요", 1f }, new object[] { toast.text, toast.alpha });
                MagicCard sword = hand[1];
                GameConsole.Click(sword.gameObject);
                Assert.Equal(1, tuto.VisionSkipPanel.SelectedIndex);
                GameConsole.Click(tuto.VisionSkipPanel.SkipCollider.gameObject);
                Engine.RunFor(0.5f);
                Assert.DoesNotContain(sword, hand);
                Assert.Equal(new[] { 3, 105 }, new[] { grave.StackNone, grave.ViewCard.ThisData.sn });
                Assert.Equal(0f, toast.alpha);
                Ends(3);
            }
        }

        [Fact]
        public void StageFourMovesOnToTheFirstSingleBattle()
        {
            using (var play = new Play())
            using (LogIn())
            {
                GMTutorial tuto = Load(play, "4");
                Assert.True(Engine.RunUntil(() => tuto.Slide.OnComplete != null, 5f));
                GameConsole.Click(tuto.Slide.gameObject);
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "Single", 5f));
                Assert.Equal(EpisodeType.SOU_EP0, DataManager.Inst.SelectEpisodeType);
                Assert.Equal(8, DataManager.Inst.CurrentNodeValue);
            }
        }
    }
}
