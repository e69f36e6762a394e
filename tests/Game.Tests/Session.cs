using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GamePlayer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// A fresh start of the player, as `dotnet run --project player` does, with its own data folder
    /// and the game's static state as a new process has it.
    /// </summary>
    public class Session : IDisposable
    {
        private static Dictionary<FieldInfo, object> firstValues;
        public readonly string DataDir;
        public readonly Player Player;
        public readonly List<string> Output = new List<string>();
        private readonly StringWriter writer = new StringWriter();

        public Session(Action<Session> beforeStart = null)
        {
            DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataDir);
            ResetStatics();
            AndroidJavaObject.PayAnswer = "cancelPay";
            UnityEngine.Random.Source = new System.Random(7);
            if (beforeStart != null) beforeStart(this);
            Player = new Player(writer);
            Player.Start();
            Take();
        }

        private static void ResetStatics()
        {
            IEnumerable<FieldInfo> fields = typeof(UIManager).Assembly.GetTypes()
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsGenericTypeDefinition && !f.DeclaringType.ContainsGenericParameters);
            if (firstValues == null) firstValues = fields.ToDictionary(f => f, f => f.GetValue(null));
            foreach (KeyValuePair<FieldInfo, object> f in firstValues) f.Key.SetValue(null, f.Value);
        }

        private List<string> Take()
        {
            List<string> lines = writer.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToList();
            writer.GetStringBuilder().Clear();
            Output.AddRange(lines);
            return lines;
        }

        /// <summary>Plays commands, as lines of standard input; returns what they printed.</summary>
        public List<string> Run(params string[] commands)
        {
            foreach (string c in commands) Assert.True(Player.Run(c), "not a command: " + c);
            return Take();
        }

        /// <summary>A saved value, by UIValue's key number (eliminate00NN).</summary>
        public int Saved(int key) { return PlayerPrefs.GetInt("eliminate" + key.ToString("0000")); }
        public void Save(int key, int value) { PlayerPrefs.SetInt("eliminate" + key.ToString("0000"), value); }

        /// <summary>The text a label shows now, by the end of its path.</summary>
        public string Label(string pathEnd)
        {
            string line = Output.LastOrDefault(l => l.Contains(pathEnd + ": "));
            return line == null ? null : line.Substring(line.IndexOf(pathEnd + ": ") + pathEnd.Length + 2);
        }

        /// <summary>A component in the running scene, by the path of its object.</summary>
        public T Get<T>(string path) where T : Component
        {
            int slash = path.IndexOf('/');
            GameObject root = GameObject.Find(slash < 0 ? path : path.Substring(0, slash));
            return (slash < 0 ? root.transform : root.transform.Find(path.Substring(slash + 1))).GetComponent<T>();
        }

        /// <summary>From the start: the logo, the intro and the start screen.</summary>
        public List<string> ToStartScreen() { return Run("wait 8"); }

        /// <summary>From the start to the level hub, with today's sign-in already done.</summary>
        public List<string> ToHub()
        {
            Save(11, DateTime.Now.DayOfYear);
            ToStartScreen();
            return Run("enter");
        }

        public void Dispose()
        {
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
