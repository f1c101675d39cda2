/*
 * These tests drive the game's SOAP proxies against a GameServer that each test class instance
 * starts and disposes. The constructor redirects the static GameSettings.ServerUrl to it, and
 * Dispose restores that setting. The tests cover the new-device session flow, DataSet replies, the
 * game service's state and shop calls, and the event-based async pattern.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using Server;
using Xunit;

namespace Game.Tests
{
    /// <summary>The game's SOAP proxies against the server stand-in, started in-process on a free port
    /// that the server address setting is pointed at.</summary>
    public class WebServiceTests : IDisposable
    {
        readonly GameServer server = GameServer.Start(0);
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the setting before
        /// it is overwritten.
        /// </summary>
        readonly string shippedUrl = GameSettings.ServerUrl;

        public WebServiceTests() { GameSettings.ServerUrl = server.Url; }

        public void Dispose()
        {
            // The setting is static and shared, so restoring it keeps later code from calling a
            // disposed server.
            GameSettings.ServerUrl = shippedUrl;
            server.Dispose();
        }

        [Fact]
        public void ANewDeviceGets2003ThenCreateUserInfoMakesGetUserSessionAnswerItsIDAndKey()
        {
            var user = new UserService.DornelinSOUUser();
            string device = Guid.NewGuid().ToString("N");
            // A random device name has no account, so the first call answers 2003 and returns a
            // key in ResultReference.
            UserService.EventResult first = user.GetUserSession(1, device);
            Assert.Equal(2003, first.ResultCode);

            Assert.Equal(0, user.CreateUserInfo(first.ResultReference, 1, device).ResultCode);
            UserService.EventResult session = user.GetUserSession(1, device);
            Assert.Equal(0, session.ResultCode);
            // ResultReference has the form id,key, so "42,abc" splits into id 42 and key "abc",
            // and that key must match the one issued first.
            string[] idKey = session.ResultReference.Split(',');
            Assert.True(long.Parse(idKey[0]) > 0);
            Assert.Equal(first.ResultReference, idKey[1]);
        }

        [Fact]
        public void ADataSetReplyArrivesWithTheColumnsTheClientReads()
        {
            var user = new UserService.DornelinSOUUser();
            // This fixed device name is used without checking ResultCode, so the reply is assumed
            // to already split as id,key.
            string[] idKey = user.GetUserSession(1, "headless-device-1").ResultReference.Split(',');
            DataSet ds = user.GetUserShardListByUser(idKey[1], long.Parse(idKey[0]));

            DataTable shards = ds.Tables[0];
            Assert.True(shards.Rows.Count > 0);
            foreach (string column in new[] { "ID", "ShardID", "ShardCount", "SkinID" })
                Assert.True(shards.Columns.Contains(column), column);
            // Convert reads the cells whatever numeric type the reply's columns carry.
            Assert.Contains(shards.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["ShardID"]) == 5 && Convert.ToInt64(r["SkinID"]) == 1);
        }

        [Fact]
        public void TheGameServiceProxyFindsTheServerOpenAndShopRowsOfTheShopItemTypes()
        {
            var game = new SouGameService.SouGameService();
            Assert.Equal(0, game.CheckServerState(Guid.NewGuid().ToString("N"), "1").ResultCode);

            var types = game.CheckShopItemList("key-101", 101).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ItemType"])).ToList();
            Assert.Contains((int)UserService.ShopItemType.NewBooster, types);
            Assert.Contains((int)UserService.ShopItemType.Skin, types);
        }

        [Fact]
        public void AnAsyncCallRaisesItsCompletedEventWithTheResult()
        {
            var user = new UserService.DornelinSOUUser();
            string device = Guid.NewGuid().ToString("N");
            string key = user.GetUserSession(1, device).ResultReference;
            var done = new ManualResetEvent(false);
            UserService.CreateUserInfoCompletedEventArgs args = null;
            // The handler is attached before the call starts so that completion cannot be missed.
            user.CreateUserInfoCompleted += (sender, e) => { args = e; done.Set(); };

            user.CreateUserInfoAsync(key, 1, device);
            // The ten-second timeout makes the test fail instead of hanging.
            Assert.True(done.WaitOne(10000));
            Assert.Null(args.Error);
            Assert.Equal(0, args.Result.ResultCode);
            // This checks that the async call really created the user.
            Assert.Equal(0, user.GetUserSession(1, device).ResultCode);
        }
    }
}
