using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Headless;

namespace Start
{
    public static class Program
    {
        /// <summary>dotnet run --project start [-- SCENE]: logs in and loads the main menu (or loads the scene),
        /// then runs the console on stdin. GAME_PACE sets the real seconds per game second (1 by default; 0 runs
        /// as fast as it can).</summary>
        public static int Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Debug.LogException((Exception)e.ExceptionObject);
            Boot();
            Engine.Pace = double.Parse(Environment.GetEnvironmentVariable("GAME_PACE") ?? "1", CultureInfo.InvariantCulture);
            if (args.Length == 0)
            {
                if (!Login())
                {
                    Console.Out.WriteLine("No log-in at " + GameSettings.ServerUrl + " (is the server stand-in running? dotnet run --project stubs/GameServer)");
                    return 1;
                }
            }
            else if (Engine.LoadScene(args[0])) Engine.Step();
            else return 1;
            GameConsole.Run(Console.In);
            return 0;
        }

        /// <summary>Starts the engine with every scene and prefab registered.</summary>
        public static void Boot()
        {
            Engine.Reset();
            Scenes.RegisterAll();
        }

        /// <summary>Logs in as the game's title does (its scene is not among the scripts): the web service on this
        /// device, the server gate, its session (a new device's user is created first), the first run's starting
        /// data, the title's data, then the main menu, until the menu shows the player's figures. False when the
        /// server does not let it in.</summary>
        public static bool Login()
        {
            SOUWebService ws = SOUWebService.Inst;
            ws.Init(SystemInfo.deviceUniqueIdentifier);
            try { if (!ws.IsServerOpen(SystemInfo.deviceUniqueIdentifier, Application.version)) return false; }
            catch (System.Net.WebException) { return false; }
            ws.GetSession();
            if (!Engine.RunUntil(() => ws.IsConnect)) return false;
            // The first run on this device gives the player the starting cards, gems and icon, once (the key the
            // web service's DeleteFirstInit clears).
            if (!PlayerPrefs.HasKey("FirstInit"))
            {
                ws.FirstInit();
                PlayerPrefs.SetInt("FirstInit", 1);
            }
            ws.TitleInit(() => DataManager.Inst.AsyncLoadScene("NewMain"));
            return Engine.RunUntil(() => Application.loadedLevelName == "NewMain" && !MenuManager.Inst.IsMenuWait && MenuManager.Inst.GemStoneLabel.text != "");
        }
    }
}
