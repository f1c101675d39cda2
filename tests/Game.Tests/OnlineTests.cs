using System;
using System.Linq;
using LitJson;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>What the logged-in game sends its server: crash mails and the online battle. Each test
    /// disposes its server before its play (see SceneTests).</summary>
    public class OnlineTests : IDisposable
    {

        public void Dispose()
        {
            StaticManager.IsOnlineBattle = false;
        }

        [Fact]
        public void AnExceptionInABattleMailsItsReportWithTheChainAndMailTestMailsToo()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());  // the title's data gives the mail's recipient
                play.Load("Battle");
                GM.Inst.MagicHandController.AddSnCard(103);
                ArcaneManager.Inst.SetTarget(true, GM.Inst.MagicHandController.MagicList[0]);
                GM.Inst.CurPhase = Phase.Magic;
                GameConsole.Call(GameObject.Find("GM/UnitHand"), "AddSnCard", new[] { "99999" });  // no such card

                Mail mail = Assert.Single(server.Mails);
                Assert.Equal(new[] { "tester@mail.example", "support@mail.example", "SOU [101/Tester] SOUException" }, new[] { mail.From, mail.To.Single(), mail.Subject });
                foreach (string part in new[] { "LevelName : Battle", "CurPhase : Magic, CurTurn : False, CurArcaneTurn : False",
                    "User:True, Sn:103, Name:" + DataManager.Inst.GetCardData(103).name + ", TargetCount:0", "FieldID:0 / My : 101 / Other : 0",
                    "NullReferenceException", "at GM+UnitHand.AddSnCard" })
                    Assert.Contains(part, mail.Body);

                SOUWebService.Inst.MailTest();
                Assert.Equal("TEst", server.Mails[1].Body);
            }
        }
    

        static SOUWebService SignIn(SOUWebService ws, string device)
        {
            ws.Init(device);
            ws.GetSession();
            Assert.True(Engine.RunUntil(() => ws.IsConnect));
            return ws;
        }

        /// <summary>The other player's client in this process: a web service of its own, signed in from its device
        /// (the game's "SOUWebService" object is the player's). Its object is inactive, so only its calls run: it
        /// neither mails the player's exceptions nor gives up when the test ends.</summary>
        static SOUWebService Opponent(string device)
        {
            var go = new GameObject("Opponent");
            go.SetActive(false);
            UnityEngine.Object.DontDestroyOnLoad(go);
            return SignIn(go.AddComponent<SOUWebService>(), device);
        }

        /// <summary>The commands the other side sent that the client had not read, as "Type:Value".</summary>
        static string[] Commands(SOUWebService ws)
        {
            return ws.GetBattleCommend().Select(c => JsonMapper.ToObject<GM.CommandValueData>(c.ValueList)).Select(c => c.Type + ":" + c.Value).ToArray();
        }

        static bool Send(SOUWebService ws, GM.SendCommType type, string value)
        {
            return ws.SendBattleCommend(0, 0, 0, JsonMapper.ToJson(new GM.CommandValueData(type, value)));
        }

        [Fact]
        public void TwoClientsMeetOnAFieldSeeEachOthersCommandsInOrderAndGivingUpEndsItForBothWithTheResultsRecorded()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());
                SOUWebService me = SOUWebService.Inst, rival = Opponent("headless-device-3");
                BattlePanel.Inst.ConnectBattle();
                Assert.True(me.OpenBattleField(1));
                var waiting = rival.GetNormalBattleFieldList(1);
                Assert.Equal(new[] { me.MyData.BattleFieldID, 101 }, new[] { waiting.Single().ID, waiting[0].OwnerID });
                Assert.True(rival.JoinBattleField(waiting[0].ID));
                Assert.True(me.GetBattleField(true, 5));
                Assert.Equal(103, me.MyData.BattleOtherUserID);
                me.MyData.LastBattleFieldInfo = me.GetBattleFieldInfo(me.MyData.BattleFieldID);
                Assert.NotEqual(me.MyData.MyTurn, rival.MyData.MyTurn);  // one of the two begins
                me.GetBattleTime(BattlePanel.BattleMode.Normal);
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.AverageBattleReadyTime == "00:00"));
                me.GetBattleTime(BattlePanel.BattleMode.Rank);  // no rank field was joined yet: the server's default
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.AverageBattleReadyTime == "01:00"));

                play.Load("Battle");
                GameConsole.TypeText(GameObject.Find("SimpleChat"), "hello");
                Assert.True(Send(rival, GM.SendCommType.SimpleChat, "one") && Send(rival, GM.SendCommType.GraveDrop, "103") && Send(rival, GM.SendCommType.SimpleChat, "two"));
                Assert.True(Engine.RunUntil(() => SimpleChat.Inst.LabelTopChat.text == "two"));
                Engine.RunFor(0.5f);
                Assert.Equal(new object[] { "hello", "two", 103 }, new object[] { SimpleChat.Inst.LabelBottomChat.text, SimpleChat.Inst.LabelTopChat.text, GM.Inst.TopArcaneGrave.ViewCard.ThisData.sn });

                GM.Inst.SendFieldDropData(new GM.FieldDropData(94, 2, new StatsSet(3, 3, 2, 2), 3));
                GameConsole.Call(GameObject.Find("ResultPopup"), "OpeEndPopup", new string[0]);
                GameConsole.Click(GameObject.Find("BasicPopup/ButtonPositive"));
                Assert.True(Engine.RunUntil(() => Engine.FindAny("ResultPopup/Defeat").activeSelf));
                string[] sent = Commands(rival);
                Assert.Equal(new[] { "SimpleChat:hello", "GiveUp:" }, new[] { sent[0], sent[2] });
                Assert.StartsWith("UnitDrop:{\"sn\":94,", sent[1]);  // a unit's drop goes as a command too
                Assert.Equal("20,0", rival.SOUBattleEnd(true));  // what the rival's result popup tells the server

                Store.Field field = server.Store.Fields.Single();
                Assert.True(field.OwnerLeft && field.VisitLeft);
                Assert.Equal(new[] { "101:103:False", "103:101:True" }, server.Store.Records.Skip(2).Select(r => r.UserID + ":" + r.PartnerID + ":" + r.Win));  // after the seed's two
            }
        }
    

        [Fact]
        public void ThePartnerCheckNoticesTheOpponentLeftWithoutAWordAndTheBattleEndsAsAWin()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());
                SOUWebService rival = Opponent("headless-device-3");
                BattlePanel.Inst.ConnectBattle();
                Assert.True(SOUWebService.Inst.OpenBattleField(1) && rival.JoinBattleField(SOUWebService.Inst.MyData.BattleFieldID));
                play.Load("Battle");
                Engine.RunFor(1f);
                rival.CloseBattleField();
                Assert.True(Engine.RunUntil(() => Engine.FindAny("ResultPopup/Victory").activeSelf, 10));
                Assert.Equal("101:103:True", server.Store.Records.Select(r => r.UserID + ":" + r.PartnerID + ":" + r.Win).Last());
            }
        }

        [Fact]
        public void AFriendBattleAskedFromTheFriendListIsSeenJoinedAndCancelledByTheFriendWhichOnlyClosesTheField()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());
                SOUWebService friend = Opponent("headless-device-2");
                Assert.Equal(-1, friend.CheckFrieldBattleRequest());
                GameConsole.Click(GameObject.Find("MenuManager/BtnFriend"));
                Assert.True(Engine.RunUntil(() => UnityEngine.Object.FindObjectOfType<FriendItem>() != null));
                GameConsole.Click(UnityEngine.Object.FindObjectOfType<FriendItem>().StateButton.gameObject);  // Friendly, online
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "Battle"));
                long id = friend.CheckFrieldBattleRequest();
                Assert.Equal(SOUWebService.Inst.MyData.BattleFieldID, id);
                Assert.True(friend.JoinBattleField(id));
                Assert.True(SOUWebService.Inst.GetBattleField(true));
                friend.SendFriendBattleCancel();
                Assert.True(Engine.RunUntil(() => server.Store.Fields.Single().OwnerLeft));
                Engine.RunFor(3f);
                Assert.False(Engine.FindAny("ResultPopup/Victory").activeSelf || Engine.FindAny("ResultPopup/Defeat").activeSelf);
                Assert.Equal(2, server.Store.Records.Count);  // the seed's: none recorded
            }
        }

        [Fact]
        public void TheAIQuestChecksCountTowardsTheDailyQuestsAndAchievementsButNotOnline()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                SOUWebService me = SignIn(SOUWebService.Inst, "headless-device-1");
                Func<int, int> count = task => server.Store.Quests.Where(p => p.UserID == 101 && p.TaskID == task).Sum(p => p.Count);
                me.CheckSingleModeData(true, 2, 0, 0);
                me.CheckSingleModeData(false, 2, 0, 0);  // a spell used against the AI
                Assert.True(Engine.RunUntil(() => count(2) == 1));
                me.CheckEventAIQuest(1, 0, 0);  // a win
                Assert.Equal(new[] { 1, 1, 1 }, new[] { count(2), count(1), server.Store.Achievements.Single(p => p.UserID == 101).Count });
            }
        }
    }
}
