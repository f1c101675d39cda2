using System;
using System.Linq;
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
        readonly string shippedUrl = GameSettings.ServerUrl;
        readonly int shippedMailPort = GameSettings.MailPort;

        public void Dispose()
        {
            GameSettings.ServerUrl = shippedUrl;
            GameSettings.MailPort = shippedMailPort;
        }

        static GameServer Serve()
        {
            var server = GameServer.Start(0);
            GameSettings.ServerUrl = server.Url;
            GameSettings.MailPort = server.SmtpPort;
            return server;
        }

        [Fact]
        public void AnExceptionInABattleMailsItsReportWithTheChainAndMailTestMailsToo()
        {
            using (var play = new Play())
            using (var server = Serve())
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
    }
}
