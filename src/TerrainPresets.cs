/*
 * Persists named snapshots of the plugin's sculpt settings in a single configuration value and
 * restores them. SaveCurrent captures the live settings, merges them into the list returned by
 * Load, trims it and hands it to Write; Delete does the same load-filter-write round trip.
 * ApplyPreset pushes a Preset back onto the plugin, clamping each float. Every public path returns
 * without changes when TerrainForgePlugin.Instance is null, and Parse and Write must agree on
 * field order and invariant-culture number text for a round trip to survive.
 */
using System.Collections.Generic;
using System.Globalization;

namespace TerrainForge
{
    /// <summary>
    /// Named sculpt-settings presets, stored in ONE string so a single setting holds them
    /// all: "name|radius|soft|op|shape|paint|ramp|slope|smooth|
    /// delta|strength|power|falloff|shore" entries joined by ';'. The list is capped to the most
    /// recent MaxSlots entries so a runaway list can't grow unbounded (Save beyond the cap drops the
    /// oldest). Applying a preset copies the captured TOOL settings back onto the plugin.
    /// </summary>
    internal static class TerrainPresets
    {
        /// <summary>
        /// Enforced both when reading and when saving: Load keeps the first 12 valid entries in
        /// stored order, and SaveCurrent trims from the front.
        /// </summary>
        private const int MaxSlots = 12;

        /// <summary>Parse the stored list (order preserved as stored).</summary>
        public static List<Preset> Load()
        {
            var list = new List<Preset>();
            TerrainForgePlugin p = TerrainForgePlugin.Instance;
            if (p == null || p.PresetSlots == null) return list;
            string raw = p.PresetSlots.Value;
            if (string.IsNullOrEmpty(raw)) return list;
            string[] entries = raw.Split(';');
            // The cap counts only presets that parsed, so malformed entries do not use up slots;
            // for example, with 15 stored entries of which 3 are bad, all 12 good ones are kept.
            for (int i = 0; i < entries.Length && list.Count < MaxSlots; i++)
            {
                Preset pr = Parse(entries[i]);
                // Bad entries are skipped silently. Because every save or delete rewrites storage
                // through Write, any entry that fails to parse disappears from the stored string
                // at the next save or delete.
                if (pr != null) list.Add(pr);
            }
            return list;
        }

        /// <summary>Add (or replace same-named) a preset from the CURRENT tool settings.</summary>
        public static void SaveCurrent(string name)
        {
            TerrainForgePlugin p = TerrainForgePlugin.Instance;
            if (p == null) return;
            // Pipe and semicolon are the field and entry separators, so they become spaces; for
            // example, "Hill;big" is stored as "Hill big". A null name becomes empty and is
            // rejected by the check below.
            string clean = (name ?? "").Trim().Replace("|", " ").Replace(";", " ");
            if (clean.Length == 0) return;
            List<Preset> list = Load();
            // Removing the same-named entry before appending moves a re-saved preset to the end,
            // making it the newest and the last to be trimmed. The comparison is case-sensitive,
            // so "Hill" and "hill" are kept as separate presets.
            list.RemoveAll(x => x.Name == clean);
            list.Add(Capture(p, clean));
            while (list.Count > MaxSlots) list.RemoveAt(0); // drop oldest past the cap
            Write(list);
        }

        public static void Delete(string name)
        {
            List<Preset> list = Load();
            // A name not found in the list still causes Write to run, which re-serialises every
            // remaining preset.
            list.RemoveAll(x => x.Name == name);
            Write(list);
        }

        /// <summary>Copy a preset's tool settings onto the plugin (sculpt settings only).</summary>
        public static void ApplyPreset(Preset s)
        {
            TerrainForgePlugin p = TerrainForgePlugin.Instance;
            if (p == null || s == null) return;
            // Ranges are clamped only here, not when saving or parsing. A stored radius of 250
            // therefore stays in the string and is applied as 100.
            p.Radius.Value = UnityEngine.Mathf.Clamp(s.Radius, 1f, 100f);
            p.Softness.Value = UnityEngine.Mathf.Clamp(s.Softness, 0f, 100f);
            p.DefaultOperation.Value = s.Operation;
            p.Shape.Value = s.Shape;
            p.Paint.Value = s.Paint;
            p.RampMode.Value = s.RampMode;
            p.SlopeAngle.Value = UnityEngine.Mathf.Clamp(s.SlopeAngle, 5f, 60f);
            p.SmoothMode.Value = s.SmoothMode;
            p.RaiseDelta.Value = UnityEngine.Mathf.Clamp(s.RaiseDelta, 0.5f, 10f);
            p.PaintStrength.Value = UnityEngine.Mathf.Clamp(s.PaintStrength, 0f, 1f);
            p.FalloffPower.Value = UnityEngine.Mathf.Clamp(s.FalloffPower, 1f, 5f);
            p.FalloffMode.Value = s.FalloffMode;
            p.ShoreOffset.Value = UnityEngine.Mathf.Clamp(s.ShoreOffset, -2f, 5f);
        }

        private static Preset Capture(TerrainForgePlugin p, string name)
        {
            return new Preset
            {
                Name = name,
                Radius = p.Radius.Value,
                Softness = p.Softness.Value,
                Operation = p.DefaultOperation.Value,
                Shape = p.Shape.Value,
                Paint = p.Paint.Value,
                RampMode = p.RampMode.Value,
                SlopeAngle = p.SlopeAngle.Value,
                SmoothMode = p.SmoothMode.Value,
                RaiseDelta = p.RaiseDelta.Value,
                PaintStrength = p.PaintStrength.Value,
                FalloffPower = p.FalloffPower.Value,
                FalloffMode = p.FalloffMode.Value,
                ShoreOffset = p.ShoreOffset.Value,
            };
        }

        private static void Write(List<Preset> list)
        {
            TerrainForgePlugin p = TerrainForgePlugin.Instance;
            if (p == null || p.PresetSlots == null) return;
            // Invariant culture matches Parse, so under a comma-decimal locale 2.5 is still
            // written as "2.5" and parses back correctly.
            CultureInfo inv = CultureInfo.InvariantCulture;
            var entries = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                Preset s = list[i];
                entries.Add(string.Join("|", new string[]
                {
                    s.Name,
                    s.Radius.ToString("0.##", inv),
                    s.Softness.ToString("0.##", inv),
                    ((int)s.Operation).ToString(inv),
                    ((int)s.Shape).ToString(inv),
                    ((int)s.Paint).ToString(inv),
                    ((int)s.RampMode).ToString(inv),
                    s.SlopeAngle.ToString("0.##", inv),
                    ((int)s.SmoothMode).ToString(inv),
                    s.RaiseDelta.ToString("0.##", inv),
                    s.PaintStrength.ToString("0.##", inv),
                    s.FalloffPower.ToString("0.##", inv),
                    ((int)s.FalloffMode).ToString(inv),
                    s.ShoreOffset.ToString("0.##", inv),
                }));
            }
            // The whole list replaces the stored value, and an empty list writes an empty string.
            p.PresetSlots.Value = string.Join(";", entries.ToArray());
        }

        // 14 fields per entry; returns null on any malformed/legacy/incomplete entry.
        private static Preset Parse(string entry)
        {
            if (string.IsNullOrEmpty(entry)) return null;
            string[] f = entry.Split('|');
            // A field count other than 14 rejects the entry before any number is read, so an entry
            // with fewer or extra fields is dropped rather than partly applied.
            if (f.Length != 14) return null;
            try
            {
                CultureInfo inv = CultureInfo.InvariantCulture;
                // Any int.Parse or float.Parse failure throws into the catch below, which turns it
                // into null; casting an int to an enum never throws, which is why the IsDefined
                // checks follow.
                var s = new Preset
                {
                    Name = f[0].Trim(),
                    Radius = float.Parse(f[1], inv),
                    Softness = float.Parse(f[2], inv),
                    Operation = (TerrainOperation)int.Parse(f[3], inv),
                    Shape = (TerrainShape)int.Parse(f[4], inv),
                    Paint = (TerrainPaint)int.Parse(f[5], inv),
                    RampMode = (RampMode)int.Parse(f[6], inv),
                    SlopeAngle = float.Parse(f[7], inv),
                    SmoothMode = (SmoothMode)int.Parse(f[8], inv),
                    RaiseDelta = float.Parse(f[9], inv),
                    PaintStrength = float.Parse(f[10], inv),
                    FalloffPower = float.Parse(f[11], inv),
                    FalloffMode = (FalloffMode)int.Parse(f[12], inv),
                    ShoreOffset = float.Parse(f[13], inv),
                };
                if (s.Name.Length == 0) return null;
                // Reject entries whose enum ints no longer map to a real value (stale/old save)
                // rather than applying garbage later. Defined() uses the underlying ints.
                if (!System.Enum.IsDefined(typeof(TerrainOperation), s.Operation)) return null;
                if (!System.Enum.IsDefined(typeof(TerrainShape), s.Shape)) return null;
                if (!System.Enum.IsDefined(typeof(TerrainPaint), s.Paint)) return null;
                if (!System.Enum.IsDefined(typeof(RampMode), s.RampMode)) return null;
                if (!System.Enum.IsDefined(typeof(SmoothMode), s.SmoothMode)) return null;
                if (!System.Enum.IsDefined(typeof(FalloffMode), s.FalloffMode)) return null;
                return s;
            }
            catch { return null; }
        }

        /// <summary>Sculpt-only tool settings captured under a name.</summary>
        internal sealed class Preset
        {
            /// <summary>
            /// Parse and Capture set every field, so these initial values only matter for a Preset
            /// built in code without them; the enum fields start at each enum's zero value.
            /// </summary>
            public string Name = "";
            public float Radius = 8f;
            public float Softness = 50f;
            public float SlopeAngle = 30f;
            public float RaiseDelta = 2f;
            public float PaintStrength = 1f;
            public float FalloffPower = 3f;
            public float ShoreOffset = 0.5f;
            public TerrainOperation Operation;
            public TerrainShape Shape;
            public TerrainPaint Paint;
            public RampMode RampMode;
            public SmoothMode SmoothMode;
            public FalloffMode FalloffMode;
        }
    }
}
