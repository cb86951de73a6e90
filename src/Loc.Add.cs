/*
 * Merges a language's string table into the extra dictionary s_extra, creating that language's
 * dictionary on first use.
 */
using System.Collections.Generic;
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace TerrainForge
{
    /// <summary>
    /// Internal localization table for TerrainForge UI strings.
    /// </summary>
    internal static partial class Loc
    {
        private static void Add(ModLanguage lang, Dictionary<string, string> table)
        {
            // While s_extra is null, the table is silently dropped.
            if (s_extra == null)
            {
                return;
            }
            // A missing or null entry gets a fresh dictionary, stored before merging.
            if (!s_extra.TryGetValue(lang, out Dictionary<string, string> dict) || dict == null)
            {
                dict = new Dictionary<string, string>();
                s_extra[lang] = dict;
            }
            foreach (KeyValuePair<string, string> kv in table)
            {
                // Assigning through the indexer overwrites existing keys instead of throwing on
                // duplicates.
                dict[kv.Key] = kv.Value;
            }
        }
    }
}
