using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Boots the game as the start does (every scene and prefab registered), in a fresh data
    /// folder, and keeps the log.</summary>
    public class Play : IDisposable
    {
        public readonly List<string> Log = new List<string>();
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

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

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            Engine.Reset();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
