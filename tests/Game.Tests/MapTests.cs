/*
 * Tests the world map, the episode entry buttons and the tutorial menu by logging in against
 * Play.Serve, tapping objects by path and waiting on scene loads through Loaded. Episode logs in
 * first if the player is not already on the main menu, then taps that episode's button; the map
 * scene is stepped one frame before its nodes are read. Map and tutorial choices are kept on the
 * shared DataManager.Inst and in PlayerPrefs, and tests also read them to see which stage a tap
 * selected. Dispose clears the DataManager fields after every test so that no selection or queued
 * node clear carries over.
 */
using System;
using System.Linq;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>The world map, episodes and the tutorial menu (issue 17), entered from the main menu as the start has it.</summary>
    public class MapTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards. Resetting the
        /// shared DataManager here means every test starts with no episode, stage or node selected
        /// and with an empty clear queue.
        /// </summary>
        public void Dispose()
        {
            DataManager.Inst.SelectEpisodeID = 0;
            DataManager.Inst.SelectEpisodeType = CardTypes.EpisodeType.None;
            DataManager.Inst.SelectStageString = null;
            DataManager.Inst.CurrentNodeValue = 0;
            DataManager.Inst.IsSingleClear = false;
            DataManager.Inst.QueueNodeClearData.Clear();
        }

        static void Tap(string path) { GameConsole.Click(Engine.FindAny(path)); }

        /// <summary>
        /// Returns false if the scene never loads within RunUntil's limit, so callers wrap it in
        /// Assert.True.
        /// </summary>
        static bool Loaded(string scene) { return Engine.RunUntil(() => Application.loadedLevelName == scene); }

        /// <summary>Logs in, then taps the main menu's button of the episode.</summary>
        static void Episode(int id)
        {
            // Any other scene, including the map or tutorial, is left by logging in again, which
            // returns to the main menu.
            if (Application.loadedLevelName != "NewMain") Assert.True(Start.Program.Login());
            Tap("MenuManager/BtnEpisode" + id);
        }

        [Fact]
        public void TheWorldMapShowsThePlayerAndTheEpisodesNodesAndItsButtonsWork()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Episode(1);
                Assert.True(Loaded("WorldMap"));
                // One frame lets the map build its nodes and labels before they are read.
                Engine.Step();
                SOUMapFactory map = SOUMapFactory.Inst;
                Store.User user = server.Store.Users.Single(u => u.ID == 101);
                Assert.Equal(new[] { "Tester", user.Gems.ToString(), "300", "1" },
                    new[] { map.LabelNickName.text, map.LabelGemStone.text, map.LabelPowder.text, map.ProfileIcon.sprite2D.name });
                // On a fresh account only the first node's collider is enabled, so only it can be
                // tapped.
                Assert.Equal(new[] { true, false, false }, map.CurNodeManager.Nodes.Select(n => n.GetComponent<Collider>().enabled));
                // The opened node shows an unlock effect that is removed within about 1.5 seconds.
                Assert.NotNull(GameObject.Find("UNLOCK_STORY(Clone)")); // the open node's icon pops
                Engine.RunFor(1.5f);
                Assert.Null(GameObject.Find("UNLOCK_STORY(Clone)"));

                Tap("SOUMapFactory/BtnFriend");
                Assert.True(UIFriend.Inst.FriendPanel.gameObject.activeSelf);
                Tap("UIFriend/FriendPanel/Close");
                int loads = 0;
                // Counts every load of the Tutorial scene, so a repeated tap that loads twice is
                // caught.
                Engine.RegisterScene("Tutorial", () => loads++);
                Tap("Stage2");
                // A second tap while the first load is fading must not start another load.
                Tap("Stage2");
                Engine.RunFor(0.35f);
                // After 0.35 s the fade panel is almost opaque while the load is in progress.
                Assert.True(Engine.FindAny("FadeAsyncLoad").GetComponent<UIPanel>().alpha > 0.8f);
                Assert.True(Loaded("Tutorial"));
                Engine.RunFor(0.5f);
                Assert.Equal(1, loads);
                // The tapped node's number is stored as the selected stage string.
                Assert.Equal("2", DataManager.Inst.SelectStageString);

                Episode(1);
                Assert.True(Loaded("WorldMap"));
                Tap("SOUMapFactory/BtnMainMenu");
                Assert.True(SOUMapFactory.Inst.FadePanel.gameObject.activeSelf);
                Assert.True(Loaded("NewMain"));
            }
        }

        [Fact]
        public void ABoughtEpisodeOpensItsMapAndAClearedNodeOpensTheNextWithItsRewardsInThePopup()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Episode(2);
                Store.User user = server.Store.Users.Single(u => u.ID == 101);
                // The first tap buys the episode. The menu's gem label drops from 505 to 305 and
                // the server records the episode as owned.
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.GemStoneLabel.text == "305")); // 200 gems paid
                Assert.Contains(2, user.Episodes);
                // Tapping the bought episode opens its map, whose only node is node 4.
                Tap("MenuManager/BtnEpisode2");
                Assert.True(Loaded("WorldMap"));
                Engine.Step();
                Assert.Equal(new[] { 4 }, SOUMapFactory.Inst.CurNodeManager.Nodes.Select(n => n.NodeID));

                SOUWebService ws = SOUWebService.Inst;
                // Episode 1 is selected again so the map built next is that episode's.
                DataManager.Inst.SelectEpisodeID = 1;
                play.Load("WorldMap");
                // ClearNode queues the clear result, which the map reads on its next load.
                ws.ClearNode(1); // as a won stage does
                Assert.Equal(new[] { "62" }, DataManager.Inst.QueueNodeClearData.Select(d => d.StringValue));
                // Reloading the map takes in the queued clear: node 1 is counted once, node 2
                // opens and the clear effect plays.
                play.Load("WorldMap");
                Engine.Step();
                Assert.Equal(1, ws.NodeClearData[1][1].ClearCount);
                Assert.Equal(new[] { true, true, false }, SOUMapFactory.Inst.CurNodeManager.Nodes.Select(n => n.GetComponent<Collider>().enabled));
                Assert.NotNull(GameObject.Find("CLEAR_NORMAL(Clone)"));

                Tap("Map(Clone)/Node2");
                PopUp popup = SOUMapFactory.Inst.NodePopup;
                // The node popup fills its rewards after the tap, so the test waits for the second
                // icon.
                Assert.True(Engine.RunUntil(() => popup.RewardIcons[1].gameObject.activeSelf));
                Assert.Equal(new[] { "68", "41" }, popup.RewardIcons.Take(2).Select(i => i.sprite2D.name));
                // The second reward shows a count of one.
                Assert.Equal("x 1", popup.RewardCounts[1].text);
            }
        }

        [Fact]
        public void TheFirstTutorialMenuShowsTheFirstPageAndOpensOnlyTheFirstTutorial()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                // TitleTests.Session prepares a logged-in session without going through the main
                // menu.
                TitleTests.Session();
                play.Load("EnterTutorial");
                var tuto = Object.FindObjectOfType<EnterTutorial>();
                Assert.NotNull(GameObject.Find("KR_FirstTuto(Clone)"));
                // With no tutorial progress stored, only the first node box accepts taps.
                Assert.Equal(new[] { true, false, false, false }, tuto.NodesBox.Select(b => b.enabled));
                Tap("EnterTutorial/Node1");
                // Tapping a locked node keeps the player on the tutorial menu.
                Engine.RunFor(0.5f);
                Assert.Equal("EnterTutorial", Application.loadedLevelName);
                Tap("EnterTutorial/Node0");
                Assert.True(Loaded("Tutorial"));
                // The first node selects stage "1" before the Tutorial scene loads.
                Assert.Equal("1", DataManager.Inst.SelectStageString);
            }
        }

        [Fact]
        public void ALaterTutorialMenuFadesInMovesTheHighlightToTheProgressAndLoadsItsStagesOrSkips()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                TitleTests.Session();
                // The first tutorial is marked as done and progress is set to 3, which unlocks
                // every node.
                PlayerPrefs.SetInt("FirstTuto", 1);
                PlayerPrefs.SetInt("Tuto", 3);
                play.Load("EnterTutorial");
                var tuto = Object.FindObjectOfType<EnterTutorial>();
                // The menu opens fully faded and is clear after one second.
                Assert.Equal(1f, tuto.Fade.alpha);
                Engine.RunFor(1f);
                Assert.Equal(0f, tuto.Fade.alpha);
                // The highlight has moved to the stored progress.
                Assert.Equal(180f, tuto.BackWhite.transform.localPosition.x, 2);
                Assert.True(tuto.NodesBox.All(b => b.enabled));
                Tap("EnterTutorial/Node3");
                Assert.True(Loaded("Single"));
                Assert.Equal(new object[] { 8, CardTypes.EpisodeType.SOU_EP0, 4 },
                    new object[] { DataManager.Inst.CurrentNodeValue, DataManager.Inst.SelectEpisodeType, PlayerPrefs.GetInt("Tuto") });

                play.Load("EnterTutorial");
                Engine.RunFor(1f);
                // With progress 4 the highlight ends further along.
                Assert.Equal(360f, Object.FindObjectOfType<EnterTutorial>().BackWhite.transform.localPosition.x, 2);
                Tap("EnterTutorial/Skip");
                // Skip first asks for confirmation, and only the positive answer returns to the
                // main menu.
                Assert.Equal("튜토리얼 스킵", BasicPopup.Inst.Title.text);
                Tap("BasicPopup/ButtonPositive");
                Assert.True(Loaded("NewMain"));
            }
        }
    }
}
