using System;
using System.Collections.Generic;
using System.Linq;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>The start's log-in and every scene it registers, against a server stand-in of the test's own.
    /// Each test disposes its server before its play, so the web service's quit-time offline call fails as at
    /// a real quit without a server and the next test's web service is made anew.</summary>
    public class SceneTests
    {

        [Fact]
        public void TheStartLogsInAndNewMainShowsTheServersNicknameGemsAndPowder()
        {
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());
                Store.User player = server.Store.Users.Single(u => u.DeviceID == SystemInfo.deviceUniqueIdentifier);
                Assert.Equal("NewMain", Application.loadedLevelName);
                Assert.Equal(new[] { "Tester", player.Gems.ToString(), player.Powder.ToString() },
                    new[] { MenuManager.Inst.NickNameLabel.text, MenuManager.Inst.GemStoneLabel.text, MenuManager.Inst.PowderLabel.text });
            }
        }

        [Fact]
        public void EverySceneRunsTwoSecondsWithoutAnException()
        {
            var exceptions = new List<string>();
            Application.LogCallback onLog = (condition, stackTrace, type) => { if (type == LogType.Exception) exceptions.Add(condition); };
            using (var play = new Play())
            using (var server = Play.Serve())
            {
                Assert.True(Start.Program.Login());
                Application.logMessageReceived += onLog;
                DataManager.Inst.SelectEpisodeID = 1; // the episode the world map shows
                DataManager.Inst.SelectStageString = "1"; // the tutorial stage, as EnterTutorial selects it
                try
                {
                    foreach (string scene in Engine.SceneNames.Where(s => s != "Quit").ToList()) // Quit ends the game
                    {
                        play.Load(scene);
                        Engine.RunFor(2f);
                        Assert.True(exceptions.Count == 0, scene + ": " + string.Join("\n", exceptions));
                    }
                }
                finally
                {
                    Application.logMessageReceived -= onLog;
                    DataManager.Inst.SelectEpisodeID = 0;
                    DataManager.Inst.SelectStageString = null;
                }
            }
        }
    }
}
