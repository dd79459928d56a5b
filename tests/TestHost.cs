/*
 * Test helper: one temporary GAME_DATA_DIR for the test run (the save paths are fixed when the
 * game first reads them), a fresh game state per test, and the player's own start and commands.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public static class TestHost
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

        private static readonly FieldInfo[] globals = typeof(Global.GlobalParaMgr).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        private static readonly object[] firstValues;

        static TestHost()
        {
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", Dir);
            Directory.CreateDirectory(Dir);
            firstValues = Array.ConvertAll(globals, f => f.GetValue(null));
        }

        /// <summary>
        /// Puts the game's static state back to its first values, as a new process would have it,
        /// and empties the data folder unless the save is kept (a later start).
        /// </summary>
        public static void Fresh(bool keepSave = false)
        {
            if (!keepSave) foreach (string f in Directory.GetFiles(Dir)) File.Delete(f);
            EngineHost.Reset();
            ByteDance.Union.RewardVideoPlayer.WatchToEnd = true;
            Assembly game = typeof(Global.GlobalParaMgr).Assembly;
            foreach (Type t in game.GetTypes())
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly && (f.FieldType == t || f.Name == "_Instant" || f.Name == "_Instance" || f.Name == "instance" || f.Name == "Instance"))
                        f.SetValue(null, null);
            for (int i = 0; i < globals.Length; i++)
                if (!globals[i].IsLiteral && !globals[i].IsInitOnly)
                    globals[i].SetValue(null, firstValues[i] is System.Collections.ArrayList a ? new System.Collections.ArrayList(a) : firstValues[i]);
        }

        /// <summary>A fresh game started at a scene through the player, as `dotnet run --project player -- SCENE`.</summary>
        public static void Start(string scene, bool fresh = true)
        {
            if (fresh) Fresh();
            Player.Program.Start(scene);
        }

        public static string Run(string command) { return Player.Program.Run(command); }

        public static GameObject Find(string name) { return Player.Program.Find(name); }
    }
}
