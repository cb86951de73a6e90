using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BepInEx;
using TerrainForge;
using TerrainForge.Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TerrainForge.Tests
{
    /// <summary>
    /// One run of the example host: the plug-in loaded fresh, commands typed in, output captured.
    /// Disposing it ends the run, which destroys the plug-in and so unpatches the game.
    /// </summary>
    internal sealed class Session : IDisposable
    {
        private readonly StringWriter _out = new StringWriter();
        private readonly TextWriter _old = System.Console.Out;

        public static string ConfigFile => Path.Combine(Paths.ConfigPath, TerrainForgePlugin.Guid + ".cfg");

        /// <param name="config">Config file text written before the start ("[Section]" and "Key = value" lines).</param>
        /// <param name="fresh">False keeps the files of the run before (config, stamps, snapshots), as a restart of the game does.</param>
        public Session(string config = null, bool fresh = true, params string[] args)
        {
            if (fresh && Directory.Exists(Paths.ConfigPath)) Directory.Delete(Paths.ConfigPath, true);
            if (config != null)
            {
                Directory.CreateDirectory(Paths.ConfigPath);
                File.WriteAllText(ConfigFile, config);
            }
            ForgetEngineState();
            System.Console.SetOut(_out);
            ExampleHost.Start(args);
        }

        /// <summary>A new game process starts with an empty clipboard, history and queue, and no window open.</summary>
        private static void ForgetEngineState()
        {
            Assembly plugin = typeof(TerrainForgePlugin).Assembly;
            Type engine = plugin.GetType("TerrainForge.TerrainEngine");
            foreach (FieldInfo f in engine.GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                f.FieldType.GetMethod("Clear", Type.EmptyTypes)?.Invoke(f.GetValue(null), null);
            engine.GetField("s_clipIndex", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1);
            engine.GetField("s_stampCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            plugin.GetType("TerrainForge.TerrainKeybinds").GetProperty("MenuOpen").SetValue(null, false);
            plugin.GetType("TerrainForge.TerrainRadial").GetProperty("Open").SetValue(null, false);
        }

        /// <summary>Runs command lines and returns what they printed.</summary>
        public string Do(string script)
        {
            int start = _out.GetStringBuilder().Length;
            foreach (string line in script.Split('\n')) ExampleHost.Execute(line);
            return _out.ToString().Substring(start);
        }

        public string Output => _out.ToString();

        public float Height(float x, float z)
        {
            string line = Do(FormattableString.Invariant($"height {x} {z}"));
            return float.Parse(Regex.Match(line, @"= (-?[\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
        }

        public string Paint(float x, float z) => Regex.Match(Do(FormattableString.Invariant($"height {x} {z}")), @"paint (.*)").Groups[1].Value.Trim();

        /// <summary>The texts and renderers the last frame drew.</summary>
        public string Screen() => Do("screen");

        public string Setting(string key) =>
            File.ReadAllLines(ConfigFile).First(l => l.StartsWith(key + " = ")).Substring(key.Length + 3);

        public void Dispose()
        {
            try { ExampleHost.Stop(); }
            finally { System.Console.SetOut(_old); }
        }
    }
}
