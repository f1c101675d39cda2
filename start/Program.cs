using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Headless;

namespace Start
{
    public static class Program
    {
        /// <summary>dotnet run --project start -- [SCENE]: loads the scene and runs the console on stdin.
        /// GAME_PACE sets the real seconds per game second (1 by default; 0 runs as fast as it can).</summary>
        public static int Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Debug.LogException((Exception)e.ExceptionObject);
            Boot();
            Engine.Pace = double.Parse(Environment.GetEnvironmentVariable("GAME_PACE") ?? "1", CultureInfo.InvariantCulture);
            if (args.Length == 0)
            {
                Console.Out.WriteLine("Scenes: " + string.Join(", ", Engine.SceneNames));
                Console.Out.WriteLine("usage: dotnet run --project start -- SCENE < commands");
                return 2;
            }
            if (!Engine.LoadScene(args[0])) return 1;
            Engine.Step();
            GameConsole.Run(Console.In);
            return 0;
        }

        /// <summary>Starts the engine with every scene and prefab registered.</summary>
        public static void Boot()
        {
            Engine.Reset();
            Scenes.RegisterAll();
        }
    }
}
