/*
 * Supplies the mod's UI strings in the player's chosen language and bridges to the game's own
 * localization through reflection. T looks a key up in s_texts, whose arrays hold Spanish at index
 * 0 and English at index 1, and in s_extra for other languages. ResolveLanguage picks the language
 * on every call from the plugin's Language config. When that setting is Auto or can't be read, it
 * uses the game's selected language name, mapped through MapGameLanguage. F formats on top of T,
 * OpName maps operations to T keys, and Localize hands $-tokens straight to the game. Each
 * reflection path catches exceptions and falls back to English or to the untranslated input
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TerrainForge
{
    /// <summary>
    /// Mod UI translations. The mod has its own language setting:
    /// if the player leaves the config on "auto", it follows the game language.
    /// Languages with no translation fall back to English.
    /// Plus Localize() to convert keys like $se_tier3 via the game’s localization system.
    /// </summary>
    internal static partial class Loc
    {
        // ---------------- Table ------------------
        // key → { Spanish, English (fallback) }.
        // The other languages come from s_extra.
        private static readonly Dictionary<string, string[]> s_texts =
            new Dictionary<string, string[]>
        {
            // --- General ---
            { "close", new[] { "Cerrar", "Close" } },
            { "langFollow", new[] { "Automático (juego)", "Automatic (game)" } },

            // --- Mode banner ---
            { "mode.brushMode", new[] { "Pincel  [{0}={1}, {2}={3}]", "Brush  [{0}={1}, {2}={3}]" } },
            { "mode.stampMode", new[] { "Sello  [{0}={1}, {2}={3}]", "Stamp  [{0}={1}, {2}={3}]" } },
            { "mode.stampTip", new[] { "   (toma un relieve con «Copiar + Pegar»)", "   (take a relief with “Copy + Paste”)" } },

            // --- Main menu (F10) ---
            { "main.title", new[] { "Terrain Forge", "Terrain Forge" } },
            { "main.brushMode", new[] { "Brush (apply with the editors)", "Brush (apply with the editors)" } },
            { "main.stampMode", new[] { "Stamp (click to paste)", "Stamp (click to paste)" } },
            { "main.material", new[] { "Material", "Material" } },
            { "main.world", new[] { "World", "World" } },

            // --- Tools menu (F11) ---
            { "tools.title", new[] { "Herramientas", "Tools" } },
            { "tools.undo", new[] { "  Deshacer cambio (Ctrl+Z)", "  Undo change (Ctrl+Z)" } },
            { "tools.redo", new[] { "  Rehacer cambio (Ctrl+Y)", "  Redo change (Ctrl+Y)" } },
            { "tools.nothingUndo", new[] { "[sin cambios para deshacer]", "[no changes to undo]" } },
            { "tools.nothingRedo", new[] { "[nada para rehacer]", "[nothing to redo]" } },
            { "tools.save", new[] { "  Guardar estado del terreno", "  Save terrain state" } },
            { "tools.reloadConfig", new[] { "  Recargar configuración", "  Reload configuration" } },

            // --- Brush settings ---
            { "brush.title", new[] { "Pincel", "Brush" } },
            { "brush.radius", new[] { "Radio:    {0}", "Radius:     {0}" } },
            { "brush.falloff", new[] { "Caída:    {0}", "Falloff:    {0}" } },
            { "brush.speed", new[] { "Velocidad: {0}", "Speed:      {0}" } },
            { "brush.stamp", new[] { "Pegar:", "Stamp:" } },
            { "brush.stampCentered", new[] { "centrado", "centered" } },

            // --- Material ---
            { "mat.title", new[] { "Material del terreno", "Terrain material" } },
            { "mat.biomes", new[] { "Biomas", "Biomes" } },
            { "mat.objects", new[] { "Objetos", "Objects" } },
            { "mat.na", new[] { "[n/d]", "[n/a]" } },

            // --- World ---
            { "world.title", new[] { "Terreno del mundo", "World terrain" } },
            { "world.biomes", new[] { "Biomas del terreno", "Terrain biomes" } },
            { "world.objects", new[] { "Objetos del terreno", "Terrain objects" } },
            { "world.count", new[] { "[{0} puntos modificados]", "[{0} modified points]" } },

            // --- Catalog ---
            { "cat.enableAdv", new[] { "Activa Modo avanzado en el mod para listar las piezas naturales del juego.",
                                       "Enable Advanced Mode in the mod to list the game’s natural pieces." } },
            { "cat.searchHint", new[] { "Escribe para buscar…", "Type to search…" } },
            { "cat.seBiomes", new[] { "Biomas (Stepping Stones)", "Biomes (Stepping Stones)" } },
            { "cat.seObjects", new[] { "Objetos (Stepping Stones)", "Objects (Stepping Stones)" } },
            { "cat.gameBiomes", new[] { "Biomas del juego", "Game biomes" } },
            { "cat.gameObjects", new[] { "Lugares del juego", "Game locations" } },

            // --- Language selector ---
            { "lang.title", new[] { "Idioma", "Language" } },

            // --- Button names (config, for reference) ---
            { "btn.main.name", new[] { "Herramientas  (Menú principal F10)", "Tools  (Main menu F10)" } },
            { "btn.tools.name", new[] { "Menú de herramientas  (F11)", "Tools menu  (F11)" } },

            // --- Operations ---
            { "op.flatten", new[] { "Allanar", "Flatten" } },
            { "op.raise", new[] { "Subir", "Raise" } },
            { "op.lower", new[] { "Bajar", "Lower" } },
            { "op.smooth", new[] { "Suavizar", "Smooth" } },
            { "op.paint", new[] { "Pintar (biome)", "Paint (biome)" } },
            { "op.copypaste", new[] { "Copiar + Pegar", "Copy + Paste" } },
            { "op.restore", new[] { "Restaurar al original", "Restore to original" } },
            { "op.ramp", new[] { "Rampa entre 2 puntos", "Ramp between 2 points" } },
            { "op.shore", new[] { "Playa gradual (al nivel del agua)", "Gradual shore (at water level)" } },
            { "op.snow", new[] { "Manto de nieve", "Snow blanket" } },
        };

        // Translations to other languages (falls back to English when missing).
        private static readonly Dictionary<ModLanguage, Dictionary<string, string>> s_extra =
            new Dictionary<ModLanguage, Dictionary<string, string>>
        {
            // ---------------- ZH-CN: 简体中文 ------------------
            {
                ModLanguage.中文, new Dictionary<string, string>
                {
                    { "close", "关闭" }, { "langFollow", "自动（跟随游戏）" },
                    { "mode.brushMode", "笔刷  [{0}={1}, {2}={3}]" }, { "mode.stampMode", "贴图章  [{0}={1}, {2}={3}]" },
                    { "mode.stampTip", "   （在「复制 + 粘贴」中拾取地形）" },
                    { "main.title", "地形锻造" }, { "main.brushMode", "笔刷（在编辑器里实际应用地形）" },
                    { "main.stampMode", "贴图章（点击粘贴）" }, { "main.material", "材质" }, { "main.world", "世界" },
                    { "tools.title", "工具" }, { "tools.undo", "  撤销更改 (Ctrl+Z)" }, { "tools.redo", "  重做更改 (Ctrl+Y)" },
                    { "tools.nothingUndo", "[没有可撤销的更改]" }, { "tools.nothingRedo", "[没有可重做的内容]" },
                    { "tools.save", "  保存地形" }, { "tools.reloadConfig", "  重新加载配置" },
                    { "brush.title", "笔刷" }, { "brush.radius", "半径：{0}" }, { "brush.falloff", "衰减：{0}" },
                    { "brush.speed", "速度：{0}" }, { "brush.stamp", "贴图章：" }, { "brush.stampCentered", "居中" },
                    { "mat.title", "地形材质" }, { "mat.biomes", "生物群系" }, { "mat.objects", "对象" }, { "mat.na", "[无法]" },
                    { "world.title", "世界地形" }, { "world.biomes", "地形生物群系" }, { "world.objects", "地形对象" },
                    { "world.count", "[{0} 个被修改的点]" },
                    { "cat.enableAdv", "在 Mod 中开启「高级模式」以列出游戏自带的地形片。" },
                    { "cat.searchHint", "输入以搜索…" }, { "cat.seBiomes", "生物群系（Stepping Stones）" },
                    { "cat.seObjects", "对象（Stepping Stones）" }, { "cat.gameBiomes", "游戏生物群系" }, { "cat.gameObjects", "游戏地点" },
                    { "lang.title", "语言" }, { "btn.main.name", "工具  （主菜单 F10）" }, { "btn.tools.name", "工具菜单  (F11)" },
                    { "op.flatten", "抹平" }, { "op.raise", "抬升" }, { "op.lower", "降低" }, { "op.smooth", "平滑" },
                    { "op.paint", "着色（生物群系）" }, { "op.copypaste", "复制 + 粘贴" }, { "op.restore", "恢复原状" },
                    { "op.ramp", "两点间坡道" }, { "op.shore", "渐变海岸（与水面一致）" }, { "op.snow", "积雪" },
                }
            },
        };

        // ============================================================
        //  Dynamic reflection to Localization (for $key and phrases)
        // ============================================================
        private static Type s_localizationType = null;
        /// <summary>
        /// Cached handle to the game's public static instance property. It is null until
        /// EnsureLocalizationReflection finds it, and both GetGameLanguage and Localize check it
        /// before use.
        /// </summary>
        private static PropertyInfo s_instanceProp = null;
        /// <summary>
        /// Public instance method whose result GetGameLanguage reads as the game's language name.
        /// </summary>
        private static MethodInfo s_getSelectedLanguage = null;
        /// <summary>
        /// Public instance method that Localize invokes with the caller's token as its one
        /// argument.
        /// </summary>
        private static MethodInfo s_localizeMethod = null;

        /// <summary>
        /// Looks up the game's localization type and its members and fills the three cached
        /// handles, so callers afterwards only need null checks.
        /// </summary>
        private static void EnsureLocalizationReflection()
        {
            // The guard checks only the type. If the type was not found it stays null and the
            // lookup runs again on the next call; once it is found, any member still null stays
            // null for good.
            if (s_localizationType != null) return;
            try
            {
                // Tries the assembly-qualified name first. Without an assembly name, Type.GetType
                // searches only the calling assembly and the core library, so the bare name is a
                // second attempt.
                s_localizationType = Type.GetType("Localization, assembly_valheim");
                if (s_localizationType == null) s_localizationType = Type.GetType("Localization");
                if (s_localizationType != null)
                {
                    // Only a public static property matches. Anything else leaves this null, which
                    // turns off both GetGameLanguage and Localize.
                    s_instanceProp = s_localizationType.GetProperty("instance", BindingFlags.Public | BindingFlags.Static);
                    s_getSelectedLanguage = s_localizationType.GetMethod("GetSelectedLanguage", BindingFlags.Public | BindingFlags.Instance);
                    // If the type has more than one public Localize overload, GetMethod throws
                    // AmbiguousMatchException. The empty catch swallows it and leaves this handle
                    // null, so Localize returns tokens unchanged.
                    s_localizeMethod = s_localizationType.GetMethod("Localize", BindingFlags.Public | BindingFlags.Instance);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the game's language name. It returns "English" when the type, its members or its
        /// instance are unavailable, when the call throws, or when the result is not a string.
        /// </summary>
        private static string GetGameLanguage()
        {
            EnsureLocalizationReflection();
            // Both handles are required. The result feeds MapGameLanguage, where "English" maps to
            // ModLanguage.English.
            if (s_instanceProp == null || s_getSelectedLanguage == null) return "English";
            try
            {
                // Static property, so the target is null; the instance itself may be null before
                // the game has created it.
                object instance = s_instanceProp.GetValue(null);
                if (instance != null)
                {
                    object r = s_getSelectedLanguage.Invoke(instance, null);
                    // A null or non-string result becomes "English" instead of passing null on.
                    return r as string ?? "English";
                }
            }
            catch { }
            return "English";
        }

        /// <summary>Translates a key like $se_tier3 using the language data. Returns the key if it cannot be translated.</summary>
        public static string Localize(string token)
        {
            // Uses the same reflection cache as GetGameLanguage, but this path needs the Localize
            // method instead of the language getter.
            EnsureLocalizationReflection();
            // Without the method the token comes back unchanged, e.g. "$se_tier3" is returned as
            // "$se_tier3".
            if (s_instanceProp == null || s_localizeMethod == null) return token;
            try
            {
                object instance = s_instanceProp.GetValue(null);
                if (instance != null)
                {
                    // Whatever the game returns for the token is passed back as long as it is a
                    // string; a null or non-string result yields the token itself.
                    object r = s_localizeMethod.Invoke(instance, new object[] { token });
                    return r as string ?? token;
                }
            }
            catch { }
            // Reached when the instance is null or the invocation throws.
            return token;
        }

        // ============================================================
        //  Translator
        // ============================================================

        /// <summary>Returns the text for a key in the language selected by the player (Config.Language). If the option is
        /// «Automático», uses the game’s own language. If there is no translation, falls back to English.</summary>
        public static string T(string key)
        {
            string[] tr;
            // An unknown key returns itself, so a mistyped key such as "tools.undoo" shows on
            // screen as raw text.
            if (!s_texts.TryGetValue(key, out tr) || tr == null)
                return key;

            // The language is resolved on each call, so a config change or a game language switch
            // shows on the next lookup.
            ModLanguage mod = ResolveLanguage();

            // ES.
            if (mod == ModLanguage.Español)
                return tr.Length > 0 && tr[0] != null ? tr[0] : key;

            // Explicit translation to the selected language.
            Dictionary<string, string> dict;
            // s_extra is checked for any language other than English and Spanish. Only
            // ModLanguage.中文 has a dictionary, so 繁體中文 or Deutsch, for example, miss it and end at
            // the English column.
            if (mod != ModLanguage.English && s_extra != null &&
                s_extra.TryGetValue(mod, out dict) && dict != null)
            {
                string v;
                // An empty string counts as untranslated, so a blank entry falls through to
                // English instead of showing nothing.
                if (dict.TryGetValue(key, out v) && !string.IsNullOrEmpty(v))
                    return v;
            }

            // EN (fallback) — also for languages with no translation.
            return tr.Length > 1 && tr[1] != null ? tr[1] : key;
        }

        /// <summary>
        /// The config wins unless it is Auto. ModLanguage.Auto itself is never returned here,
        /// because the fallback goes through MapGameLanguage.
        /// </summary>
        private static ModLanguage ResolveLanguage()
        {
            // Covers reading the plugin or its config before they exist; any exception there falls
            // through to the game language.
            try
            {
                TerrainForgePlugin plugin = TerrainForgePlugin.Instance;
                if (plugin != null && plugin.Language != null)
                {
                    ModLanguage mod = plugin.Language.Value;
                    // Any explicit choice, English and Spanish included, is returned without
                    // asking the game.
                    if (mod != ModLanguage.Auto) return mod;
                }
            }
            catch { }
            return MapGameLanguage(GetGameLanguage());
        }

        /// <summary>
        /// Maps a game language name to ModLanguage with substring tests in a fixed order, and the
        /// first match wins. Anything unmatched, null or empty maps to English.
        /// </summary>
        private static ModLanguage MapGameLanguage(string gameLang)
        {
            // Null becomes empty, which matches no test and gives English. Invariant lowercasing
            // lets "Spanish" and "SPANISH" match alike; the non-Latin fragments below are already
            // lowercase or have no case.
            string g = (gameLang ?? string.Empty).ToLowerInvariant();
            // This test runs before the "chinese" one, so a name like "Chinese (Traditional)" maps
            // to 繁體中文 rather than 中文. Moving it lower would change that result.
            if (g.Contains("traditional")) return ModLanguage.繁體中文;
            if (g.Contains("spanish") || g.Contains("españ")) return ModLanguage.Español;
            if (g.Contains("french") || g.Contains("franç")) return ModLanguage.Français;
            if (g.Contains("german") || g.Contains("deutsch")) return ModLanguage.Deutsch;
            if (g.Contains("italian") || g.Contains("italiano")) return ModLanguage.Italiano;
            // Matches any name containing the stem, e.g. "Portuguese" or "Portuguese_Brazilian".
            if (g.Contains("portug")) return ModLanguage.Português;
            if (g.Contains("russian") || g.Contains("русск")) return ModLanguage.Русский;
            if (g.Contains("ukrain") || g.Contains("україн")) return ModLanguage.Українська;
            if (g.Contains("turk") || g.Contains("türk")) return ModLanguage.Türkçe;
            if (g.Contains("polish") || g.Contains("polski")) return ModLanguage.Polski;
            if (g.Contains("japan") || g.Contains("日本語")) return ModLanguage.日本語;
            if (g.Contains("korean") || g.Contains("한국")) return ModLanguage.한국어;
            // Traditional names were already caught above, so remaining Chinese names map to 中文,
            // the one language with an s_extra table.
            if (g.Contains("chinese") || g.Contains("中文")) return ModLanguage.中文;
            // Any unlisted game language lands here and uses the English column.
            return ModLanguage.English;
        }

        /// <summary>Translates and formats. On malformed format, falls back to the raw text.</summary>
        public static string F(string key, params object[] args)
        {
            // string.Format throws when the text refers to more arguments than were given. For
            // example, F("mode.brushMode", "a", "b") lacks {2} and {3}, so it returns the
            // unformatted text with its placeholders. On failure T runs a second time and resolves
            // the language again.
            try { return string.Format(T(key), args); }
            catch { return T(key); }
        }

        /// <summary>Translated human name for an operation (mapped manually from the enum).</summary>
        public static string OpName(TerrainOperation op)
        {
            // Each listed enum value maps to its op.* key in s_texts. An operation with no case
            // here shows its raw enum name through the default branch.
            switch (op)
            {
                case TerrainOperation.Flatten:   return T("op.flatten");
                case TerrainOperation.Raise:     return T("op.raise");
                case TerrainOperation.Lower:     return T("op.lower");
                case TerrainOperation.Smooth:    return T("op.smooth");
                case TerrainOperation.Paint:     return T("op.paint");
                case TerrainOperation.CopyPaste: return T("op.copypaste");
                case TerrainOperation.Restore:   return T("op.restore");
                case TerrainOperation.Ramp:      return T("op.ramp");
                case TerrainOperation.Shore:     return T("op.shore");
                case TerrainOperation.Snow:      return T("op.snow");
                // ToString gives the enum member's name, or its number if the value is not a
                // defined member.
                default:                         return op.ToString();
            }
        }
    }
}
