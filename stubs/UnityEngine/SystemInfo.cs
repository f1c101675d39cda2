// Stand-in for the Unity engine: SystemInfo, the device the game runs on.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        /// <summary>The device's id: GAME_DEVICE_ID, else the headless device's own id (the device the
        /// server stand-in's seeded player signs in from).</summary>
        public static string deviceUniqueIdentifier
        {
            get { return Environment.GetEnvironmentVariable("GAME_DEVICE_ID") ?? "headless-device-1"; }
        }
    }
}
