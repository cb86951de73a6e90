/*
 * Sets up the mod when BepInEx loads it. It binds every user setting to the BepInEx config file
 * and, if the stored default operation is Snow, rewrites it to Paint with DeepSnow. It then calls
 * TerrainEngine.Cache, applies the attribute-declared Harmony patches plus two hand-checked ZInput
 * prefixes, and finally adds the TerrainBrush, TerrainKeybinds and TerrainRadial components to its
 * own GameObject. Those steps run in that order, so every config entry and patch exists before the
 * components are attached. The static Instance and Log properties give the rest of the mod access
 * to the settings and the logger, OnDestroy removes the patches again, and Message posts prefixed
 * text to the HUD.
 */
using System;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace TerrainForge
{
    [BepInPlugin(Guid, "TerrainForge", "0.3.8")]
    public class TerrainForgePlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Serves both as the BepInEx plugin identifier in the attribute above and as the Harmony
        /// id in Awake, so UnpatchSelf in OnDestroy removes only the patches registered under this
        /// id.
        /// </summary>
        public const string Guid = "com.terrainforge.valheim";
        /// <summary>
        /// Assigned at the very start of Awake and null before that, so code that reaches the
        /// config entries through Instance can only run once the plugin has woken.
        /// </summary>
        public static TerrainForgePlugin Instance { get; private set; }

        /// <summary>
        /// Each entry below stays null until Awake binds it, and reading a setting before then
        /// throws a NullReferenceException.
        /// </summary>
        public ConfigEntry<bool> Enabled;
        public ConfigEntry<bool> PlayEffects;
        public ConfigEntry<ModLanguage> Language;
        public ConfigEntry<bool> ToolTint;
        public ConfigEntry<string> ToolTintColor;
        /// <summary>
        /// Only Radius gets an AcceptableValueRange; RadiusMin, RadiusMax and RadiusStep accept any
        /// float the config file holds.
        /// </summary>
        public ConfigEntry<float> Radius, RadiusMin, RadiusMax, RadiusStep;
        public ConfigEntry<float> Softness, FalloffPower, RaiseDelta, PaintStrength;
        public ConfigEntry<TerrainOperation> DefaultOperation;
        public ConfigEntry<TerrainShape> Shape;
        public ConfigEntry<TerrainPaint> Paint;
        public ConfigEntry<RampMode> RampMode;
        public ConfigEntry<float> SlopeAngle;
        public ConfigEntry<bool> UseFixedHeight;
        public ConfigEntry<float> FixedHeight;
        public ConfigEntry<SmoothMode> SmoothMode;
        public ConfigEntry<FalloffMode> FalloffMode;
        public ConfigEntry<ShoreFalloffMode> ShoreFalloffMode;
        public ConfigEntry<float> ShoreOffset;
        public ConfigEntry<bool> UnlockDeltaLimit;
        public ConfigEntry<float> MaxUpDelta, MaxDownDelta;
        /// <summary>
        /// Shortcuts bound with KeyCode.None as their default start out unassigned until the user
        /// sets a key.
        /// </summary>
        public ConfigEntry<KeyboardShortcut> ApplyKey, RadiusUpKey, RadiusDownKey,
            CycleOperationKey, CycleShapeKey, CyclePaintKey, AimHeightModifierKey,
            RebindMenuKey, GiveToolKey, EyedropKey, RampModeKey;
        public ConfigEntry<KeyboardShortcut> RadialKey, RadialToolsKey, RadialConfirmKey, RadialCancelKey;
        public ConfigEntry<KeyboardShortcut> AdjustModeKey;
        public ConfigEntry<KeyboardShortcut> FreeCameraKey;
        public ConfigEntry<float> FreeCameraAimDistance;
        public ConfigEntry<KeyboardShortcut> OpFlattenKey, OpRaiseKey, OpLowerKey, OpSmoothKey,
            OpPaintKey, OpRestoreKey, OpRampKey, OpShoreKey, OpSnowKey, CycleProfileKey;
        public ConfigEntry<KeyboardShortcut> CopyStampKey, PasteStampKey, CycleStampKey, CycleStampBackKey;
        public ConfigEntry<bool> SeenTutorial;
        public ConfigEntry<string> PresetSlots;
        public ConfigEntry<ToolRequirement> RequiredTool;
        public ConfigEntry<StampToolMode> StampToolMode;
        public ConfigEntry<bool> AutoGiveTool;
        public ConfigEntry<bool> ScaleVanillaToolRadius;
        public ConfigEntry<float> VanillaToolRadius;
        public ConfigEntry<bool> NoBuildCost;
        public ConfigEntry<bool> AllowInProtectedZones;
        public ConfigEntry<bool> BlockVanillaTerrainTools;
        public ConfigEntry<bool> ShowPreview;
        public ConfigEntry<bool> ShowGuides;
        
        /// <summary>
        /// The on/off state of each heatmap is stored in the Preview section, while its toggle key
        /// lives in the Input section.
        /// </summary>
        public ConfigEntry<bool> ShowSlopeHeatmap;
        public ConfigEntry<KeyboardShortcut> SlopeHeatmapKey;
        public ConfigEntry<bool> ShowHeightHeatmap;
        public ConfigEntry<KeyboardShortcut> HeightHeatmapKey;

        /// <summary>
        /// Bound with a 0 to 500 range, so a larger stored value is clamped to 500.
        /// </summary>
        public ConfigEntry<int> UndoDepth;
        public ConfigEntry<KeyboardShortcut> UndoKey, RedoKey;

        public ConfigEntry<bool> AllowTerrainEdits;
        public ConfigEntry<bool> AdminOnlyEdits;
        public ConfigEntry<bool> RespectWards;
        public ConfigEntry<float> RadiusCap, DeltaCap;

        /// <summary>
        /// Limited to 1 through 32 by its AcceptableValueRange when bound.
        /// </summary>
        public ConfigEntry<int> ChunkCompsPerFrame;

        /// <summary>
        /// Kept in a field so OnDestroy can undo both the PatchAll patches and the two manual
        /// patches made through this same instance.
        /// </summary>
        private Harmony _harmony;
        /// <summary>
        /// A static alias of the plugin's BepInEx Logger, so static patch classes and helpers can
        /// write to the same log source.
        /// </summary>
        public static ManualLogSource Log { get; private set; }

        private void Awake()
        {
            // Assigned before anything else so the patches, TerrainEngine.Cache and the added
            // components can use Instance and Log while Awake is still running.
            Instance = this;
            Log = Logger;

            // Config.Bind returns the value already saved in the config file when one exists; the
            // default given here is used only when the key is new.
            Enabled = Config.Bind("General", "Enabled", true, "Master switch for TerrainForge.");
            PlayEffects = Config.Bind("General", "PlayEffects", true,
                "Play the tool's terrain-hit effect (dust + thud) when the brush applies.");
            Language = Config.Bind("General", "Language", ModLanguage.Auto,
                "Menu / HUD language: Auto (detect from game), Español, English, or other supported languages.");
            ToolTint = Config.Bind("General", "ToolTint", true,
                "Recolor the TerrainForge tool (a Hammer clone) so it is instantly distinguishable from the vanilla Hammer. Only affects this mod's tool.");
            ToolTintColor = Config.Bind("General", "ToolTintColor", "#4FC3F7",
                "Hex color applied to the TerrainForge tool's model and inventory icon (e.g. #4FC3F7 cyan, #FFC400 gold, #8BC34A green).");

            // AcceptableValueRange makes BepInEx clamp values as they are loaded or set; for
            // example, Radius = 150 in the file is read back as 100.
            Radius = Config.Bind("Brush", "Radius", 8f, new ConfigDescription("Brush radius in meters.", new AcceptableValueRange<float>(1f, 100f)));
            RadiusMin = Config.Bind("Brush", "RadiusMin", 2f, "Minimum radius when adjusting.");
            RadiusMax = Config.Bind("Brush", "RadiusMax", 60f, "Maximum radius when adjusting.");
            RadiusStep = Config.Bind("Brush", "RadiusStep", 1f, "Radius change per key press / scroll notch.");
            Softness = Config.Bind("Brush", "Softness", 50f, new ConfigDescription("Edge softness (0 = hard edge, 100 = very soft).", new AcceptableValueRange<float>(0f, 100f)));
            // FalloffPower and RaiseLowerMeters have no range, so zero or negative values from the
            // file pass through unchanged.
            FalloffPower = Config.Bind("Brush", "FalloffPower", 3f, "Falloff exponent used by Raise / Lower.");
            RaiseDelta = Config.Bind("Brush", "RaiseLowerMeters", 2f, "How many meters Raise / Lower move the terrain per application.");
            PaintStrength = Config.Bind("Brush", "PaintStrength", 1f, new ConfigDescription("How strongly Paint applies each application.", new AcceptableValueRange<float>(0f, 1f)));

            // The config key is DefaultOperation; the entry sets the operation chosen on startup.
            DefaultOperation = Config.Bind("Brush", "DefaultOperation", TerrainOperation.Flatten, "Brush operation selected on startup.");
            Shape = Config.Bind("Brush", "Shape", TerrainShape.Circle, "Brush shape selected on startup.");
            Paint = Config.Bind("Brush", "Paint", TerrainPaint.Dirt, "Paint type selected on startup.");
            // Rewrites a stored Snow default as Paint with the DeepSnow paint. This must come
            // after Paint is bound on the line above; otherwise Paint would still be null here.
            // Assigning Value replaces what the user had saved.
            if (DefaultOperation.Value == TerrainOperation.Snow) {
                DefaultOperation.Value = TerrainOperation.Paint;
                Paint.Value = TerrainPaint.DeepSnow;
            }
            // The enum has to be qualified with global:: because inside this class the simple name
            // RampMode refers to the field of type ConfigEntry<RampMode>, not to the enum. The
            // same applies to SmoothMode, FalloffMode, ShoreFalloffMode and StampToolMode.
            RampMode = Config.Bind("Brush", "RampMode", global::TerrainForge.RampMode.TwoPoint,
                "Ramp mode: TwoPoint joins the heights at A and B; FixedAngle builds from A at a fixed slope (SlopeAngle) toward B.");
            // Clamped to 5 through 60 degrees, so a stored value of 80 loads as 60.
            SlopeAngle = Config.Bind("Brush", "SlopeAngle", 30f,
                new ConfigDescription("Slope used by fixed-angle ramps (degrees). Adjust in-game with Alt + radius keys/wheel while Ramp is selected.", new AcceptableValueRange<float>(5f, 60f)));
            UseFixedHeight = Config.Bind("Brush", "UseFixedHeight", false, "When true, Flatten levels to FixedHeight instead of the aimed / feet height (eyedropper state).");
            // Clamped to -10 through 150 metres; it is only meaningful when UseFixedHeight is
            // true.
            FixedHeight = Config.Bind("Brush", "FixedHeight", 30f,
                new ConfigDescription("Exact Flatten target height in meters (used when UseFixedHeight is true).", new AcceptableValueRange<float>(-10f, 150f)));
            SmoothMode = Config.Bind("Brush", "SmoothMode", global::TerrainForge.SmoothMode.Full,
                "Smooth behavior: Full blurs both ways, Bumps only lowers bumps, Dips only fills dips.");
            FalloffMode = Config.Bind("Brush", "FalloffMode", global::TerrainForge.FalloffMode.Pointy,
                "Raise/Lower brush falloff: Pointy (sharp center), Flat (uniform disk), Smooth (cosine), Linear (taper).");
            ShoreFalloffMode = Config.Bind("Brush", "ShoreFalloffMode", global::TerrainForge.ShoreFalloffMode.Linear,
                "Shore brush falloff: Linear (recommended for shore), Smooth (cosine), Flat (uniform), Pointy (sharp center).");
            // Clamped to -2 through 5 metres relative to the water level.
            ShoreOffset = Config.Bind("Brush", "ShoreOffset", 0.5f,
                new ConfigDescription("Height above the water level targeted by the Shore operation (meters).", new AcceptableValueRange<float>(-2f, 5f)));

            // The value read here is local; the description expects the server to run with the
            // same setting.
            UnlockDeltaLimit = Config.Bind("Limits", "UnlockDeltaLimit", true,
                "Replace the hard-coded +/-8 m clamp so edits beyond 8 m survive terrain regeneration. "
                + "MUST also be enabled on the server, otherwise the server clamps the terrain.");
            // MaxUpDelta and MaxDownDelta have no AcceptableValueRange, so any float stored in the
            // file is accepted.
            MaxUpDelta = Config.Bind("Limits", "MaxUpDelta", 64f, "Maximum height above the natural terrain the brush may produce (meters).");
            MaxDownDelta = Config.Bind("Limits", "MaxDownDelta", 64f, "Maximum depth below the natural terrain the brush may produce (meters).");

            // A KeyboardShortcut built from a single KeyCode has no modifiers; Mouse1 is the right
            // mouse button in Unity.
            ApplyKey = Config.Bind("Input", "ApplyKey", new KeyboardShortcut(KeyCode.Mouse1), "Hold (with the tool equipped) to apply the brush.");
            RadiusUpKey = Config.Bind("Input", "RadiusUpKey", new KeyboardShortcut(KeyCode.Equals), "Increase radius.");
            RadiusDownKey = Config.Bind("Input", "RadiusDownKey", new KeyboardShortcut(KeyCode.Minus), "Decrease radius.");
            CycleOperationKey = Config.Bind("Input", "CycleOperationKey", new KeyboardShortcut(KeyCode.Comma), "Cycle brush operation.");
            CycleShapeKey = Config.Bind("Input", "CycleShapeKey", new KeyboardShortcut(KeyCode.Period), "Toggle circle / square.");
            CyclePaintKey = Config.Bind("Input", "CyclePaintKey", new KeyboardShortcut(KeyCode.Slash), "Cycle paint type.");
            AimHeightModifierKey = Config.Bind("Input", "AimHeightModifierKey", new KeyboardShortcut(KeyCode.LeftShift), "Hold to level Flatten to your own feet instead of the height under the crosshair.");
            RebindMenuKey = Config.Bind("Input", "RebindMenuKey", new KeyboardShortcut(KeyCode.F5), "Open the in-game key rebinding menu. Note: F5 is also Valheim's developer console key (only if the game runs with -console).");
            GiveToolKey = Config.Bind("Input", "GiveToolKey", new KeyboardShortcut(KeyCode.F8), "Hand out the TerrainForge tool to your inventory.");
            EyedropKey = Config.Bind("Input", "EyedropKey", new KeyboardShortcut(KeyCode.G), "Fix the Flatten target height at the aimed point (press again to release).");
            RampModeKey = Config.Bind("Input", "RampModeKey", new KeyboardShortcut(KeyCode.H), "Toggle ramp mode: two-point / fixed angle.");
            // The four radial shortcuts are bound separately from the main Input list but stored
            // in the same Input section.
            RadialKey = Config.Bind("Input", "RadialKey", new KeyboardShortcut(KeyCode.Q),
                "Hold to open the operation radial menu (release to confirm, Esc cancels).");
            RadialToolsKey = Config.Bind("Input", "RadialToolsKey", new KeyboardShortcut(KeyCode.Tab),
                "Switch between Operations and Tools pages in the radial menu.");
            RadialConfirmKey = Config.Bind("Input", "RadialConfirmKey", new KeyboardShortcut(KeyCode.Mouse0),
                "Confirm the selected radial operation or tool.");
            RadialCancelKey = Config.Bind("Input", "RadialCancelKey", new KeyboardShortcut(KeyCode.Escape), "Cancel the radial selection.");
            AdjustModeKey = Config.Bind("Input", "AdjustModeKey", new KeyboardShortcut(KeyCode.V),
                "Toggle adjust mode: the mouse wheel changes the brush radius and vanilla scroll uses (camera zoom, hotbar, map) are frozen while active.");
            FreeCameraKey = Config.Bind("Input", "FreeCameraKey", new KeyboardShortcut(KeyCode.F),
                "Toggle Valheim's free-fly camera (photo mode) while the brush is active: the player is frozen and the camera flies freely (WASD move, mouse look, wheel changes fly speed, F again to exit). Use it to reach areas the player camera cannot, e.g. copying large stamps.");
            // A plain float entry with no range; it is the aim distance used only while the free
            // camera is active.
            FreeCameraAimDistance = Config.Bind("Input", "FreeCameraAimDistance", 300f,
                "Aim distance (metres) while the free-fly camera is active. Normal aiming is capped at 40 m; the free camera raises the cap so you can target distant ground.");
            // The direct operation keys and CycleProfileKey default to KeyCode.None, so they do
            // nothing until the user assigns a key.
            OpFlattenKey = Config.Bind("Input", "OpFlattenKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Flatten operation.");
            OpRaiseKey = Config.Bind("Input", "OpRaiseKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Raise operation.");
            OpLowerKey = Config.Bind("Input", "OpLowerKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Lower operation.");
            OpSmoothKey = Config.Bind("Input", "OpSmoothKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Smooth operation.");
            OpPaintKey = Config.Bind("Input", "OpPaintKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Paint operation.");
            OpRestoreKey = Config.Bind("Input", "OpRestoreKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Restore operation.");
            OpRampKey = Config.Bind("Input", "OpRampKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Ramp operation.");
            OpShoreKey = Config.Bind("Input", "OpShoreKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Shore operation.");
            OpSnowKey = Config.Bind("Input", "OpSnowKey", new KeyboardShortcut(KeyCode.None), "Direct key to select Snow operation.");
            CycleProfileKey = Config.Bind("Input", "CycleProfileKey", new KeyboardShortcut(KeyCode.None), "Cycle to the next saved brush profile/preset.");
            // In a KeyboardShortcut the first KeyCode is the main key and the rest are modifiers,
            // so this default means holding Left Control and Left Shift while pressing C.
            CopyStampKey = Config.Bind("Input", "CopyStampKey", new KeyboardShortcut(KeyCode.C, KeyCode.LeftControl, KeyCode.LeftShift),
                "Copy the marked area or brush footprint to the stamp clipboard (RAM).");
            PasteStampKey = Config.Bind("Input", "PasteStampKey", new KeyboardShortcut(KeyCode.V, KeyCode.LeftControl, KeyCode.LeftShift),
                "Paste the stamp from clipboard at the aim position (shows ghost preview first).");
            CycleStampKey = Config.Bind("Input", "CycleStampKey", new KeyboardShortcut(KeyCode.None),
                "Cycle to the next stamp in clipboard history.");
            CycleStampBackKey = Config.Bind("Input", "CycleStampBackKey", new KeyboardShortcut(KeyCode.None),
                "Cycle to the previous stamp in clipboard history.");
            SeenTutorial = Config.Bind("General", "SeenTutorial", false,
                "Set once the first-time tutorial messages have been shown.");
            // The value is one string that holds every preset, in the format shown in its
            // description.
            PresetSlots = Config.Bind("Presets", "Slots", "",
                "Named brush presets, managed from the in-game SETTINGS tab. Format per preset: "
                + "name|radius|softness|op|shape|paint|rampMode|slope|smooth|raiseDelta|paintStrength|falloff|shoreOffset; ...");
            // ToolRequirement and StampToolMode are separate entries, so the brush and stamps can
            // require different items.
            RequiredTool = Config.Bind("Input", "RequiredTool", ToolRequirement.TerrainForgeTool,
                "Which equipped item enables the brush: Any (no requirement), Pickaxe, or the mod's TerrainForgeTool.");
            StampToolMode = Config.Bind("Input", "StampToolMode", global::TerrainForge.StampToolMode.MainTool,
                "Which equipped item enables stamp copy/paste: MainTool (same as brush), Any, Pickaxe, or TerrainForgeTool.");
            AutoGiveTool = Config.Bind("Input", "AutoGiveTool", true,
                "Automatically give yourself the TerrainForge tool once you enter a world (only if you don't already have it).");

            // The VanillaTools entries only store values here; nothing in Awake acts on them.
            ScaleVanillaToolRadius = Config.Bind("VanillaTools", "ScaleVanillaToolRadius", false,
                "Best effort: scale the vanilla hoe / cultivator terrain radius. May not be consistent across clients when modded radius is used.");
            VanillaToolRadius = Config.Bind("VanillaTools", "VanillaToolRadius", 20f,
                "Radius applied to vanilla hoe / cultivator terrain ops when scaling is enabled.");
            NoBuildCost = Config.Bind("VanillaTools", "NoBuildCost", false,
                "Remove workstation requirements and material cost for placing build pieces.");
            AllowInProtectedZones = Config.Bind("VanillaTools", "AllowInProtectedZones", false,
                "Allow placement inside no-build zones and ward zones. Bypasses protection.");
            BlockVanillaTerrainTools = Config.Bind("VanillaTools", "BlockVanillaTerrainTools", false,
                "While the TerrainForge tool is equipped, block vanilla hoe / cultivator terrain edits (level, raise, paint) so only TerrainForge shapes the ground.");

            ShowPreview = Config.Bind("Preview", "ShowPreview", true, "Draw the brush footprint while aiming.");
            ShowGuides = Config.Bind("Preview", "ShowGuides", true,
                "Draw the faint reach guides: full-strength zone, maximum radius, maximum aim distance and the ramp corridor.");
            // Both heatmap entries default to false, so neither overlay is shown until toggled.
            ShowSlopeHeatmap = Config.Bind("Preview", "ShowSlopeHeatmap", false, "Toggle slope heatmap overlay (green=flat, yellow=moderate, red=steep). Toggle with keybind.");
            SlopeHeatmapKey = Config.Bind("Input", "SlopeHeatmapKey", new KeyboardShortcut(KeyCode.H), "Toggle slope heatmap overlay (green=flat 0-15°, yellow=15-30°, orange=30-45°, red=45°+).");
            ShowHeightHeatmap = Config.Bind("Preview", "ShowHeightHeatmap", false, "Toggle height heatmap overlay (blue=low, green=mid, yellow=high, red=peak). Toggle with keybind.");
            HeightHeatmapKey = Config.Bind("Input", "HeightHeatmapKey", new KeyboardShortcut(KeyCode.J), "Toggle height heatmap overlay (blue=sea level, green=lowland, yellow=highland, red=mountain).");

            // Clamped to 0 through 500; the description gives 0 as disabling history.
            UndoDepth = Config.Bind("History", "UndoDepth", 50,
                new ConfigDescription("How many brush applications Ctrl+Z can step back through (0 disables history).", new AcceptableValueRange<int>(0, 500)));
            // Both undo shortcuts use Left Control as a modifier, so plain Z and Y are not taken.
            UndoKey = Config.Bind("Input", "UndoKey", new KeyboardShortcut(KeyCode.Z, KeyCode.LeftControl), "Undo the last brush application.");
            RedoKey = Config.Bind("Input", "RedoKey", new KeyboardShortcut(KeyCode.Y, KeyCode.LeftControl), "Redo an undone brush application.");

            // Bound like every other local entry; this class does nothing server-specific with the
            // value.
            AllowTerrainEdits = Config.Bind("Server", "AllowTerrainEdits", true,
                "Master switch enforced by the SERVER (its value wins through config sync). When false, "
                + "clients cannot apply, undo or redo terrain edits. Servers without the mod ignore this, "
                + "so the client keeps working for testing.");
            AdminOnlyEdits = Config.Bind("Server", "AdminOnlyEdits", false,
                "When true, only admins / the host may edit terrain (server-enforced through config sync).");
            RespectWards = Config.Bind("Server", "RespectWards", true,
                "Block brush edits inside wards you have no access to, using the game's own ward check (server-enforced through config sync).");
            // Clamped to 0 through 100; the description treats 0 as no cap.
            RadiusCap = Config.Bind("Server", "RadiusCap", 0f,
                new ConfigDescription("Maximum brush radius enforced by the server, visible clamped in HUD and preview (0 = no cap).", new AcceptableValueRange<float>(0f, 100f)));
            // Clamped to 0 through 64; like RadiusCap, 0 stands for no cap.
            DeltaCap = Config.Bind("Server", "DeltaCap", 0f,
                new ConfigDescription("Maximum terrain delta in meters enforced by the server on top of MaxUpDelta/MaxDownDelta (0 = no cap).", new AcceptableValueRange<float>(0f, 64f)));

            ChunkCompsPerFrame = Config.Bind("Performance", "ChunkCompsPerFrame", 4,
                new ConfigDescription("Heightmap tiles processed per frame. Lower this if huge radii hitch; raise it for faster large strokes (1-32).", new AcceptableValueRange<int>(1, 32)));

            // Runs after every config entry is bound and before Harmony patching and the
            // components, so the config is complete when it runs.
            TerrainEngine.Cache();

            // PatchAll applies every [HarmonyPatch]-attributed class in this assembly; the two
            // patches below are made by hand instead so that a missing method only logs a warning.
            _harmony = new Harmony(Guid);
            _harmony.PatchAll();

            // ZInput.GetMouseScrollWheel: freezes camera zoom while adjust mode uses the wheel for the brush radius.
            try
            {
                // Type.EmptyTypes picks the overload with no parameters, and AccessTools.Method
                // returns null when no such overload exists. The return type and parameter count
                // are also checked before patching, because a mismatch would make the Harmony
                // prefix fail. Both the null case and any exception only log a warning, so Awake
                // keeps going.
                var scrollM = AccessTools.Method(typeof(ZInput), nameof(ZInput.GetMouseScrollWheel), Type.EmptyTypes);
                if (scrollM != null && scrollM.ReturnType == typeof(float) && scrollM.GetParameters().Length == 0)
                    _harmony.Patch(scrollM,
                        prefix: new HarmonyMethod(typeof(ScrollSuppressPatch), nameof(ScrollSuppressPatch.Prefix)));
                else
                    Log.LogWarning("TerrainForge: ZInput.GetMouseScrollWheel not found; adjust mode will change radius but not freeze zoom.");
            }
            catch (Exception ex) { Log.LogWarning("TerrainForge scroll patch failed: " + ex.Message); }

            try
            {
                // Targets only the GetButtonDown overload that takes a single string and returns
                // bool; as with the scroll patch, a missing method or a thrown exception is logged
                // and the rest of Awake still runs.
                var downM = AccessTools.Method(typeof(ZInput), nameof(ZInput.GetButtonDown), new[] { typeof(string) });
                if (downM != null && downM.ReturnType == typeof(bool))
                    _harmony.Patch(downM,
                        prefix: new HarmonyMethod(typeof(FreeFlyButtonSuppressPatch), nameof(FreeFlyButtonSuppressPatch.Prefix)));
                else
                    Log.LogWarning("TerrainForge: ZInput.GetButtonDown not found; free camera may still lock on / coast when applying.");
            }
            catch (Exception ex) { Log.LogWarning("TerrainForge free camera button patch failed: " + ex.Message); }

            // Added last, once config and patches are in place; Unity calls Awake on a new
            // component during AddComponent when the GameObject is active. The components live on
            // the plugin's own GameObject, so they share its lifetime.
            gameObject.AddComponent<TerrainBrush>();
            gameObject.AddComponent<TerrainKeybinds>();
            gameObject.AddComponent<TerrainRadial>();
            // Logs a few key settings as they are after binding and the Snow rewrite, so the log
            // shows the values actually in effect.
            Log.LogInfo($"TerrainForge loaded. Radius={Radius.Value} Operation={DefaultOperation.Value} UnlockDeltaLimit={UnlockDeltaLimit.Value} RequiredTool={RequiredTool.Value}");
        }

        /// <summary>
        /// The null-conditional is there because Awake can fail before _harmony is created, and
        /// unpatching must not throw in that case.
        /// </summary>
        private void OnDestroy() => _harmony?.UnpatchSelf();

        /// <summary>
        /// Does nothing while MessageHud.instance is null; otherwise it shows the text in the
        /// top-left HUD area prefixed with the mod name.
        /// </summary>
        internal static void Message(string text)
        {
            if (MessageHud.instance != null)
                MessageHud.instance.ShowMessage(MessageHud.MessageType.TopLeft, "[TerrainForge] " + text);
        }
    }
}
