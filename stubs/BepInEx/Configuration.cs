// Stand-in for BepInEx.Configuration: a config file of sections and entries that reads existing
// values back when a setting is bound and writes every entry when a value changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace BepInEx.Configuration
{
    public sealed class ConfigFile
    {
        private readonly string m_path;
        private readonly BepInPlugin m_owner;
        private readonly Dictionary<string, string> m_stored = new Dictionary<string, string>();
        private readonly List<ConfigEntryBase> m_entries = new List<ConfigEntryBase>();

        public ConfigFile(string path, BepInPlugin owner)
        {
            m_path = path;
            m_owner = owner;
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2);
                else if (line.Length > 0 && !line.StartsWith("#") && line.Contains('='))
                {
                    int eq = line.IndexOf('=');
                    m_stored[section + "." + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
            Bind(section, key, defaultValue, new ConfigDescription(description));

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription description)
        {
            var entry = new ConfigEntry<T>(this, section, key, defaultValue, description);
            if (m_stored.TryGetValue(section + "." + key, out string text))
            {
                // A value that fails to parse is dropped without any message in this stub, where
                // real BepInEx logs a warning.
                try { entry.Value = (T)ConfigEntryBase.Parse(text, typeof(T)); }
                catch (Exception) { /* an unreadable value keeps the default */ }
            }
            // Binding the same section and key again adds a second entry in this stub, while real
            // BepInEx returns the entry already bound.
            m_entries.Add(entry);
            Save();
            return entry;
        }

        /// <summary>
        /// Only bound entries are written, so stored keys not yet bound vanish from the file,
        /// unlike real BepInEx, which keeps such orphaned values and writes them back.
        /// </summary>
        public void Save()
        {
            var sb = new StringBuilder();
            sb.AppendLine($"## Settings file was created by plugin {m_owner.Name} v{m_owner.Version}");
            sb.AppendLine($"## Plugin GUID: {m_owner.GUID}");
            foreach (IGrouping<string, ConfigEntryBase> section in m_entries.GroupBy(e => e.Section).OrderBy(g => g.Key, StringComparer.Ordinal))
            {
                sb.AppendLine().AppendLine($"[{section.Key}]");
                foreach (ConfigEntryBase e in section)
                {
                    sb.AppendLine().AppendLine("## " + e.Description.Description);
                    sb.AppendLine("# Setting type: " + e.SettingType.Name);
                    sb.AppendLine("# Default value: " + ConfigEntryBase.Format(e.DefaultValue));
                    // No acceptable-value line is written here, while real BepInEx adds one for
                    // entries that carry acceptable values.
                    sb.AppendLine($"{e.Key} = {ConfigEntryBase.Format(e.BoxedValue)}");
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(m_path));
            File.WriteAllText(m_path, sb.ToString());
        }
    }

    public sealed class ConfigDescription
    {
        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null) { Description = description; AcceptableValues = acceptableValues; }
    }

    public abstract class AcceptableValueBase
    {
        internal abstract object Clamp(object value);
    }

    public sealed class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        public T MinValue { get; }
        public T MaxValue { get; }
        public AcceptableValueRange(T minValue, T maxValue) { MinValue = minValue; MaxValue = maxValue; }
        internal override object Clamp(object value) =>
            MaxValue.CompareTo(value) < 0 ? MaxValue : MinValue.CompareTo(value) > 0 ? MinValue : value;
    }

    public abstract class ConfigEntryBase
    {
        private readonly ConfigFile m_file;
        public string Section { get; }
        public string Key { get; }
        public ConfigDescription Description { get; }
        public object DefaultValue { get; }
        public abstract Type SettingType { get; }
        public abstract object BoxedValue { get; }

        protected ConfigEntryBase(ConfigFile file, string section, string key, object defaultValue, ConfigDescription description)
        {
            m_file = file; Section = section; Key = key; DefaultValue = defaultValue; Description = description;
        }

        protected void Changed() => m_file.Save();

        internal static string Format(object value) => value switch
        {
            bool b => b ? "true" : "false",
            IFormattable f when !(value is Enum) => f.ToString(null, CultureInfo.InvariantCulture),
            _ => value?.ToString() ?? "",
        };

        internal static object Parse(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type == typeof(bool)) return bool.Parse(text);
            if (type.IsEnum) return Enum.Parse(type, text, true);
            if (type == typeof(KeyboardShortcut)) return KeyboardShortcut.Deserialize(text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T m_value;

        internal ConfigEntry(ConfigFile file, string section, string key, T defaultValue, ConfigDescription description)
            : base(file, section, key, defaultValue, description) { m_value = Clamp(defaultValue); }

        public override Type SettingType => typeof(T);
        public override object BoxedValue => m_value;

        public T Value
        {
            get => m_value;
            set
            {
                T v = Clamp(value);
                if (EqualityComparer<T>.Default.Equals(v, m_value)) return;
                m_value = v;
                // No SettingChanged event is raised in this stub, while real BepInEx raises one on
                // the entry and on its config file.
                Changed();
            }
        }

        private T Clamp(T v) => Description.AcceptableValues != null ? (T)Description.AcceptableValues.Clamp(v) : v;
    }

    /// <summary>A main key with modifier keys, written as "Main + Modifier + ...".</summary>
    public struct KeyboardShortcut
    {
        private static readonly KeyCode[] s_modifierKeys =
        {
            KeyCode.LeftControl, KeyCode.RightControl, KeyCode.LeftShift, KeyCode.RightShift,
            KeyCode.LeftAlt, KeyCode.RightAlt, KeyCode.LeftCommand, KeyCode.RightCommand,
        };
        private readonly KeyCode[] m_modifiers;

        public KeyboardShortcut(KeyCode mainKey, params KeyCode[] modifiers) { MainKey = mainKey; m_modifiers = modifiers ?? new KeyCode[0]; }

        public KeyCode MainKey { get; }
        public IEnumerable<KeyCode> Modifiers => m_modifiers ?? new KeyCode[0];

        /// <summary>The main key went down this frame, every modifier is held and no other modifier key is.</summary>
        public bool IsDown() => MainKey != KeyCode.None && Input.GetKeyDown(MainKey) && ModifiersMatch();

        private bool ModifiersMatch()
        {
            KeyCode[] mods = m_modifiers ?? new KeyCode[0];
            KeyCode main = MainKey;
            return mods.All(Input.GetKey) && s_modifierKeys.All(k => k == main || mods.Contains(k) || !Input.GetKey(k));
        }

        public override string ToString() =>
            MainKey == KeyCode.None ? "None" : string.Join(" + ", new[] { MainKey }.Concat(Modifiers));

        public static KeyboardShortcut Deserialize(string text)
        {
            KeyCode[] keys = text.Split('+').Select(k => (KeyCode)Enum.Parse(typeof(KeyCode), k.Trim(), true)).ToArray();
            return new KeyboardShortcut(keys[0], keys.Skip(1).ToArray());
        }
    }
}
