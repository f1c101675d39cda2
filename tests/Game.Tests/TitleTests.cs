/*
 * Checks the title's server work against a local game server: each test opens a Play and a served
 * GameServer, logs in through Start.Program or opens a session directly, then compares the web
 * service's data, the menu's labels and the store's user record. Me finds that record by the
 * device's unique identifier, so a test reads or edits the server side of the same player the
 * client is logged in as. Dispose clears GAME_DEVICE_ID after every test, so only the new-device
 * test runs under a fresh identifier.
 */
using System;
using System.Linq;
using System.Reflection;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>The title's jobs through SOUWebService (issue 12): the server gate, the log-in, the title's data, the
    /// player's figures and state, icon, language, linked accounts and the nickname check. As in SceneTests, each
    /// test disposes its server before its play.</summary>
    public class TitleTests : IDisposable
    {
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GAME_DEVICE_ID", null);
        }

        /// <summary>The seeded player's session, as the start's log-in has it before the title's data.</summary>
        internal static SOUWebService Session()
        {
            // Opens an Android session for the fixed device id headless-device-1 without going
            // through Login, so tests can call the service's methods directly.
            SOUWebService.Inst.EditorUseUserService(SOUWebService.PlatformType.Android, "headless-device-1");
            return SOUWebService.Inst;
        }

        /// <summary>
        /// Single throws if the store holds no user, or more than one, for this device, so every
        /// caller works on exactly one record.
        /// </summary>
        static Store.User Me(GameServer server) { return server.Store.Users.Single(u => u.DeviceID == SystemInfo.deviceUniqueIdentifier); }

        [Theory]
        [InlineData(4001, "[4001] 서버가 닫혀 있습니다.", "http://maintenance.example/notice")]
        [InlineData(4002, "업데이트가 필요합니다.", "http://update.example/usercontrol.php")]
        [InlineData(4003, "[4003] 서버 점검 중입니다", "http://maintenance.example/notice")]
        public void AClosedServerStopsTheLogInWithItsMessage(int state, string message, string url)
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                // State 4002 is reached by raising the minimum version, while the other states are
                // set directly.
                if (state == 4002) server.Store.Rule.MinVersion = "1.1"; // older than the server asks
                else server.Store.Rule.ServerState = state;
                Assert.False(Start.Program.Login());
                // The log holds the message first and then the opened URL, and nothing else.
                Assert.Equal(new[] { message, "OpenURL: " + url }, play.Log);
                Assert.False(SOUWebService.Inst.IsConnect);
            }
        }

        [Fact]
        public void ANewDeviceGetsANewUserWithTheStartingDataAndASession()
        {
            // A random device id ensures the store holds no user for it, so Login has to create
            // one.
            Environment.SetEnvironmentVariable("GAME_DEVICE_ID", "device-" + Guid.NewGuid().ToString("N"));
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());
                Store.User user = Me(server);
                Assert.True(SOUWebService.Inst.IsConnect);
                // The record found by device id is the one the session is logged in as.
                Assert.Equal(user.ID, SOUWebService.Inst.MyData.UserID);
                Assert.True(user.Basic);
                Assert.Equal("105", MenuManager.Inst.GemStoneLabel.text); // starting gems and the first day's attendance
                Assert.Equal("1", SOUWebService.Inst.MyData.ApplyProfileID);
            }
        }

        [Fact]
        public void TheTitleFillsThePlayersDataAndTheCachesThenLoadsTheMenu()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());
                SOUWebService ws = SOUWebService.Inst;
                UserData my = ws.MyData;
                // The seeded player owns profiles 1 and 2, in that order.
                Assert.Equal(new[] { 1, 2 }, my.ProfileList.Select(p => p.ProfileID));
                Assert.Equal(new[] { "Q_WIN", "Q_SPELL" }, my.DailyQuestList.Select(q => q.Code));
                Assert.Equal(1, my.CurAttendenceCount);
                Assert.Equal(new[] { 5, 20 }, ws.AttendenceList.Take(2).Select(a => a.ItemCount));
                // The two cached episodes are read in id order and compared by their data type
                // names.
                Assert.Equal(new[] { "MyEpi", "NotEpi" }, new[] { 1, 2 }.Select(id => ws.CachingEpisodeData[id].DataType.ToString()));
                Assert.Equal(3, my.PackageDataList[2].ID);
                Assert.Equal("백전노장", my.AchievementList.Single().NameKr);
                Assert.Equal(3, my.MyTicketData[1].TicketCount);
                Assert.Equal(new[] { 1, 6 }, ws.ShopBoosterData.Keys);
                Assert.Equal(new[] { 7, 8, 9 }, ws.ShopSkinData.Keys);
                Assert.Equal(4, ws.ShopGemStoneData.Count);
                Assert.Equal(new[] { 5, 18, 62, 68 }, ws.AlbumData.AlbumShardDataBase[1].Keys.OrderBy(k => k));
                Assert.False(PlayerPrefs.HasKey("PushKey")); // the push stand-in never registers
                // The stored push id stays empty.
                Assert.Equal("", Me(server).PushID);
                ws.SendSOUMail("Inquiry", "text");
                Assert.Equal("support@mail.example", server.Mails.Last().To.Single());
                // Once the data is filled, the NewMain scene is the one loaded.
                Assert.Equal("NewMain", Application.loadedLevelName);
            }
        }

        [Fact]
        public void UpdateUserInfoShowsTheServersFiguresInTheMenu()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());
                // Only the server's record changes, so the label can show 777 only after
                // UpdateUserInfo fetches it.
                Me(server).Gems = 777;
                SOUWebService.Inst.UpdateUserInfo();
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.GemStoneLabel.text == "777"));
            }
        }

        [Fact]
        public void TheMenuSetsThePlayerOnlineAPauseOfflineTheReturnOnlineAndTheQuitOffline()
        {
            // The private static flag is found through reflection so it can be reset after the
            // quit.
            FieldInfo quitting = typeof(SOUWebService).GetField("IsApplicationQuitting", BindingFlags.NonPublic | BindingFlags.Static);
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Store.User user = Me(server);
                user.PlayState = (int)UserData.State.OFFLINE; // as the last quit left it
                Assert.True(Start.Program.Login());
                // Logging in alone brings the server record back to ONLINE.
                Assert.True(Engine.RunUntil(() => user.PlayState == (int)UserData.State.ONLINE));
                UserData my = SOUWebService.Inst.MyData;
                Assert.True(Engine.RunUntil(() => my.PlayState == UserData.State.ONLINE));
                // The console's pause command drives the pause path, and both the client's data
                // and the server record follow it.
                GameConsole.Execute("pause on");
                Assert.True(Engine.RunUntil(() => my.PlayState == UserData.State.OFFLINE));
                Assert.Equal((int)UserData.State.OFFLINE, user.PlayState);
                GameConsole.Execute("pause off");
                Assert.True(Engine.RunUntil(() => my.PlayState == UserData.State.ONLINE));
                Assert.Equal((int)UserData.State.ONLINE, user.PlayState);
                try
                {
                    Application.Quit();
                    // The quit writes OFFLINE to the server record before the check.
                    Assert.Equal((int)UserData.State.OFFLINE, user.PlayState);
                }
                finally { quitting.SetValue(null, false); } // a quit ends the process; the next test's web service is made anew
            }
        }

        [Fact]
        public void AnOwnedIconAndTheBasicOneAreAppliedButNotAnother()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                SOUWebService ws = Session();
                // The profile list has to be loaded before ProfileList[1] can be chosen.
                ws.SetProfileList();
                ws.SetProfileIcon(ws.MyData.ProfileList[1]);
                Assert.True(Engine.RunUntil(() => ws.MyData.ApplyProfileID == "2"));
                // Icon 9 is not among the player's profiles; 0.1 seconds later neither the client
                // nor the store has changed.
                ws.SetProfileIcon(new ProfileIcon { ProfileID = 9 });
                Engine.RunFor(0.1f);
                Assert.Equal("2", ws.MyData.ApplyProfileID);
                Assert.Equal(2, Me(server).Icon);
                ws.FirstSetMiniProfile();
                // FirstSetMiniProfile sets the store's icon to 0.
                Assert.True(Engine.RunUntil(() => Me(server).Icon == 0));
                Assert.Equal("1", ws.MyData.ApplyProfileID); // the basic icon shows as icon 1
            }
        }

        [Fact]
        public void TheChosenLanguageReachesTheServer()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Session().SetUserLanguage(LanguageType.JP);
                // The store keeps the language as the enum's integer value.
                Assert.True(Engine.RunUntil(() => Me(server).Language == (int)LanguageType.JP));
            }
        }

        [Fact]
        public void LinkedAccountsAreFoundListedAndAddedButNotUnderAnotherPlayersName()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                SOUWebService ws = Session();
                ws.MyData.SocialData.SetDummyData("tester-auth");
                // A known auth id finds an account, and an unknown one finds none.
                Assert.True(ws.CheckUserAccount());
                ws.MyData.SocialData.SetDummyData("nobody");
                Assert.False(ws.CheckUserAccount());
                Assert.True(ws.CheckAuth());
                // CheckAuth fills the nickname from the account found.
                Assert.Equal("Tester", ws.MyData.NickName);
                ws.EditorAddAuth();
                Store.Auth added = Me(server).Auths.Last();
                // The added auth carries id 101, the nickname, and the device id in its Url field.
                Assert.Equal(new[] { "101", "Tester", "headless-device-1" }, new[] { added.AuthID, added.NickName, added.Url });
                Assert.False(ws.AddAuth(2, "fb-1", "token", "Friendly", ""));
                // The refused add leaves the player with two auths.
                Assert.Equal(2, Me(server).Auths.Count);
            }
        }

        [Fact]
        public void ATakenNicknameIsRefusedAndAFreeOneAccepted()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                SOUWebService ws = SOUWebService.Inst;
                // Tester is already taken by the seeded player, so only an unused nickname passes.
                Assert.False(ws.CheckNickName("Tester"));
                Assert.True(ws.CheckNickName("Newcomer"));
            }
        }
    }
}
