/*
 * Tests the inventory screen end to end against a server of the test's own. Each test logs in
 * through LogIn with the menu button to open, drives the UI and SOUWebService, and checks both the
 * screen and the server's Store. Most service calls answer asynchronously, so results are awaited
 * with Engine.RunUntil on a label, a list or Blocked(). Refusals are checked by their alert text
 * and by Blocked() ending, and the Store's counts show what the server kept. Click, Count, Player,
 * Alert and Blocked come from ShopTests through using static.
 */
using System;
using System.Linq;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;
using static Game.Tests.ShopTests;

namespace Game.Tests
{
    /// <summary>The inventory's jobs (issue 14): cards, their detail and skins, decks and the album, from the main
    /// menu against a server of the test's own.</summary>
    public class InventoryTests
    {
        /// <summary>
        /// The inventory's card for a serial number, taken from InventoryRefCard.
        /// </summary>
        static InvenCard Card(int sn) { return InvenPanelManager.Inst.MyInventory.InventoryRefCard[sn]; }

        /// <summary>
        /// The names of the deck items under DeckGrid in hierarchy order; the array's length is how
        /// these tests count decks.
        /// </summary>
        static string[] Decks() { return DeckSelector.Inst.DeckGrid.GetComponentsInChildren<VSDeckItem>().Select(d => d.LabelDeckName.text).ToArray(); }

        static SOUWebService Service { get { return SOUWebService.Inst; } }

        /// <summary>Taps the card and waits for its detail.</summary>
        static void Detail(int sn)
        {
            // Closing first makes the wait below see this card's popup open, not one left open by
            // an earlier call.
            DetailPopup.Inst.Close();
            GameConsole.Click(Card(sn).gameObject);
            Assert.True(Engine.RunUntil(() => DetailPopup.Inst.gameObject.activeSelf));
        }

        [Fact]
        public void TheInventoryShowsTheCardsWithTheirCountsAndNewOnes()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnInventory"))
            {
                // The gift is added after login but before the post box opens, so it appears when
                // the box loads below.
                server.Store.Gifts.Add(new Store.Gift { ID = 499, UserID = 101, ItemType = 1, ItemID = 174, ItemCount = 1, GiftType = 1 });
                foreach (Store.Shard shard in server.Store.Shards.Where(s => s.UserID == 101))
                {
                    // A count badge shows only when there is more than one copy, with sprite name
                    // have_<count>_1; single cards show none.
                    Assert.Equal(shard.Count > 1, Card(shard.Sn).SpCount.gameObject.activeSelf);
                    if (shard.Count > 1) Assert.Equal("have_" + shard.Count + "_1", Card(shard.Sn).SpCount.spriteName);
                }
                Assert.Equal(22, InvenPanelManager.Inst.InvenPanels.Sum(p => p.InCardCount));

                // A card got from the post box is new until it is tapped.
                UIFriend.Inst.Open();
                // The wait ends once the post box lists exactly as many items as the store holds
                // gifts for user 101, this one included.
                Assert.True(Engine.RunUntil(() => UIFriend.Inst.PostReuseGrid.GetComponentsInChildren<ReusePostItem>().Length == server.Store.Gifts.Count(g => g.UserID == 101)));
                // Tapping this gift's DeleteButton brings card 174 into the inventory, marked by
                // an icon_new(Clone) child.
                GameConsole.Click(UIFriend.Inst.PostReuseGrid.GetComponentsInChildren<ReusePostItem>().Single(r => r.ThisData.ID == 499).DeleteButton.gameObject);
                Assert.NotNull(Card(174).transform.Find("icon_new(Clone)"));
                Detail(174);
                // One Engine.Step has to pass after the tap before the icon is gone.
                Engine.Step();
                Assert.Null(Card(174).transform.Find("icon_new(Clone)"));
                Assert.Equal("1", DetailPopup.Inst.LabelCount.text);
            }
        }

        [Fact]
        public void ACardsDetailMakesOneForPowderAndDismantlesOneIntoPowder()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnInventory"))
            {
                Detail(8);
                // Card 8 starts with 2 copies; making one costs 40 powder and dismantling one
                // gives 10.
                Assert.Equal(new[] { "Brother", "2", "40", "10" }, new[] { DetailPopup.Inst.LabelName.text, DetailPopup.Inst.LabelCount.text, DetailPopup.Inst.LabelMakePowder.text, DetailPopup.Inst.LabelDismantlePowder.text });
                Click("DetailPopup/ButtonMake");
                Assert.True(Engine.RunUntil(() => DetailPopup.Inst.LabelCount.text == "3"));
                // On the server, powder goes from 300 to 300 − 40 = 260 and the card count to 3.
                // The menu label catches up later, which is why it has its own wait.
                Assert.Equal(new[] { 3, 260 }, new[] { Count(server, 8), Player(server).Powder });
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.PowderLabel.text == "260"));
                Assert.Equal("have_3_1", Card(8).SpCount.spriteName);

                Click("DetailPopup/ButtonDismantle");
                Assert.True(Engine.RunUntil(() => DetailPopup.Inst.LabelCount.text == "2"));
                // Dismantling gives 10 back: 260 + 10 = 270, and the count is 2 again.
                Assert.Equal(new[] { 2, 270 }, new[] { Count(server, 8), Player(server).Powder });
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.PowderLabel.text == "270"));
                // The inventory, filled again, keeps the count.
                Click("MenuManager/BtnShop");
                // Leaving for the shop and coming back refills the inventory, and the card still
                // holds 2.
                Click("MenuManager/BtnInventory");
                Assert.Equal(2, Card(8).ThisShardData.Count);

                // A make the server refuses (the powder spent meanwhile) lets the screen go.
                Detail(8);
                // The powder is spent on the server after the popup opened, so the make is still
                // offered but refused. The count stays 2, and Blocked() ending shows the screen
                // was released.
                Player(server).Powder = 0;
                Click("DetailPopup/ButtonMake");
                Assert.True(Engine.RunUntil(() => !Blocked()));
                Assert.Equal(2, Count(server, 8));
            }
        }

        [Fact]
        public void ACardInADeckOrOneTheDecksNeedIsNotDismantled()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnInventory"))
            {
                server.Store.Cards.MinMagics = 19; // the player has 19 spells: none to spare
                Detail(1); // both copies are in the Starter deck
                // The popup already turns the button off. Calling DestroyShard directly checks
                // that the server refuses as well.
                Assert.False(DetailPopup.Inst.ButtonDismantle.enabled);
                Service.DestroyShard(1);
                Assert.True(Engine.RunUntil(() => Alert() == "현재 샤드를 사용중인 덱이 있습니다."));
                // The first alert is dismissed and half a second run, so the next Alert() read is
                // the second alert.
                Click("BasicPopup/ButtonPositive");
                Engine.RunFor(0.5f);
                Service.DestroyShard(105);
                Assert.True(Engine.RunUntil(() => Alert().StartsWith("이 샤드를 분해시")));
                // Both refusals leave every count as it was, and the powder is still 300.
                Assert.Equal(new[] { 2, 1, 300 }, new[] { Count(server, 1), Count(server, 105), Player(server).Powder });
            }
        }

        [Fact]
        public void ACardsSkinsAreListedAndOneApplied()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnInventory", p => p.Skins.Add(2)))
            {
                // GetShardSkin fills ShardSkinList asynchronously, keyed by card and then by skin
                // ID; the wait needs both the key and its single entry.
                Service.GetShardSkin(18);
                Assert.True(Engine.RunUntil(() => Service.ShardSkinList.ContainsKey(18) && Service.ShardSkinList[18].Count == 1));
                Assert.Equal("Knight", Service.ShardSkinList[18][2].SkinName);
                Assert.False(Service.MyData.MyShardSkinData[18][2].SkinApply);
                // SetShardSkin returns true at once, and by then the server has already stored
                // skin 2 on shard 207.
                Assert.True(Service.SetShardSkin(2, true));
                Assert.Equal(2, server.Store.Shards.Single(s => s.ID == 207).SkinID);
            }
        }

        [Fact]
        public void ADeckIsListedLoadedSavedAnewEditedAndDeleted()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnInventory"))
            {
                Assert.Equal(new[] { "Starter" }, Decks());
                // The main menu's entry filled the deck already: emptied, so the wait below is for the loads' answers.
                Service.MyData.DeckList.Values.Single().Units.Clear();
                Service.MyData.DeckList.Values.Single().Magics.Clear();
                // Clicking the item selects the deck. LoadSelectDeck then fills SelectDeckData
                // with 18 spells and 12 units.
                GameConsole.Click(DeckSelector.Inst.DeckGrid.GetComponentInChildren<VSDeckItem>().gameObject);
                Service.LoadSelectDeck();
                DeckData starter = Service.MyData.SelectDeckData;
                Assert.True(Engine.RunUntil(() => starter.Magics.Count == 18));
                Assert.Equal(12, starter.Units.Count);

                // The new deck takes the same 12 units and 18 spells, 30 cards on the server.
                // Saving selects the new deck and loads its spells again.
                Service.SaveNewDeck("Mine", starter.Units.ToArray(), starter.Magics.ToArray());
                Assert.True(Engine.RunUntil(() => Decks().Length == 2));
                Assert.Equal("덱이 저장되었습니다.", Alert());
                Store.Deck mine = server.Store.Decks.Single(d => d.Name == "Mine");
                Assert.Equal(30, mine.Cards.Count);
                Assert.True(Engine.RunUntil(() => Service.MyData.SelectDeckData.ID == mine.ID && Service.MyData.SelectDeckData.Magics.Count == 18));

                // One Witch Girl gives way to a Brother.
                ShardData[] units = starter.Units.Skip(1).Concat(new[] { new ShardData { UserShardID = 206, Sn = 8 } }).ToArray();
                Service.SaveEditDeck(mine.ID, units, starter.Magics.ToArray());
                Assert.True(Engine.RunUntil(() => Service.MyData.SelectDeckData.Units.Any(u => u.Sn == 8)));
                // mine is read again after the edit, so the store updates that deck record in
                // place. Shard 201 now appears once, and 206 has taken the other copy's place.
                Assert.Equal(1, mine.Cards.Count(c => c == 201));

                Service.DeleteDeck(mine.ID);
                Assert.True(Engine.RunUntil(() => Decks().Length == 1));
                Assert.DoesNotContain(mine, server.Store.Decks);
                // Deleting it again, the server refuses, and the screen is let go.
                Service.DeleteDeck(mine.ID);
                Assert.True(Engine.RunUntil(() => !Blocked()));
            }
        }

        [Fact]
        public void ADeckOfTheSameNameOrWithTwoLegendsIsNotSaved()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnInventory"))
            {
                // Shard 215 is a copy of card 97, and Starter is the name of the deck already on
                // the server.
                var units = new[] { new ShardData { UserShardID = 215, Sn = 97 } };
                Service.SaveNewDeck("Starter", units, new ShardData[0]);
                Assert.True(Engine.RunUntil(() => Alert() == "덱 리스트중에 중복된 이름이 있습니다."));
                Click("BasicPopup/ButtonPositive");
                Engine.RunFor(0.5f);
                // Under a new name, 97 together with 105 is refused as two legends. Neither save
                // reaches the store, which still lists only Starter for user 101.
                Service.SaveNewDeck("Legends", units, new[] { new ShardData { UserShardID = 222, Sn = 105 } });
                Assert.True(Engine.RunUntil(() => Alert() == "덱에 레전드가 2장이상 포함되어 있습니다. (제한 1장)"));
                Assert.Equal(new[] { "Starter" }, server.Store.Decks.Where(d => d.UserID == 101).Select(d => d.Name));
            }
        }

        [Fact]
        public void AnInventoryCardLetsOneLegendUnitAndTwoOfOthersIntoADeck()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnInventory"))
            {
                // Card 97 is added once and card 1 three times. 97 stops at one copy and card 1 at
                // two, with the third add ignored, and both cards show the limit icon.
                foreach (int sn in new[] { 97, 1, 1, 1 }) Card(sn).DecreaseInvenCountByAddDeckCount();
                Assert.Equal(new[] { 1, 2 }, new[] { Card(97).ThisShardData.DeckInCount, Card(1).ThisShardData.DeckInCount });
                Assert.True(Card(97).DeckLimitIcon.activeSelf && Card(1).DeckLimitIcon.activeSelf);
                // One copy of card 2 leaves room for a second, so it shows no icon.
                Card(2).DecreaseInvenCountByAddDeckCount();
                Assert.False(Card(2).DeckLimitIcon.activeSelf);
            }
        }

        [Fact]
        public void TheAlbumLoadsAndACompletedSetGivesItsRewardOnce()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnInventory"))
            {
                // Album 1 is complete: its target and completed counts are both 4, matching the
                // four shard keys below.
                AlbumDataSet.Album set = Service.AlbumData.AlbumDataBase[1];
                Assert.Equal(new object[] { "Tutorial set", 4, 4, true }, new object[] { set.CollectName, set.TargetCount, set.CompleteCount, set.CollectEnd });
                Assert.Equal(new[] { 5, 18, 62, 68 }, Service.AlbumData.AlbumShardDataBase[1].Keys.OrderBy(k => k));
                int gems = Player(server).Gems;
                // The first check pays the reward, and the last field of its answer matches the 30
                // gems the server adds. The second check returns an empty string and pays nothing.
                Assert.Equal("2,0,30", Service.CheckAlbumComplete(1));
                Assert.Equal("", Service.CheckAlbumComplete(1));
                Assert.Equal(gems + 30, Player(server).Gems);
            }
        }
    }
}
