using System;
using System.Linq;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class MenuTests : IDisposable
    {
        readonly string shippedUrl = GameSettings.ServerUrl;

        public void Dispose() { GameSettings.ServerUrl = shippedUrl; }

        static string Label(string path) { return Engine.FindAny(path).GetComponent<UILabel>().text; }

        static ReusePostItem[] PostRows() { return UIFriend.Inst.PostReuseGrid.GetComponentsInChildren<ReusePostItem>(); }

        /// <summary>Signs the seeded player in on a server of its own, then opens the main menu's friends
        /// screen once the menu has loaded. The caller disposes the server before the play, so the
        /// web service's quit-time offline call fails as at a real quit without a server.</summary>
        static GameServer OpenFriends(Play play)
        {
            var server = GameServer.Start(0);
            GameSettings.ServerUrl = server.Url;
            SOUWebService.Inst.EditorUseUserService(SOUWebService.PlatformType.Android, "headless-device-1");
            play.Load("NewMain");
            Assert.True(Engine.RunUntil(() => !MenuManager.Inst.IsMenuWait && MenuManager.Inst.GemStoneLabel.text == "500"));
            UIFriend.Inst.Open();
            Assert.True(Engine.RunUntil(() => PostRows().Length == 3));
            return server;
        }

        [Fact]
        public void APostRowClaimsItsGiftAndLeavesTheGrid()
        {
            using (var play = new Play())
            using (var server = OpenFriends(play))
            {
                ReusePostItem gems = PostRows().Single(r => r.ThisData.ID == 401);
                GameConsole.Click(gems.DeleteButton.gameObject);

                Assert.Equal(new long[] { 402, 403 }, PostRows().Select(r => r.ThisData.ID).OrderBy(id => id));
                Assert.DoesNotContain(server.Store.Gifts, g => g.ID == 401);
                Assert.Equal(string.Format(InGameText.POPUP_GEM, 50), ShardPopupPanel.Inst.LabelText.text);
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
                Assert.DoesNotContain(server.Store.Friends, f => f.UserID == 101 || f.OtherID == 101);
            }
        }

        [Fact]
        public void ClickedNGUIBasicButtonRunsItsOnClickMethod()
        {
            using (var play = new Play())
            {
                play.Load("NGUIBasicButton");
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
                row.SetData(CardTypes.KindType.Unit, "Knight", "Epic");
                Assert.False(Engine.FindAny("CardListItem/Count").activeSelf);
                Assert.Equal("E", Label("CardListItem/Rank"));
                row.SetData(CardTypes.KindType.Magic, "Fire", null);
                Assert.True(Engine.FindAny("CardListItem/Count").activeSelf);
                Assert.Equal(new[] { "Fire", "N", "1" }, new[] { Label("CardListItem/Name"), Label("CardListItem/Rank"), Label("CardListItem/Count") });
            }
        }
    }
}
