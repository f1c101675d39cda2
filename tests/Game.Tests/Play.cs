using System;
using System.Collections.Generic;
using System.IO;
using Server;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Boots the game as the start does (every scene and prefab registered), in a fresh data
    /// folder, and keeps the log; the shipped server and mail settings are back when it ends.</summary>
    public class Play : IDisposable
    {
        public readonly List<string> Log = new List<string>();
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        readonly string shippedUrl = GameSettings.ServerUrl, shippedMailHost = GameSettings.MailHost;
        readonly int shippedMailPort = GameSettings.MailPort;

        public Play()
        {
            Application.persistentDataPath = DataDir;
            Start.Program.Boot();
            Engine.Pace = 0;
            Application.logMessageReceived += OnLog;
        }

        void OnLog(string condition, string stackTrace, LogType type) { Log.Add(condition); }

        /// <summary>Loads a scene as the start does and runs its first frame.</summary>
        public void Load(string scene)
        {
            Assert.True(Engine.LoadScene(scene), scene);
            Engine.Step();
        }

        /// <summary>A server stand-in of the test's own, started in-process, that the game's server and mail settings point at.</summary>
        internal static GameServer Serve()
        {
            var server = GameServer.Start(0);
            GameSettings.ServerUrl = server.Url;
            GameSettings.MailPort = server.SmtpPort;
            return server;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            Engine.Reset();
            GameSettings.ServerUrl = shippedUrl;
            GameSettings.MailHost = shippedMailHost;
            GameSettings.MailPort = shippedMailPort;
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
