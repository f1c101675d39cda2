/*
 * Drives the main menu's friends screen, post box, chat and two card-list widgets in a headless
 * Unity scene against an in-process game server, then checks both the scene's labels and the
 * server's store. Menu points the game at a server, signs a device in and waits for the gem label
 * to match the store. OpenFriends builds on Menu and waits until the post grid holds one row per
 * gift the store keeps for that device's user. Each test opens a Play and then a server in nested
 * using blocks, so the server is disposed before the play. Ids such as 101 to 105 and 401 to 405
 * refer to rows already in the server's store.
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
    public class MenuTests
    {
        /// <summary>
        /// Reads the text of the UILabel on the object found at the path; every use here reads a
        /// CardListItem label in the NGUIBasicButton scene.
        /// </summary>
        static string Label(string path) { return Engine.FindAny(path).GetComponent<UILabel>().text; }

        /// <summary>
        /// Reads the rows from the reusable grid anew on each call, so the array reflects claims
        /// made since the last call.
        /// </summary>
        static ReusePostItem[] PostRows() { return UIFriend.Inst.PostReuseGrid.GetComponentsInChildren<ReusePostItem>(); }

        /// <summary>Signs the player of the device (the seeded "Tester" by default) in on a server of its own and
        /// loads the main menu until it shows the player's gems. The caller disposes the server before the play,
        /// so the web service's quit-time offline call fails as at a real quit without a server.</summary>
        internal static GameServer Menu(Play play, GameServer server = null, string device = "headless-device-1")
        {
            // Start(0) runs only when no server is passed in; passing one lets a second device
            // sign in against the same store, as the friend-request test does.
            server = server ?? GameServer.Start(0);
            // The URL is set first so that the sign-in and the scene loaded below both use this
            // server.
            GameSettings.ServerUrl = server.Url;
            SOUWebService.Inst.EditorUseUserService(SOUWebService.PlatformType.Android, device);
            // The expected gem text comes from the store's row for this device; Single throws if
            // the device is unknown or appears twice.
            string gems = server.Store.Users.Single(u => u.DeviceID == device).Gems.ToString();
            play.Load("NewMain");
            // RunUntil steps frames until the condition holds; if it never does, the false result
            // fails the assert.
            Assert.True(Engine.RunUntil(() => !MenuManager.Inst.IsMenuWait && MenuManager.Inst.GemStoneLabel.text == gems));
            return server;
        }

        /// <summary>The main menu's friends screen, once the post box has loaded the player's gifts.</summary>
        static GameServer OpenFriends(Play play, GameServer server = null, string device = "headless-device-1")
        {
            // The device is signed in through Menu first, so the friends screen opens on a loaded
            // main menu.
            server = Menu(play, server, device);
            UIFriend.Inst.Open();
            long id = server.Store.Users.Single(u => u.DeviceID == device).ID;
            // The wait ends only once the grid's row count equals the store's gifts for this user;
            // for player 101 that is five rows, gifts 401 to 405.
            Assert.True(Engine.RunUntil(() => PostRows().Length == server.Store.Gifts.Count(g => g.UserID == id)));
            return server;
        }

        [Fact]
        public void APostRowClaimsItsGiftAndLeavesTheGrid()
        {
            using (var play = new Play())
            using (var server = OpenFriends(play))
            {
                // Gift 401 is the gem gift: the popup below formats 50 gems, and the label
                // reaching 550 shows the player held 500 before.
                ReusePostItem gems = PostRows().Single(r => r.ThisData.ID == 401);
                GameConsole.Click(gems.DeleteButton.gameObject);

                // The remaining ids are sorted before comparing, so the grid's row order does not
                // affect the test.
                Assert.Equal(new long[] { 402, 403, 404, 405 }, PostRows().Select(r => r.ThisData.ID).OrderBy(id => id));
                Assert.DoesNotContain(server.Store.Gifts, g => g.ID == 401);
                Assert.Equal(string.Format(InGameText.POPUP_GEM, 50), ShardPopupPanel.Inst.LabelText.text);
                // The label is polled because it updates over frames, while the store and popup
                // are checked straight after the click.
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.GemStoneLabel.text == "550"));
            }
        }

        [Fact]
        public void AFriendRowsDeleteButtonEndsTheFriendship()
        {
            using (var play = new Play())
            using (var server = OpenFriends(play))
            {
                FriendItem friend = Object.FindObjectOfType<FriendItem>();
                Assert.Equal("Friendly", friend.Title.text);
                friend.ShowDelete();
                GameConsole.Click(friend.DeleteButton.gameObject);

                Assert.Null(Object.FindObjectOfType<FriendItem>());
                // Both directions of the pair are checked for player 101, since the friendship can
                // be stored with 101 as either UserID or OtherID.
                Assert.DoesNotContain(server.Store.Friends, f => f.UserID == 101 || f.OtherID == 101);
            }
        }

        [Fact]
        public void AFriendRequestByNicknameReachesTheInvitedPlayerWhoAcceptsIt()
        {
            using (var play = new Play())
            using (var server = Menu(play))
            {
                // The request goes out as player 101; OpenFriends then signs device 4 in against
                // the same server, and its player 104 sees the invite.
                Assert.True(SOUWebService.Inst.SendFriendRequest("Stranger"));
                OpenFriends(play, server, "headless-device-4");
                InviteItem invite = Object.FindObjectOfType<InviteItem>();
                Assert.Equal("Tester님의 친구 요청", invite.Title.text);
                GameConsole.Click(invite.transform.Find("Accept").gameObject);

                Assert.Null(Object.FindObjectOfType<InviteItem>());
                Assert.Equal("Tester", Object.FindObjectOfType<FriendItem>().Title.text);
                // The accepted friendship is stored with the invitee 104 as UserID and the sender
                // 101 as OtherID.
                Assert.Contains(server.Store.Friends, f => f.UserID == 104 && f.OtherID == 101);
            }
        }

        [Fact]
        public void AnUnknownNicknameSendsNoRequestAndADeniedInviteMakesNoFriend()
        {
            using (var play = new Play())
            using (var server = OpenFriends(play))
            {
                // The unknown nickname returns false and logs the not-found message. The
                // InviteItem denied next was already in the store before the test, from player
                // 103, as the last assert shows.
                Assert.False(SOUWebService.Inst.SendFriendRequest("Nobody"));
                Assert.Contains("닉네임을 찾을 수 없습니다.", play.Log);
                GameConsole.Click(Object.FindObjectOfType<InviteItem>().transform.Find("Deny").gameObject);

                Assert.Null(Object.FindObjectOfType<InviteItem>());
                // Denying removes the only invite, leaving the store's invite list empty and
                // adding no friend.
                Assert.Empty(server.Store.Invites);
                Assert.DoesNotContain(server.Store.Friends, f => f.OtherID == 103);
            }
        }

        [Fact]
        public void AnOnlineFriendsStateButtonOpensAFriendBattle()
        {
            using (var play = new Play())
            using (var server = OpenFriends(play))
            {
                FriendItem friend = Object.FindObjectOfType<FriendItem>();
                // An online friend's row shows the online state sprite, and its state button shows
                // the battle sprite.
                Assert.Equal(new[] { "state_online_kr", "btn_battle_kr" }, new[] { friend.StateSprite.spriteName, friend.StateButton.normalSprite });
                // The finally clears the two static flags that opening a friend battle may leave
                // set, even when an assert fails, so later tests do not start inside an online or
                // friend battle.
                try
                {
                    GameConsole.Click(friend.StateButton.gameObject);
                    Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "Battle"));
                    // Opening the battle creates a friend-type field owned by 101 and visited by
                    // 102.
                    Assert.Contains(server.Store.Fields, f => f.OwnerID == 101 && f.VisitID == 102 && f.BattleType == Store.Friend);
                }
                finally
                {
                    SOUWebService.IsFriendBattle = StaticManager.IsOnlineBattle = false;
                }
            }
        }

        [Fact]
        public void AnOfflineFriendCannotBeChallenged()
        {
            using (var play = new Play())
            using (var server = Menu(play))
            {
                // PlayState is set to 0 in the store before the friends screen opens, so the row
                // is built showing the friend offline.
                server.Store.Users.Single(u => u.ID == 102).PlayState = 0;
                UIFriend.Inst.Open();
                FriendItem friend = Object.FindObjectOfType<FriendItem>();
                Assert.Equal("state_offline_kr", friend.StateSprite.spriteName);
                GameConsole.Click(friend.StateButton.gameObject);

                // The click leaves the scene at NewMain, shows the first friend-battle failure
                // text and creates no field.
                Assert.Equal("NewMain", Application.loadedLevelName);
                Assert.Equal(LocalizeManager.GetData("FRIEND_BATTLE_FAIL_CONTENT_1"), BasicPopup.Inst.InnerText.text);
                Assert.Empty(server.Store.Fields);
            }
        }

        [Fact]
        public void TheWorldMapsFriendMenuListsTheFriendsButLeavesBattlesToTheMainMenu()
        {
            using (var play = new Play())
            using (var server = Menu(play))
            {
                // The world map has its own friend button; there the state button only logs the
                // fourth failure text, the scene stays WorldMap and no field is made.
                play.Load("WorldMap");
                GameConsole.Click(Engine.FindAny("SOUMapFactory/BtnFriend"));
                GameConsole.Click(Object.FindObjectOfType<FriendItem>().StateButton.gameObject);

                Assert.Contains(LocalizeManager.GetData("FRIEND_BATTLE_FAIL_CONTENT_4"), play.Log);
                Assert.Equal("WorldMap", Application.loadedLevelName);
                Assert.Empty(server.Store.Fields);
            }
        }

        [Fact]
        public void CardSkinPowderAndTicketGiftsMoveIntoThePlayersHoldings()
        {
            using (var play = new Play())
            using (var server = OpenFriends(play))
            {
                // me is the store's own row, so the asserts below read its Skins, Tickets and
                // Powder after the claims.
                Store.User me = server.Store.Users.Single(u => u.ID == 101);
                // Every gift except the gem gift 401 is claimed, one click per row; each row is
                // looked up fresh because the grid changes after every claim.
                foreach (long id in new long[] { 402, 403, 404, 405 })
                    GameConsole.Click(PostRows().Single(r => r.ThisData.ID == id).DeleteButton.gameObject);

                Assert.Equal(new long[] { 401 }, PostRows().Select(r => r.ThisData.ID));
                Assert.Equal(3, server.Store.Shards.Single(c => c.UserID == 101 && c.Sn == 62).Count);
                Assert.Contains(3, me.Skins);
                // Tickets[1] reaching 4 matches the shop's ticket label, and powder ends at 330 in
                // both the store and the menu label.
                Assert.Equal(new[] { 4, 330 }, new[] { me.Tickets[1], me.Powder });
                Assert.Equal("4", ShopManager.Inst.LabelTicketCount.text);
                Assert.Equal(string.Format(InGameText.POPUP_POWDER, 30), ShardPopupPanel.Inst.LabelText.text);
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.PowderLabel.text == "330"));
            }
        }

        [Fact]
        public void AFailedClaimLeavesTheRow()
        {
            using (var play = new Play())
            using (var server = OpenFriends(play))
            {
                server.Store.Gifts.RemoveAll(g => g.ID == 402); // claimed elsewhere meanwhile
                GameConsole.Click(PostRows().Single(r => r.ThisData.ID == 402).DeleteButton.gameObject);

                // The row stays, the cache entry keyed by 402 stays and no popup opens, so a claim
                // the server refuses changes nothing on the client.
                Assert.Contains(PostRows(), r => r.ThisData.ID == 402);
                Assert.True(SOUWebService.Inst.CachingPostDataList.ContainsKey(402));
                Assert.False(ShardPopupPanel.Inst.gameObject.activeSelf);
            }
        }

        [Fact]
        public void TheChatShowsThePartnersAndThePlayersBubblesForTheChosenPartner()
        {
            using (var play = new Play())
            using (var server = OpenFriends(play))
            {
                UIChat chat = UIChat.Inst;
                // The chat is set to the seeded friend before sending; the test expects "hello" in
                // the partner's bubble, titled with the friend's name, and "hi" in the player's
                // own bubble.
                chat.SetChatUser("Friendly");
                foreach (string text in new[] { "hello", "hi" })
                {
                    GameConsole.TypeText(chat.ChatInput.gameObject, text);
                    GameConsole.Click(Engine.FindAny("UIChat/Send"));
                }
                OtherTalkBox other = chat.GetComponentInChildren<OtherTalkBox>();
                // The player's bubble is the only BaseTalkBox that is not the partner's, so
                // exactly two bubbles must exist or Single throws.
                BaseTalkBox mine = chat.GetComponentsInChildren<BaseTalkBox>().Single(b => b != other);
                Assert.Equal(new[] { "Friendly", "hello", "hi" }, new[] { other.LabelTitle.text, other.LabelText.text, mine.LabelText.text });
                // The partner's bubble on the left, the player's on the right below it.
                Assert.True(other.Pivot.localPosition.x < 0 && mine.Pivot.localPosition.x > 0 && mine.Pivot.localPosition.y < other.Pivot.localPosition.y);

                // Choosing another partner leaves no bubbles on the chat.
                chat.SetChatUser("Rival");
                Assert.Empty(chat.GetComponentsInChildren<BaseTalkBox>());
            }
        }

        [Fact]
        public void ClickedNGUIBasicButtonRunsItsOnClickMethod()
        {
            using (var play = new Play())
            {
                play.Load("NGUIBasicButton");
                // The console command clicks the button by object name, and its handler sets the
                // count label to 1.
                GameConsole.Execute("click NGUIBasicButton");
                Assert.Equal("1", Label("CardListItem/Count"));
            }
        }

        [Fact]
        public void CardListItemCountsOnlyMagicCardsAndShortensTheRank()
        {
            using (var play = new Play())
            {
                play.Load("NGUIBasicButton");
                var row = Object.FindObjectOfType<CardListItem>();
                // A unit card hides the count label and shows the rank's first letter, so Epic
                // becomes E.
                row.SetData(CardTypes.KindType.Unit, "Knight", "Epic");
                Assert.False(Engine.FindAny("CardListItem/Count").activeSelf);
                Assert.Equal("E", Label("CardListItem/Rank"));
                // A magic card with a null rank shows N for the rank and a count of 1.
                row.SetData(CardTypes.KindType.Magic, "Fire", null);
                Assert.True(Engine.FindAny("CardListItem/Count").activeSelf);
                Assert.Equal(new[] { "Fire", "N", "1" }, new[] { Label("CardListItem/Name"), Label("CardListItem/Rank"), Label("CardListItem/Count") });
            }
        }
    }
}
