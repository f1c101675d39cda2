/*
 * Covers what the logged-in game exchanges with its server: crash mails, matchmaking and battle
 * commands between two clients, a full battle against a second game process, the partner check,
 * friend battle cancelling and quest counting. The second client is either another SOUWebService
 * on an inactive object in this process (Opponent) or a separate Start.exe process driven through
 * its console (OtherGame). The Send and Commands helpers wrap battle commands as JSON
 * CommandValueData on the way out and back into "Type:Value" strings on the way in. Dispose clears
 * the static online flag after every test, because static state outlives both the scene and the
 * server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so the flag that
        /// battle tests set is cleared before the next test runs.
        /// </summary>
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
                // Magic card 103 becomes the arcane target in the Magic phase so the report has a
                // chain entry to describe; the console call then passes an unknown serial to raise
                // the exception.
                GM.Inst.MagicHandController.AddSnCard(103);
                ArcaneManager.Inst.SetTarget(true, GM.Inst.MagicHandController.MagicList[0]);
                GM.Inst.CurPhase = Phase.Magic;
                GameConsole.Call(GameObject.Find("GM/UnitHand"), "AddSnCard", new[] { "99999" });  // no such card

                // Exactly one mail is expected. Its subject carries the player's id and nickname,
                // and its body carries the scene, phase, chain entry, field ids and the stack
                // trace.
                Mail mail = Assert.Single(server.Mails);
                Assert.Equal(new[] { "tester@mail.example", "support@mail.example", "SOU [101/Tester] SOUException" }, new[] { mail.From, mail.To.Single(), mail.Subject });
                foreach (string part in new[] { "LevelName : Battle", "CurPhase : Magic, CurTurn : False, CurArcaneTurn : False",
                    "User:True, Sn:103, Name:" + DataManager.Inst.GetCardData(103).name + ", TargetCount:0", "FieldID:0 / My : 101 / Other : 0",
                    "NullReferenceException", "at GM+UnitHand.AddSnCard" })
                    Assert.Contains(part, mail.Body);

                // MailTest sends a second mail with a fixed body.
                SOUWebService.Inst.MailTest();
                Assert.Equal("TEst", server.Mails[1].Body);
            }
        }
    

        /// <summary>
        /// Inits the service for the device, asks for a session and steps frames until it reports a
        /// connection; the assert fails the test if it never connects.
        /// </summary>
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
            // The object is made inactive before AddComponent, so Unity does not run the
            // component's Awake or Start; DontDestroyOnLoad keeps it alive through the scene loads
            // that follow.
            var go = new GameObject("Opponent");
            go.SetActive(false);
            UnityEngine.Object.DontDestroyOnLoad(go);
            return SignIn(go.AddComponent<SOUWebService>(), device);
        }

        /// <summary>The commands the other side sent that the client had not read, as "Type:Value".</summary>
        static string[] Commands(SOUWebService ws)
        {
            // Each unread command's ValueList is JSON for a CommandValueData; a give-up, for
            // example, comes out as "GiveUp:" with an empty value.
            return ws.GetBattleCommend().Select(c => JsonMapper.ToObject<GM.CommandValueData>(c.ValueList)).Select(c => c.Type + ":" + c.Value).ToArray();
        }

        static bool Send(SOUWebService ws, GM.SendCommType type, string value)
        {
            // Only the JSON value matters to these tests, so the three numeric arguments are
            // passed as 0.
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
                // The player opens a normal field, the rival lists the waiting normal fields and
                // finds exactly that one, owned by 101, and joins it; GetBattleField then gives
                // the player 103 as the other user.
                BattlePanel.Inst.ConnectBattle();
                Assert.True(me.OpenBattleField(Store.Normal));
                var waiting = rival.GetNormalBattleFieldList(Store.Normal);
                Assert.Equal(new[] { me.MyData.BattleFieldID, 101 }, new[] { waiting.Single().ID, waiting[0].OwnerID });
                Assert.True(rival.JoinBattleField(waiting[0].ID));
                Assert.True(me.GetBattleField(true, 5));
                Assert.Equal(103, me.MyData.BattleOtherUserID);
                // LastBattleFieldInfo is filled in by hand before the Battle scene is loaded.
                me.MyData.LastBattleFieldInfo = me.GetBattleFieldInfo(me.MyData.BattleFieldID);
                Assert.NotEqual(me.MyData.MyTurn, rival.MyData.MyTurn);  // one of the two begins
                me.GetBattleTime(BattlePanel.BattleMode.Normal);
                // With the normal field just matched, the average ready time reads 00:00.
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.AverageBattleReadyTime == "00:00"));
                me.GetBattleTime(BattlePanel.BattleMode.Rank);  // no rank field was joined yet: the server's default
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.AverageBattleReadyTime == "01:00"));

                play.Load("Battle");
                // The player types "hello" into the bottom chat. The rival then sends, in order,
                // chat "one", a grave drop of card 103 and chat "two".
                GameConsole.TypeText(GameObject.Find("SimpleChat"), "hello");
                Assert.True(Send(rival, GM.SendCommType.SimpleChat, "one") && Send(rival, GM.SendCommType.GraveDrop, "103") && Send(rival, GM.SendCommType.SimpleChat, "two"));
                Assert.True(Engine.RunUntil(() => SimpleChat.Inst.LabelTopChat.text == "two"));
                Engine.RunFor(0.5f);
                // Half a second after "two" appears, the top chat holds only the latest message
                // and the top grave shows card 103.
                Assert.Equal(new object[] { "hello", "two", 103 }, new object[] { SimpleChat.Inst.LabelBottomChat.text, SimpleChat.Inst.LabelTopChat.text, GM.Inst.TopArcaneGrave.ViewCard.ThisData.sn });

                GM.Inst.SendFieldDropData(new GM.FieldDropData(94, 2, new StatsSet(3, 3, 2, 2), 3));
                // Calling OpeEndPopup and confirming the positive button gives up the battle, so
                // the Defeat view appears.
                GameConsole.Call(GameObject.Find("ResultPopup"), "OpeEndPopup", new string[0]);
                GameConsole.Click(GameObject.Find("BasicPopup/ButtonPositive"));
                Assert.True(Engine.RunUntil(() => Engine.FindAny("ResultPopup/Defeat").activeSelf));
                // The rival reads the player's three commands in send order: the chat, the unit
                // drop and the give-up.
                string[] sent = Commands(rival);
                Assert.Equal(new[] { "SimpleChat:hello", "GiveUp:" }, new[] { sent[0], sent[2] });
                Assert.StartsWith("UnitDrop:{\"sn\":94,", sent[1]);  // a unit's drop goes as a command too
                Assert.Equal("90,0", rival.SOUBattleEnd(true));  // what the rival's result popup tells the server

                // Both sides are marked as left, and the two records added after the seed's two
                // are a loss for 101 and a win for 103.
                Store.Field field = server.Store.Fields.Single();
                Assert.True(field.OwnerLeft && field.VisitLeft);
                Assert.Equal(new[] { "101:103:False", "103:101:True" }, server.Store.Records.Skip(2).Select(r => r.UserID + ":" + r.PartnerID + ":" + r.Win));  // after the seed's two
            }
        }
    

        /// <summary>The other player's game: the start, run from the console with its own device and data folder.</summary>
        sealed class OtherGame : IDisposable
        {
            /// <summary>
            /// Both standard input and standard output of this process are redirected in the
            /// constructor; Run writes to one and reads from the other.
            /// </summary>
            readonly Process process;
            /// <summary>
            /// A GUID in the name gives each instance its own temporary folder, which Dispose
            /// deletes.
            /// </summary>
            readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-other-" + Guid.NewGuid().ToString("N"));

            public OtherGame(string device, string serverUrl)
            {
                // mono runs Start.exe from the test's base directory; UseShellExecute has to be
                // false for .NET to redirect the streams.
                var info = new ProcessStartInfo("mono", "Start.exe") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
                // The device, data folder, server URL and a pace of 0 reach the child through
                // environment variables.
                info.EnvironmentVariables["GAME_DEVICE_ID"] = device;
                info.EnvironmentVariables["GAME_DATA_DIR"] = dataDir;
                info.EnvironmentVariables["GAME_SERVER_URL"] = serverUrl;
                info.EnvironmentVariables["GAME_PACE"] = "0";
                process = Process.Start(info);
            }

            /// <summary>Runs the commands and answers what they printed.</summary>
            public string Run(params string[] commands)
            {
                // After the commands, "show Done." asks for an object that does not exist. The
                // reply line "! no object Done." marks the end of this batch's output, so reading
                // stops there without waiting for the process to exit. If the stream closes first,
                // ReadLine returns null and the loop also ends.
                foreach (string c in commands) process.StandardInput.WriteLine(c);
                process.StandardInput.WriteLine("show Done.");
                var lines = new List<string>();
                for (string line = process.StandardOutput.ReadLine(); line != null && line != "! no object Done."; line = process.StandardOutput.ReadLine())
                    lines.Add(line);
                return string.Join("\n", lines);
            }

            public void Dispose()
            {
                // quit asks the game to exit, and the process is killed if it has not exited
                // within 10 seconds; an IOException from deleting the folder is ignored.
                process.StandardInput.WriteLine("quit");
                if (!process.WaitForExit(10000)) process.Kill();
                try { Directory.Delete(dataDir, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void TwoGamesPlayABattleTheOthersMovesShowOnTheTopSideTheChainResolvesAlikeAndTheLoserSeesItsDefeatAfterTheWinnerLeft()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            using (var other = new OtherGame("headless-device-2", server.Url))
            {
                // A fixed seed makes this game's random draws repeat from run to run.
                UnityEngine.Random.seed = 7;
                Assert.True(Start.Program.Login());
                // Field 901 is added straight into the store as a friend battle owned by 101
                // against 102, with the owner's first turn. The player's data is then pointed at
                // it as owner before Battle loads.
                server.Store.Fields.Add(new Store.Field { ID = 901, OwnerID = 101, VisitID = 102, BattleType = Store.Friend, FirstTurn = true });
                UserData me = SOUWebService.Inst.MyData;
                me.BattleFieldID = 901;
                me.BattleFieldOwner = true;
                me.LastBattleFieldInfo = SOUWebService.Inst.GetBattleFieldInfo(901);
                StaticManager.IsOnlineBattle = true;
                play.Load("Battle");
                // The other game's menu lists the seeded friend, which shows it has signed in.
                Assert.Contains("Friendly", other.Run("wait 1", "show MenuManager"));
                // The other game joins field 901, connects, loads Battle and passes its mulligan
                // twice, with waits between the steps.
                other.Run("call SOUWebService JoinFriendBattleField 901", "call Lobby ConnectBattle", "load Battle",
                    "wait 3", "click CardSelector/MulliBtn", "wait 3", "click CardSelector/MulliBtn", "wait 8");
                // This game waits up to 10 seconds for its own mulligan button before passing it.
                Assert.True(Engine.RunUntil(() => CardSelector.Inst.MulliBtn.gameObject.activeSelf, 10f));
                BattleScreenTests.PassMulligan(CardSelector.Inst);
                Assert.True(GM.Inst.CurTurn);  // the field's owner begins

                GM gm = GM.Inst;
                // The first unit in hand goes to bottom slot 2. Card 42 is then added, the swap
                // button switches to the magic hand, and the spell is dragged onto that slot's
                // single target.
                UnitCard unit = gm.UnitHandController.UnitList[0];
                TutorialTests.Drag(unit, FieldManager.Inst.BottomUnitField[2]);
                gm.MagicHandController.AddSnCard(42);  // gives a unit of its own side 2 health
                GameConsole.Click(gm.SwapButton.gameObject);
                TutorialTests.Drag(gm.MagicHandController.MagicList.Last(), Engine.FindAny("GM/Targeting/BottomSingle2").transform);
                // top is the other game's printout of the unit up to its health value: the attack
                // is filled in, and each assert appends the health it expects.
                string top = "UnitCard(Clone) @(0, 1, -1) [UnitCard, BoxCollider]\n  Stun @(0, 1, -1) [StunEffect]\n    Anim (inactive) @(0, 1, -1) [tk2dSpriteAnimator]\n"
                    + "  TmAtk @(0, 1, -1) [TextMeshPro] text=\"" + unit.BasicStats.CurAtk + "\"\n  TmHp @(0, 1, -1) [TextMeshPro] text=\"";
                // While the spell waits in the chain, the other game already shows the unit with
                // its health before the spell, and the spell's sprite 42.
                string seen = other.Run("wait 2", "show Board/UnitCard(Clone)", "show ArcaneManager/ArcaneList");
                Assert.Contains(top + unit.BasicStats.CurHp + "\"", seen);
                Assert.Contains("sprite=\"42\"", seen);

                other.Run("click TurnButton", "wait 3");  // the other lets the spell pass
                // Once the chain is empty and no motion runs, the unit has its card's health plus
                // 2, and the other game prints the same value.
                Assert.True(Engine.RunUntil(() => ArcaneManager.Inst.ChainCardList.Count == 0 && !ArcaneManager.Inst.isMotion, 5f));
                Assert.Equal(unit.ThisData.hp + 2, unit.BasicStats.CurHp);
                Assert.Contains(top + unit.BasicStats.CurHp + "\"", other.Run("show Board/UnitCard(Clone)"));

                // This game ends its turn. The other skips its vision, swaps hands and drops its
                // first unit on its bottom slot 4, which appears here in top slot 4.
                GameConsole.Click(gm.TurnButton.gameObject);
                Engine.RunFor(2f);
                Assert.False(gm.CurTurn || ArcaneManager.Inst.CurArcaneTurn);  // nor a spell of its own in the other's turn
                other.Run("wait 8", "click VisionSkip/SkipCollider", "click SwapButton", "drag GM/UnitHand/UnitCard(Clone)#0 Board/BottomUnit4", "wait 1");
                Assert.True(Engine.RunUntil(() => FieldManager.Inst.TopUnitField[4].CurUnitCard != null, 5f));

                // The other's unit brings this player down in its next battle; the other's game ends it first.
                other.Run("click TurnButton", "wait 1", "click TurnButton", "wait 1");
                Assert.True(Engine.RunUntil(() => gm.CurTurn && gm.CurPhase == Phase.VisionSkip, 10f));
                // The interval is kept so it can be restored once the other game has left.
                float checkTime = gm.PartnerCheckTime;
                gm.PartnerCheckTime = 0f;  // once the pending check is made, this game asks for its partner at each frame, not for moves
                Engine.RunFor(checkTime);
                // These clicks play through this game's turn until it is no longer its turn.
                GameConsole.Click(gm.VisionSkipPanel.SkipCollider.gameObject);
                GameConsole.Click(gm.TurnButton.gameObject);
                GameConsole.Click(gm.TurnButton.gameObject);
                Assert.True(Engine.RunUntil(() => !gm.CurTurn, 10f));
                // This player's life is set to 1: the increase is 1 minus the current life, so 20
                // gives -19.
                UIUserInfo.Inst.BottomInfo.IncreaseLife(1 - UIUserInfo.Inst.BottomInfo.CurLife);
                // The first two store users, 101 and 102, have their powder saved to check the
                // loss and win rewards.
                int[] powder = server.Store.Users.Take(2).Select(u => u.Powder).ToArray();
                // The other game makes the same cut of -19 on its top info, plays its turn, and
                // its result popup shows Victory.
                Assert.Contains("Victory @", other.Run("call UIUserInfo/TopInfo IncreaseLife -19", "wait 8", "click VisionSkip/SkipCollider",
                    "click TurnButton", "wait 1", "click TurnButton", "wait 5", "show ResultPopup/Victory"));
                Store.Field field = server.Store.Fields.Single(f => f.ID == 901);
                // SpinWait blocks without stepping any frames until the store marks the visitor as
                // left, for up to 10 seconds.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => field.VisitLeft, 10000));
                Engine.Step();  // the partner's check goes before the other's last moves are asked for
                gm.PartnerCheckTime = checkTime;
                ResultPopup result = UnityEngine.Object.FindObjectOfType<ResultPopup>();
                Assert.True(Engine.RunUntil(() => result.Victory.activeSelf || result.Defeat.activeSelf, 10f));
                Assert.True(result.Defeat.activeSelf);
                // The loser 101 gains the rule's BattleLose powder and the winner 102 gains
                // BattleWin; the new records list the winner first.
                Assert.Equal(new[] { powder[0] + server.Store.Rule.BattleLose, powder[1] + server.Store.Rule.BattleWin }, server.Store.Users.Take(2).Select(u => u.Powder));
                Assert.Equal(new[] { "102:101:True", "101:102:False" }, server.Store.Records.Skip(2).Select(r => r.UserID + ":" + r.PartnerID + ":" + r.Win));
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
                Assert.True(SOUWebService.Inst.OpenBattleField(Store.Normal) && rival.JoinBattleField(SOUWebService.Inst.MyData.BattleFieldID));
                play.Load("Battle");
                // After a second of battle, the rival closes its field without sending a give-up.
                // The partner check then shows Victory and records a win for 101 against 103.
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
                // Before the click the check answers -1; after the player's friend battle starts,
                // it answers the player's field id.
                Assert.Equal(-1, friend.CheckFrieldBattleRequest());
                GameConsole.Click(GameObject.Find("MenuManager/BtnFriend"));
                Assert.True(Engine.RunUntil(() => UnityEngine.Object.FindObjectOfType<FriendItem>() != null));
                GameConsole.Click(UnityEngine.Object.FindObjectOfType<FriendItem>().StateButton.gameObject);  // Friendly, online
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "Battle"));
                long id = friend.CheckFrieldBattleRequest();
                Assert.Equal(SOUWebService.Inst.MyData.BattleFieldID, id);
                Assert.True(friend.JoinBattleField(id));
                Assert.True(SOUWebService.Inst.GetBattleField(true));
                // After the friend cancels, the store marks the field's owner as left; three more
                // seconds show neither result view, and the record count stays at the seed's two.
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
                // This test only signs in; it does not load the menu.
                SOUWebService me = SignIn(SOUWebService.Inst, "headless-device-1");
                // count sums the progress rows of player 101 for one task id, so duplicate rows
                // still add up.
                Func<int, int> count = task => server.Store.Quests.Where(p => p.UserID == 101 && p.TaskID == task).Sum(p => p.Count);
                // The two CheckSingleModeData calls together raise task 2 by one, and the win then
                // adds one each to task 1 and to the achievement.
                me.CheckSingleModeData(true, 2, 0, 0);
                me.CheckSingleModeData(false, 2, 0, 0);  // a spell used against the AI
                Assert.True(Engine.RunUntil(() => count(2) == 1));
                me.CheckEventAIQuest(1, 0, 0);  // a win
                Assert.Equal(new[] { 1, 1, 1 }, new[] { count(2), count(1), server.Store.Achievements.Single(p => p.UserID == 101).Count });
            }
        }
    }
}
