/*
 * Checks the shipped card table through DataManager, the Logics spell classes against that table,
 * localised text through the SplitTest scene, and an inquiry mail sent by SOUWebService to a local
 * GameServer. The first two tests load no scene: DataManager.Inst answers without one.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using CardTypes;
using Server;
using Xunit;

namespace Game.Tests
{
    /// <summary>The game's shipped data (card table, localised texts) and its inquiry mail.</summary>
    public class DataTests
    {
        [Fact]
        public void GetCardDataGivesASpellsValuesAndAUnitsStatsAndACopyLeavesTheTableAlone()
        {
            // GetCardData takes the serial number as an int here and as its string form below, and
            // both give a full record.
            CardData fire = DataManager.Inst.GetCardData(103);
            Assert.Equal(KindType.Magic, fire.kind);
            Assert.Equal(new[] { 3 }, fire.values);
            Assert.Equal(TargetType.Single, new Target(fire.targetValues).type);

            CardData boar = DataManager.Inst.GetCardData("18");
            Assert.Equal(new object[] { KindType.Unit, 2, 3, RangeType.Short, RaceType.Beast },
                new object[] { boar.kind, boar.atk, boar.hp, boar.range, boar.race });

            // ToCopy gives the copy its own values and targetValues arrays, so writing into them
            // leaves the table's record at 3 and its target's sector at Top.
            CardData copy = fire.ToCopy();
            copy.values[0] = 9;
            copy.targetValues[0] = 0;
            Assert.Equal(3, DataManager.Inst.GetCardData(103).values[0]);
            Assert.Equal(SectorType.Top, new Target(DataManager.Inst.GetCardData(103).targetValues).sector);
        }

        [Fact]
        public void EverySpellOfLogicsHasItsCardWithATarget()
        {
            // Reflection takes the Sn of every public nested type of Logics marked with
            // BaseMagicAttribute. The 90 pins the count, so adding or removing a spell class fails
            // here until that number changes.
            var sns = typeof(Logics).GetNestedTypes().Select(t => t.GetCustomAttribute<Magic.BaseMagicAttribute>()).Where(a => a != null).Select(a => a.Sn).ToList();
            Assert.Equal(90, sns.Count);
            foreach (int sn in sns)
            {
                CardData card = DataManager.Inst.GetCardData(sn);
                // Every spell needs a magic card with exactly five target values, the array a
                // Target is built from.
                Assert.True(card != null && card.kind == KindType.Magic && card.targetValues.Length == 5, "spell " + sn);
            }
        }

        [Fact]
        public void SplitTestLogsTheKeysInTheCurrentLanguageThenInEnglish()
        {
            using (var play = new Play())
            {
                play.Load("SplitTest");
                // The scene logs two plain entries, then three texts in its starting language,
                // then the same three after switching to English, and it leaves LANGUAGE at EN.
                Assert.Equal(new[] { "1", "second", "소우 이야기", "랭크 대전", "패배", "The Story of Sou", "Ranked battle", "Defeat" }, play.Log);
                Assert.Equal(LanguageType.EN, StaticManager.LANGUAGE);
            }
        }

        [Fact]
        public void AnInquiryMailSentThroughSendEMailArrivesAtTheMailHost()
        {
            using (var server = GameServer.Start(0))
            using (var play = new Play())
            {
                // The game's server URL and its mail host and port are pointed at the test server
                // started above, whose Mails list holds what its SMTP port receives.
                GameSettings.ServerUrl = server.Url;
                GameSettings.MailHost = "127.0.0.1";
                GameSettings.MailPort = server.SmtpPort;
                // As SOUWebService.InitMailAddress: the sender and recipient come from the server.
                DataRow row = new SOUResource.DornelinSOUResource().SouUserInquiry("GM_System_1").Tables[0].Rows[0];
                SendEMail.Init(row["Sender"].ToString(), GameSettings.MailPassword);
                SendEMail.Add(row["Recipient"].ToString());
                SOUWebService.Inst.MyData.UserID = 101;
                SOUWebService.Inst.MyData.NickName = "Tester";
                // The subject is built as "SOU [UserID/NickName] title". The send finishes before
                // this call returns, since Assert.Single reads the server's mails right after it
                // with no time run.
                SOUWebService.Inst.SendSOUMail("Bug", "It broke.");

                Mail mail = Assert.Single(server.Mails);
                Assert.Equal("system@mail.example", mail.From);
                Assert.Equal(new[] { "support@mail.example" }, mail.To);
                Assert.Equal("SOU [101/Tester] Bug", mail.Subject);
                Assert.Contains("It broke.", mail.Body);
            }
        }
    }
}
