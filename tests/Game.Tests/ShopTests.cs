/*
 * Exercises the shop from the main menu against a fresh server for each test: the listing, buying
 * boosters with gems and tickets, refusals, skins and in-app gems. LogIn starts the server, lets
 * the test change the seeded player 101 first, logs in and taps a menu button. The small helpers
 * read player 101's store row, card counts and the popup text. Buy taps an item, waits half a
 * second and taps a button of the buy panel. Each test compares the store's values with the labels
 * the client shows.
 */
using System;
using System.Linq;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>The shop's jobs (issue 13), played from the main menu against a server of the test's own. Each
    /// test disposes its server before its play (see SceneTests).</summary>
    public class ShopTests
    {
        /// <summary>Starts a server (changed first as the test needs), logs the seeded player in as the start does
        /// and taps the menu button.</summary>
        internal static GameServer LogIn(string button, Action<Store.User> change = null)
        {
            // The change runs on the store's row before login, so the client loads the changed
            // gems, tickets or skins.
            var server = GameServer.Start(0);
            GameSettings.ServerUrl = server.Url;
            if (change != null) change(Player(server));
            Assert.True(Start.Program.Login());
            Click("MenuManager/" + button);
            return server;
        }

        internal static Store.User Player(GameServer server) { return server.Store.Users.Single(u => u.ID == 101); }

        /// <summary>
        /// Sums across all of the player's rows for the serial, so several shard rows of one card
        /// count together; the result is 0 when there are none.
        /// </summary>
        internal static int Count(GameServer server, int sn) { return server.Store.Shards.Where(s => s.UserID == 101 && s.Sn == sn).Sum(s => s.Count); }

        internal static void Click(string path) { GameConsole.Click(Engine.FindAny(path)); }

        internal static string Alert() { return BasicPopup.Inst.InnerText.text; }

        /// <summary>Whether the request block holds the screen.</summary>
        internal static bool Blocked() { return RequestBlock.Inst.GetComponent<BoxCollider>().enabled; }

        static ShopItem[] Items(UIGrid grid) { return grid.GetComponentsInChildren<ShopItem>(); }

        /// <summary>
        /// Label texts of every item in the grid, in child order.
        /// </summary>
        static string[] Texts(UIGrid grid, Func<ShopItem, UILabel> label) { return Items(grid).Select(i => label(i).text).ToArray(); }

        /// <summary>Taps the item and a button of the buy panel.</summary>
        static void Buy(ShopItem item, string button)
        {
            GameConsole.Click(item.gameObject);
            // The half second lets the buy panel open before its button is tapped.
            Engine.RunFor(0.5f);
            Click(button);
        }

        [Fact]
        public void TheShopListsItsBoostersSkinsAndGemsAndTheTickets()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnShop"))
            {
                ShopManager shop = ShopManager.Inst;
                // Each expected list is in grid order.
                Assert.Equal(new[] { "Booster", "Legend booster" }, Texts(shop.GridBooster, i => i.LabelTitle));
                Assert.Equal(new[] { "x 100", "x 300" }, Texts(shop.GridBooster, i => i.LabelPrice));
                Assert.Equal(new[] { "Knight skin", "Shadow skin", "Summer skin" }, Texts(shop.GridSSkin, i => i.LabelTitle));
                Assert.Equal("~ 2020-08-31", ((ShopSkinItem)Items(shop.GridSSkin)[2]).LabelLimit.text);
                Assert.Equal(new[] { "2200원", "6600원", "19000원", "28000원" }, Texts(shop.GridGemStone, i => i.LabelPrice));
                // The seeded player starts with 3 tickets, which the ticket test brings down to 2.
                Assert.Equal("3", shop.LabelTicketCount.text);
            }
        }

        [Fact]
        public void ABoosterBoughtWithGemsIsTornOpenAndItsCardsJoinTheInventory()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnShop"))
            {
                int gems = Player(server).Gems;
                var pack = ShopManager.Inst.ItemBuyPanel.BayPopUp.GetComponent<BoosterBayPopUp>();
                ShopItem booster = Items(ShopManager.Inst.GridBooster)[0];
                // Counts taken before buying, for each serial the booster may contain; a card
                // outside this list would make had[...] throw below.
                var had = new[] { 1, 2, 3, 5, 7, 8, 18, 62, 68, 37, 41, 42, 102, 103, 104 }.ToDictionary(sn => sn, sn => Count(server, sn));
                Buy(booster, "OneBay");
                Assert.True(Engine.RunUntil(() => ShopManager.Inst.IsBuyingShard));
                // One booster costs 100 gems, and the store has already taken them once buying
                // starts.
                Assert.Equal(gems - 100, Player(server).Gems);
                // The pack holds five cards, which may include repeats.
                int[] cards = pack.ShardCard.Select(c => c.ThisData.sn).ToArray();
                Assert.Equal(5, cards.Length);

                // Tear the top off down past the buttons, swipe the five cards away, tap.
                Engine.RunFor(2f);
                GameConsole.Drag(Engine.FindAny("BayShardCutImg"), pack.OneBay.gameObject);
                Engine.RunFor(1f);
                Assert.True(pack.ShardWidet.gameObject.activeSelf);
                for (int i = 0; i < 5; i++)
                {
                    // Each drag from the MaxBay button to the OneBay button swipes one card away.
                    GameConsole.Drag(pack.MaxBay.gameObject, pack.OneBay.gameObject);
                    Engine.RunFor(0.5f);
                }
                Click("BayShardImg");
                Assert.True(Engine.RunUntil(() => !ShopManager.Inst.IsBuyingShard && !pack.gameObject.activeSelf));

                Click("MenuManager/BtnInventory");
                // Grouping by serial handles repeats: two copies of one card must raise its count
                // by 2, and the inventory's card must show the store's count.
                foreach (var card in cards.GroupBy(sn => sn))
                {
                    Assert.Equal(had[card.Key] + card.Count(), Count(server, card.Key));
                    Assert.Equal(Count(server, card.Key), InvenPanelManager.Inst.MyInventory.InventoryRefCard[card.Key].ThisShardData.Count);
                }
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.GemStoneLabel.text == (gems - 100).ToString()));
                // Tapped again, the booster is highlighted again.
                Engine.RunFor(0.5f);
                Click("MenuManager/BtnShop");
                GameConsole.Click(booster.gameObject);
                Assert.Equal(Color.black, booster.LabelTitle.color);
            }
        }

        [Fact]
        public void ATicketOpensTheSelectedBooster()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnShop"))
            {
                int had = Count(server, 37);
                // The ticket spends one of the three, leaving 2 on the label and in the store, and
                // adds the pack's copies of card 37.
                Buy(Items(ShopManager.Inst.GridBooster)[0], "TicketBay");
                Assert.True(Engine.RunUntil(() => ShopManager.Inst.IsBuyingShard));
                Assert.Equal("2", ShopManager.Inst.LabelTicketCount.text);
                Assert.Equal(2, Player(server).Tickets[1]);
                var pack = Engine.FindAny("TicketBay").GetComponent<BoosterBayPopUp>();
                Assert.Equal(had + pack.ShardCard.Count(c => c.ThisData.sn == 37), Count(server, 37));
            }
        }

        [Fact]
        public void ABoosterIsNotBoughtWithTooFewGemsNorOpenedWithoutATicket()
        {
            // 50 gems is below the booster's price of 100, and the ticket list is emptied.
            using (var play = new Play())
            using (var server = LogIn("BtnShop", p => { p.Gems = 50; p.Tickets.Clear(); }))
            {
                // The total over all shards in the store, used to show that nothing was added.
                int cards = server.Store.Shards.Sum(s => s.Count);
                Buy(Items(ShopManager.Inst.GridBooster)[0], "OneBay");
                Engine.RunFor(1f);
                Assert.Contains("원석이 부족합니다.", play.Log);
                Click("TicketBay");
                Engine.RunFor(1f);
                Assert.Equal("티켓이 부족합니다.", Alert());
                Assert.Equal(cards, server.Store.Shards.Sum(s => s.Count));
                Assert.False(ShopManager.Inst.IsBuyingShard);
            }
        }

        [Fact]
        public void ASkinBoughtWithGemsIsOwned()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnShop"))
            {
                int gems = Player(server).Gems;
                // The first skin has skin id 2 and costs 150 gems; its owned icon is off before
                // the purchase and on after it.
                var knight = (ShopSkinItem)Items(ShopManager.Inst.GridSSkin)[0];
                Assert.False(knight.MySkinIcon.gameObject.activeSelf);
                Buy(knight, "SkinBuyButton");
                Assert.Contains(2, Player(server).Skins);
                Assert.Equal(gems - 150, Player(server).Gems);
                Assert.Equal("스킨구매완료", BasicPopup.Inst.Title.text);
                Assert.True(knight.MySkinIcon.gameObject.activeSelf);
            }
        }

        [Fact]
        public void AnOwnedSkinOrOnePastItsSaleIsRefused()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnShop", p => p.Skins.Add(2)))
            {
                // Skin 2 is owned from the start, so its icon shows and tapping it brings up an
                // alert. The third skin, id 4, is past its sale and is refused. Gems stay
                // unchanged.
                int gems = Player(server).Gems;
                ShopItem[] skins = Items(ShopManager.Inst.GridSSkin);
                Assert.True(((ShopSkinItem)skins[0]).MySkinIcon.gameObject.activeSelf);
                GameConsole.Click(skins[0].gameObject);
                Assert.Equal("이미 구매한 스킨입니다.", Alert());
                Click("BasicPopup/ButtonPositive");
                Engine.RunFor(0.5f);
                Buy(skins[2], "SkinBuyButton");
                Assert.Equal("구매할 수 없는 스킨입니다.", Alert());
                Assert.DoesNotContain(4, Player(server).Skins);
                Assert.Equal(gems, Player(server).Gems);
            }
        }

        [Fact]
        public void GemsForMoneyComeOnlyOnceTheStoreHasBeenPaid()
        {
            using (var play = new Play())
            using (var server = LogIn("BtnShop"))
            {
                int gems = Player(server).Gems;
                // Before the store pays, the purchase is only logged and gems stay as they were;
                // OnPurchasedComplete then credits 20 to both the store and the label.
                Buy(Items(ShopManager.Inst.GridGemStone)[0], "GemStoneBuy");
                Engine.RunFor(1f);
                Assert.Contains("purchase item_gem20: not paid", play.Log);
                Assert.Equal(gems, Player(server).Gems);

                InAppManager.OnPurchasedComplete("item_gem20"); // the store's answer once paid
                Assert.Equal(gems + 20, Player(server).Gems);
                Assert.True(Engine.RunUntil(() => MenuManager.Inst.GemStoneLabel.text == (gems + 20).ToString()));
            }
        }
    }
}
