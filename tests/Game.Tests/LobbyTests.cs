/*
 * Drives the main menu's panels end to end: each test opens a fresh Play, logs in through
 * MenuTests.Menu, taps UI objects through GameConsole and pumps frames with Engine until the shown
 * labels, sprites or server store reach the expected state. Tests either read the live server
 * store or write to it (rank, scores, achievement counts) to steer what the next client request
 * returns. Several tests dispose the server mid-test to check that a failed request still unblocks
 * the screen. Rank mode is entered through the RankMode helper, which waits until the switch has
 * settled.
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
    /// <summary>The main menu's lobby, ranking, records, quests, coupons, popups, language and event panel, each
    /// against a server stand-in of the test's own (disposed before the play, see MenuTests.Menu).</summary>
    public class LobbyTests
    {
        /// <summary>
        /// Returns the live store record of the player with ID 101, which is the account the client
        /// logs in as. Single throws unless exactly one such user exists. Because the record is
        /// live, a field set on it changes what the server answers on the next request.
        /// </summary>
        static Store.User Tester(GameServer server) { return server.Store.Users.Single(u => u.ID == 101); }

        /// <summary>
        /// Resolves the object by its hierarchy path with Engine.FindAny and sends a tap to it, so
        /// a path that no longer exists fails at the lookup.
        /// </summary>
        static void Click(string path) { GameConsole.Click(Engine.FindAny(path)); }

        /// <summary>
        /// Taps the rank toggle and waits until its collider is enabled again and the panel reports
        /// Rank mode. This keeps later assertions from reading labels while the switch is still in
        /// flight. The lobby is returned so callers can reach its rank labels.
        /// </summary>
        static BattlePanel RankMode()
        {
            BattlePanel lobby = BattlePanel.Inst;
            GameConsole.Click(lobby.RankBattleToggle.gameObject);
            Assert.True(Engine.RunUntil(() => lobby.RankBattleToggleCollider.enabled && lobby.State == BattlePanel.BattleMode.Rank));
            return lobby;
        }

        [Fact]
        public void TheLobbyListsTheDecksAndSwitchesBetweenNormalRankAndEventModes()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                // The first deck item in the lobby carries the seeded deck's name.
                Assert.Equal("Starter", BattlePanel.Inst.GetComponentInChildren<VSDeckItem>().LabelDeckName.text);
                BattlePanel lobby = RankMode();
                // The record label packs wins, losses and rate with colour tags. 3 wins and 2
                // losses give 3 / (3 + 2) = 60%.
                Assert.Equal(new[] { "120", "[444444]3[-][ff3700]승[-] [444444]2[-][2da1dd]패[-] [444444]60%[-]", "ic_rank01_bronz" },
                    new[] { lobby.LabelBattleScore.text, lobby.LabelBattleEntirly.text, lobby.IconRank.sprite2D.name });
                Assert.True(lobby.BtnBattleRecord.gameObject.activeSelf);
                // Entering rank mode with an unchanged rank leaves the rank-change popup closed.
                Assert.False(ShardPopupPanel.Inst.gameObject.activeSelf);

                GameConsole.Click(lobby.EventBattleToggle.gameObject);
                Assert.Equal(BattlePanel.BattleMode.Event, lobby.State);
                GameConsole.Click(lobby.NormalBattleToggle.gameObject);
                // Half a second lets the mode change finish before the state and scroll position
                // are read.
                Engine.RunFor(0.5f);
                Assert.Equal(BattlePanel.BattleMode.Normal, lobby.State);
                // Back in normal mode the deck list is scrolled back to its top.
                Assert.Equal(0f, lobby.DeckSelectScrollPanel.cachedTransform.localPosition.y);
            }
        }

        [Fact]
        public void ARankChangeShowsItsPopupAndAnUnrankedPlayerSeesThePlacementGames()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                // A last-seen rank of 0 differs from the current Bronze rank, so entering rank
                // mode raises the rank-change popup with Bronze's name and icon.
                Tester(server).ShownRank = 0; // last seen unranked
                RankMode();
                Assert.Equal(new[] { LocalizeManager.GetData("RANK_CHANGE_TITLE"), "Bronze", "rank_icon_01bronze" },
                    new[] { ShardPopupPanel.Inst.LabelTitle.text, ShardPopupPanel.Inst.LabelName.text, ShardPopupPanel.Inst.ItemIcon.spriteName });

                // Lowering the score on the server before the next fetch makes the player
                // unranked. The score label then shows the placement games ("5/5") instead of
                // points, and the change is reported as Lower.
                Tester(server).RankScore = 40;
                // Closing the popup and leaving rank mode makes the following RankMode call fetch
                // the rank again.
                GameConsole.Click(ShardPopupPanel.Inst.gameObject);
                GameConsole.Click(BattlePanel.Inst.NormalBattleToggle.gameObject);
                Engine.RunFor(0.5f);
                BattlePanel lobby = RankMode();
                Assert.Equal("5/5", lobby.LabelBattleScore.text);
                Assert.Equal(BattleRankChangeType.Lower, SOUWebService.Inst.MyData.MyRankingData.ChangeType);
                Assert.Equal("None", ShardPopupPanel.Inst.LabelName.text);
            }
        }

        [Fact]
        public void TheBattleRecordViewListsTheResults()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                GameConsole.Click(RankMode().BtnBattleRecord.gameObject);
                // The record list fills asynchronously, so the test waits for both rows before
                // reading them.
                Assert.True(Engine.RunUntil(() => BattleRecordView.Inst.GetComponentsInChildren<BattleRecordItem>().Length == 2));
                var rows = BattleRecordView.Inst.GetComponentsInChildren<BattleRecordItem>();
                // The second row's rank icon has no sprite name, so its joined text ends in a
                // space.
                Assert.Equal(new[] { "Friendly 승 rank_icon_02silver", "Rival 패 " }, rows.Select(r => r.LabelUserName.text + " " + r.LabelResult.text + " " + r.IconRank.spriteName));
                // Only the coloured games-played prefix of the summary is checked.
                Assert.StartsWith("[ad8722]2전", BattleRecordView.Inst.LabelBattleEntirly.text);
            }
        }

        [Fact]
        public void TheRankingViewListsTheTopRankersAndFindsANickname()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                // Re-reads the RankingItem rows on every call, because each fetch rebuilds the
                // list.
                Func<string[]> rows = () => RankingView.Inst.GetComponentsInChildren<RankingItem>().Select(r => r.LabelRanking.text + " " + r.LabelNickName.text + " " + r.LabelScore.text).ToArray();
                Click("MenuManager/BtnRanking");
                // The full ranking arrives after the tap, so the test waits for three rows first.
                Assert.True(Engine.RunUntil(() => rows().Length == 3));
                Assert.Equal(new[] { "1 Friendly 260", "2 Tester 120", "3 Rival 90" }, rows());
                // A partial nickname is enough for the search. The single match keeps its overall
                // rank of 3 rather than being renumbered.
                GameConsole.TypeText(RankingView.Inst.SearchInput.gameObject, "Riv");
                Click("RankingView/Search");
                Assert.True(Engine.RunUntil(() => rows().Length == 1));
                Assert.Equal("3 Rival 90", rows()[0]);

                // With the server gone, the failed fetch lets the screen go.
                server.Dispose();
                Click("MenuManager/BtnRanking");
                // Ends once ShopTests.Blocked reports false; if the screen stayed blocked,
                // RunUntil would give up and the assertion would fail.
                Assert.True(Engine.RunUntil(() => !ShopTests.Blocked()));
            }
        }

        [Fact]
        public void AtPaceZeroAWaitAfterATapShowsItsWebResultAsInRealTime()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                Func<string[]> names = () => RankingView.Inst.GetComponentsInChildren<RankingItem>().Select(r => r.LabelNickName.text).ToArray();
                Click("MenuManager/BtnRanking");
                GameConsole.Execute("wait 1");  // frames keep to real time while the tap's thread-pool work and request are pending
                // No RunUntil follows, so the console wait alone must have let the fetch complete
                // and the rows be built.
                Assert.Equal(new[] { "Friendly", "Tester", "Rival" }, names());
                GameConsole.TypeText(RankingView.Inst.SearchInput.gameObject, "Riv");
                Click("RankingView/Search");
                GameConsole.Execute("wait 1");
                Assert.Equal(new[] { "Rival" }, names());
            }
        }

        [Fact]
        public void TheRankEndRewardIsAnnouncedOnceAndWaitsInThePostBox()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                SOUWebService ws = SOUWebService.Inst;
                // Runs the rank-end check directly as a coroutine on the web service instead of
                // waiting for a menu trigger.
                ws.StartCoroutine(ws.CheckRankEnd());
                Assert.True(Engine.RunUntil(() => BasicPopup.Inst.IsActive));
                Assert.Equal("랭크전 보상을 선물함에서 수령해주세요.", BasicPopup.Inst.InnerText.text);
                // The reward is written to the server's post box as a gift for user 101, not paid
                // straight to the player.
                Assert.Contains(server.Store.Gifts, g => g.UserID == 101 && g.Subject == "Rank reward");
                GameConsole.Click(BasicPopup.Inst.ButtonPositive.gameObject);
                Assert.True(Engine.RunUntil(() => !BasicPopup.Inst.IsActive));

                // A second check for the same rank end must neither reopen the popup nor add
                // another gift.
                ws.StartCoroutine(ws.CheckRankEnd());
                Engine.RunFor(1f);
                Assert.False(BasicPopup.Inst.IsActive);
                // Exactly one rank reward exists in the whole store after both checks.
                Assert.Single(server.Store.Gifts, g => g.Subject == "Rank reward");
            }
        }

        [Fact]
        public void AFinishedQuestOrAchievementPaysItsRewardOnce()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                SOUWebService ws = SOUWebService.Inst;
                // Both lists must be loaded into MyData before their IDs can be picked out.
                ws.GetDailyQuest();
                ws.GetAchievementList();
                long quest = ws.MyData.DailyQuestList.Single(q => q.Code == "Q_WIN").ID, achievement = ws.MyData.AchievementList[0].ID;
                // An unfinished quest's reward is refused.
                Assert.False(ws.GetDailyQuestReward(quest));
                // Three calls report three won event games against AI, which completes the Q_WIN
                // quest.
                for (int i = 0; i < 3; i++) ws.CheckEventAIQuest(1, 0, 0);
                Assert.True(ws.GetDailyQuestReward(quest));
                // A second claim of the same quest is refused and pays nothing more.
                Assert.False(ws.GetDailyQuestReward(quest));
                Assert.Equal(510, Tester(server).Gems);

                Assert.False(ws.GetAchievementReward(achievement));
                // Setting the count on the server store completes the achievement without playing
                // games.
                server.Store.Achievements.Single(p => p.ID == achievement).Count = 10;
                Assert.True(ws.GetAchievementReward(achievement));
                Assert.False(ws.GetAchievementReward(achievement));
                // The achievement pays 560 - 510 = 50 gems on top of the quest's total.
                Assert.Equal(560, Tester(server).Gems);
            }
        }

        [Fact]
        public void TheDaysFirstLogInCountsTheAttendanceAndPaysItOnce()
        {
            // Starts its own server and logs in directly instead of using MenuTests.Menu, so this
            // login is the day's first and its attendance payment can be watched.
            using (var play = new Play())
            using (var server = GameServer.Start(0))
            {
                GameSettings.ServerUrl = server.Url;
                Assert.True(Start.Program.Login());
                SOUWebService ws = SOUWebService.Inst;
                // After login the count is 1, the table has 7 days, and the player holds 505 gems
                // including the day's payment.
                Assert.Equal(new[] { 1, 7, 505 }, new[] { ws.MyData.CurAttendenceCount, ws.AttendenceList.Count, Tester(server).Gems });
                // Checking again on the same day changes neither the count nor the gems.
                ws.CheckAttendence();
                Assert.Equal(new[] { 1, 505 }, new[] { ws.MyData.CurAttendenceCount, Tester(server).Gems });
            }
        }

        [Fact]
        public void AGoodCouponPaysThroughQueuedAlertsAndABadOneShowsTheServersText()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                BasicPopup popup = BasicPopup.Inst;
                // The coupon pays a card shard, gems and powder. Each reward is shown as its own
                // alert, and the next one is shown only when the previous one is confirmed.
                SOUWebService.Inst.UseCoupon("WELCOME");
                Assert.True(Engine.RunUntil(() => popup.IsActive));
                // The first alert is the shard alert, with the card's name, its count and the card
                // image.
                Assert.Equal(new[] { "샤드 획득", "Wolf Pup", "X 1" }, new[] { popup.Title.text, popup.LabelCardName.text, popup.LabelCardCount.text });
                Assert.True(popup.CardSprite.gameObject.activeSelf);
                // Each click on the positive button moves to the next queued alert. The currency
                // alerts hide the card image.
                foreach (string text in new[] { string.Format(InGameText.POPUP_GEM, 50), string.Format(InGameText.POPUP_POWDER, 100) })
                {
                    GameConsole.Click(popup.ButtonPositive.gameObject);
                    Assert.True(Engine.RunUntil(() => popup.IsActive && popup.InnerText.text == text));
                    Assert.False(popup.CardSprite.gameObject.activeSelf);
                }
                // Both payments reach the server before the last alert is closed.
                Assert.Equal(new[] { 550, 400 }, new[] { Tester(server).Gems, Tester(server).Powder });
                GameConsole.Click(popup.ButtonPositive.gameObject);
                Assert.True(Engine.RunUntil(() => !popup.IsActive));

                // Using the coupon a second time shows the failure title and the server's own
                // message, and pays nothing.
                SOUWebService.Inst.UseCoupon("WELCOME");
                Assert.True(Engine.RunUntil(() => popup.IsActive));
                Assert.Equal(new[] { "쿠폰 사용 실패", "이미 사용한 쿠폰입니다." }, new[] { popup.Title.text, popup.InnerText.text });
                Assert.Equal(550, Tester(server).Gems);

                // With the server gone, the failed use lets the screen go.
                server.Dispose();
                SOUWebService.Inst.UseCoupon("WELCOME");
                Assert.True(Engine.RunUntil(() => !ShopTests.Blocked()));
            }
        }

        [Fact]
        public void TheNoticesListTheServersNotices()
        {
            using (var play = new Play())
            using (var server = GameServer.Start(0))
            {
                GameSettings.ServerUrl = server.Url;
                // GetNotice returns the notices synchronously, and their Korean titles come back
                // in the server's order.
                Assert.Equal(new[] { "서버 안내", "이벤트" }, SOUWebService.Inst.GetNotice().Select(n => n.TitleKr));
            }
        }

        [Fact]
        public void APopupAlertsAndAsksAndRunsTheAnswerTaken()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                BasicPopup popup = BasicPopup.Inst;
                string answer = null;
                // The first pass answers with the negative button and the second with the positive
                // one. The answer ends as "yes" only if the second click runs the positive
                // callback and overwrites "no".
                foreach (var button in new[] { popup.ButtonNegative, popup.ButtonPositive })
                {
                    popup.ShowChoice("Q", "Sure?", () => answer = "no", () => answer = "yes");
                    Assert.True(popup.ButtonNegative.gameObject.activeSelf);
                    // A choice asked while another is open is dropped, so the text stays that of
                    // the first.
                    popup.ShowChoice("Other", "Ignored while one is open", () => { }, () => { });
                    Assert.Equal("Sure?", popup.InnerText.text);
                    GameConsole.Click(button.gameObject);
                    Assert.True(Engine.RunUntil(() => !popup.IsActive));
                }
                Assert.Equal("yes", answer);
                // An alert shows only the positive button.
                popup.ShowAlert("Note", "Done");
                Assert.False(popup.ButtonNegative.gameObject.activeSelf);
                GameConsole.Click(popup.ButtonPositive.gameObject);
                // Checks that the popup's object itself is deactivated, not only its IsActive
                // flag.
                Assert.True(Engine.RunUntil(() => !popup.gameObject.activeSelf));
            }
        }

        [Fact]
        public void ChoosingALanguageAsksThenSwitchesAndQuitsToRestartInIt()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                BasicPopup popup = BasicPopup.Inst;
                Click("MenuManager/BtnLanguage");
                Click("LanguageView/EN");
                // Choosing English first asks for confirmation, and the question is still shown in
                // Korean.
                Assert.Equal(new[] { "영어", "영어로 바꾸고 다시 시작합니다.", "YES" }, new[] { popup.Title.text, popup.InnerText.text, popup.LabelPositive.text });
                // Declining closes the popup and leaves the language at KR.
                GameConsole.Click(popup.ButtonNegative.gameObject);
                Assert.True(Engine.RunUntil(() => !popup.IsActive));
                Assert.Equal(LanguageType.KR, StaticManager.LANGUAGE);

                Click("LanguageView/EN");
                // Reads the web service's private static quitting flag, which the confirmed switch
                // sets.
                FieldInfo quitting = typeof(SOUWebService).GetField("IsApplicationQuitting", BindingFlags.NonPublic | BindingFlags.Static);
                try
                {
                    GameConsole.Click(popup.ButtonPositive.gameObject);
                    // Confirming switches the language and requests the quit.
                    Assert.True(Engine.RunUntil(() => Engine.QuitRequested));
                    // The quit goes through the Quit scene with English already stored.
                    Assert.Equal(new[] { "Quit", "EN" }, new[] { Application.loadedLevelName, StaticManager.LANGUAGE.ToString() });
                    Assert.Equal(0, Tester(server).PlayState); // the quit sets the player offline
                }
                finally
                {
                    // The finally block clears the flag even when an assertion above fails, so
                    // tests that run later do not start in a quitting state.
                    quitting.SetValue(null, false); // the process would end here; the tests go on
                }
            }
        }

        [Fact]
        public void TheMenusLocalizedTextsFollowTheLanguage()
        {
            using (var play = new Play())
            {
                // The language is set before MenuTests.Menu builds the menu, so the friend list is
                // created in English.
                StaticManager.LANGUAGE = LanguageType.EN;
                using (var server = MenuTests.Menu(play))
                {
                    UIFriend.Inst.Open();
                    Assert.Equal("Friend request from Rival", UnityEngine.Object.FindObjectOfType<InviteItem>().Title.text);
                    // The state sprite takes the language's suffix.
                    Assert.Equal("state_online_en", UnityEngine.Object.FindObjectOfType<FriendItem>().StateSprite.spriteName);
                }
            }
        }

        [Fact]
        public void TheEventPanelShowsBothSidesScoresAndAsksBeforeASideIsTaken()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                Rebellion panel = BattlePanel.Inst.RebellionPanel;
                // The gauges split the two sides' total. 30 / (30 + 10) = 0.75 and 10 / 40 = 0.25.
                // The half of the chosen Left side keeps a full white back.
                panel.SetData(new Rebellion.RebellionData { Type = Rebellion.RebellionType.Left, LeftScore = 30, RightScore = 10, MyScore = 4 });
                Engine.RunFor(0.5f);
                Assert.Equal(new[] { 0.75f, 0.25f, 1f }, new[] { panel.LeftScoreGuage.cachedTransform.localScale.x, panel.RightScoreGuage.cachedTransform.localScale.x, panel.LeftWhiteBack.cachedTransform.localScale.x });
                Assert.Equal(new[] { "30", "10", "4 / 10" }, new[] { panel.LabelLeftScore.text, panel.LabelRightScore.text, panel.LabelUserScore.text });
                panel.OnSelectRight(); // a side taken is kept
                // Once a side is taken, selecting the other side opens no popup.
                Assert.False(panel.GroupSelectPopup.gameObject.activeSelf);

                // Empty data means no side is taken (Type None), and the deck list is hidden until
                // the player picks one.
                panel.SetData(new Rebellion.RebellionData());
                Assert.False(BattlePanel.Inst.DeckSelectScrollPanel.gameObject.activeSelf);
                panel.OnSelectRight();
                // With no side taken, selecting a side first asks in the group popup.
                Assert.True(panel.GroupSelectPopup.gameObject.activeSelf);
                Assert.Equal(new[] { "반란군", "event_1204_rebel" }, new[] { panel.GroupSelectTitle.text, panel.GroupPopupIcon.spriteName });
                // Closing the popup without confirming leaves the side unset.
                panel.CloseGroupSelectPopup();
                Assert.True(Engine.RunUntil(() => !panel.GroupSelectPopup.gameObject.activeSelf));
                Assert.Equal(Rebellion.RebellionType.None, panel.ThisData.Type);

                GameConsole.Click(GameObject.Find("RebellionPanel/SelectLeft"));
                // Only the popup's confirm records Left as the side and brings the deck list back.
                GameConsole.Click(GameObject.Find("GroupSelectPopup/Confirm"));  // the confirm takes the side
                Assert.True(Engine.RunUntil(() => !panel.GroupSelectPopup.gameObject.activeSelf));
                Assert.Equal(Rebellion.RebellionType.Left, panel.ThisData.Type);
                Assert.True(BattlePanel.Inst.DeckSelectScrollPanel.gameObject.activeSelf);
            }
        }

        [Fact]
        public void MenuButtonsShowOnePanelAtATimeOnceTheMenuIsReady()
        {
            using (var play = new Play())
            using (var server = MenuTests.Menu(play))
            {
                // Panels are ordered with the inventory panel at index 1 and the shop panel at
                // index 2.
                GameObject[] panels = MenuManager.Inst.Panels;
                Func<bool[]> shown = () => panels.Select(p => p.activeSelf).ToArray();
                Click("MenuManager/BtnShop");
                // Opening one panel deactivates the others.
                Assert.Equal(new[] { false, false, true }, shown());
                Click("MenuManager/BtnInventory");
                Assert.Equal(new[] { false, true, false }, shown());
                // The inventory panel is filled with the player's cards when it opens.
                Assert.NotEqual(0, InvenPanelManager.Inst.InvenPanels[0].InCardCount);

                // While IsMenuWait is set, menu taps are ignored and the inventory stays shown.
                MenuManager.Inst.IsMenuWait = true;
                Click("MenuManager/BtnLobby");
                Assert.Equal(new[] { false, true, false }, shown());
            }
        }
    }
}
