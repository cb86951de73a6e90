/*
 * Harmony hooks that fit the terrain tool into the game's own systems. While the terrain menu is
 * open, they freeze the local player's input and the camera. They register the tool item and its
 * network prefab whichever of ObjectDB or ZNetScene loads last. Behind plugin config switches,
 * they replace the terrain heightmap merge with wider clamp bounds, waive build costs, accept
 * placement in no-build and private zones, rescale vanilla terrain tool radii for one placement,
 * or refuse vanilla terrain pieces while the tool is held. The classes with no HarmonyPatch
 * attribute act only once patched by hand; they add a pause-menu button and suppress scroll and
 * button reads during brush and free-fly use.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using HarmonyLib;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace TerrainForge
{
    /// <summary>
    /// Runs before TakeInput; while the terrain menu is open it makes the local player report no
    /// input and skips the game method, and other players are left alone.
    /// </summary>
    [HarmonyPatch(typeof(Player), "TakeInput")]
    internal static class TerrainMenuPlayerInputPatch
    {
        [HarmonyPrefix]
        private static bool Prefix(Player __instance, ref bool __result)
        {
            if (TerrainKeybinds.MenuOpen && __instance == Player.m_localPlayer)
            {
                __result = false;
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Returning false skips UpdateCamera for the whole time the menu is open, so the camera holds
    /// still behind it.
    /// </summary>
    [HarmonyPatch(typeof(GameCamera), "UpdateCamera")]
    internal static class TerrainMenuCameraPatch
    {
        [HarmonyPrefix]
        private static bool Prefix()
        {
            return !TerrainKeybinds.MenuOpen;
        }
    }

    /// <summary>
    /// After ObjectDB copies its data, registers the tool item there and, if ZNetScene already
    /// exists, its network prefab too; the ZNetScene.Awake postfix below handles the opposite load
    /// order.
    /// </summary>
    [HarmonyPatch(typeof(ObjectDB), "CopyOtherDB")]
    internal static class TerrainToolObjectDbPatch
    {
        [HarmonyPostfix]
        private static void Postfix(ObjectDB __instance)
        {
            TerrainTool.Register(__instance);
            TerrainToolNetworkPrefabPatch.EnsureRegistered();
        }
    }

    [HarmonyPatch(typeof(ZNetScene), "Awake")]
    internal static class TerrainToolNetworkPrefabPatch
    {
        [HarmonyPostfix]
        private static void Postfix(ZNetScene __instance)
        {
            TerrainTool.RegisterNetworkPrefab(__instance);
        }

        internal static void EnsureRegistered()
        {
            if (ZNetScene.instance != null)
            {
                TerrainTool.RegisterNetworkPrefab(ZNetScene.instance);
            }
        }
    }

    /// <summary>
    /// Replaces the game's heightmap merge only when UnlockDeltaLimit is on. It returns true,
    /// letting the game method run unchanged, when the plugin is missing, the option is off, a
    /// needed input is null, or any component array from TerrainEngine is null.
    /// </summary>
    [HarmonyPatch(typeof(TerrainComp), "ApplyToHeightmap")]
    internal static class ApplyToHeightmapPatch
    {
        [HarmonyPrefix]
        private static bool Prefix(
            TerrainComp __instance,
            Texture2D clearedMask,
            List<float> heights,
            float[] baseHeights,
            float[] levelOnlyHeights,
            Heightmap hm)
        {
            TerrainForgePlugin plugin = TerrainForgePlugin.Instance;
            if (plugin == null || !plugin.UnlockDeltaLimit.Value)
            {
                return true;
            }

            if (clearedMask == null || heights == null || baseHeights == null)
            {
                return true;
            }

            TerrainEngine.Cache();
            float[] levelDelta = TerrainEngine.LevelDelta(__instance);
            float[] smoothDelta = TerrainEngine.SmoothDelta(__instance);
            bool[] modifiedPaint = TerrainEngine.ModifiedPaint(__instance);
            Color[] paintMask = TerrainEngine.PaintMask(__instance);
            if (levelDelta == null || smoothDelta == null || modifiedPaint == null || paintMask == null)
            {
                return true;
            }

            // The grid has one more vertex than cells per side and is read row-major; with Width
            // 64 there are 65 vertices per row, so vertex (3, 2) has index 2*65+3 = 133.
            int vertsPerRow = TerrainEngine.Width(__instance) + 1;
            // Both limits are raised to at least 8; a configured MaxUpDelta of 5 still allows 8
            // units above the base height.
            float maxUp = Mathf.Max(8f, plugin.MaxUpDelta.Value);
            float maxDown = Mathf.Max(8f, plugin.MaxDownDelta.Value);

            for (int y = 0; y < vertsPerRow; y++)
            {
                for (int x = 0; x < vertsPerRow; x++)
                {
                    int index = y * vertsPerRow + x;
                    float level = levelDelta[index];
                    float smooth = smoothDelta[index];
                    // Vertices with no level and no smooth delta keep the height passed in and are
                    // not clamped.
                    if (level == 0f && smooth == 0f)
                    {
                        continue;
                    }

                    // Worked case: base 30, incoming height 30, level delta 12, smooth 0, maxUp 8,
                    // so value 42 is clamped to 38; with maxUp 20 it stays 42.
                    float value = heights[index] + level + smooth;
                    float bound = baseHeights[index];
                    heights[index] = Mathf.Clamp(value, bound - maxDown, bound + maxUp);
                }
            }

            // Paint is written only for vertices flagged as modified; all other pixels of
            // clearedMask keep what the caller passed in.
            for (int y = 0; y < vertsPerRow; y++)
            {
                for (int x = 0; x < vertsPerRow; x++)
                {
                    int index = y * vertsPerRow + x;
                    if (!modifiedPaint[index])
                    {
                        continue;
                    }

                    clearedMask.SetPixel(x, y, paintMask[index]);
                }
            }

            // Returning false means the game's ApplyToHeightmap does not run for this call, so
            // these heights and mask pixels are the final result.
            return false;
        }
    }

    [HarmonyPatch]
    internal static class NoCostPatch
    {
        /// <summary>
        /// When NoBuildCost is on, the CanBuild and CanAlmostBuild checks always report true, so
        /// pieces are placeable without materials; any other mode falls through to the game check.
        /// </summary>
        [HarmonyPatch(typeof(Player), nameof(Player.HaveRequirements), new Type[] { typeof(Piece), typeof(Player.RequirementMode) })]
        [HarmonyPrefix]
        private static bool HaveRequirementsPrefix(Player __instance, Piece piece, Player.RequirementMode mode, ref bool __result)
        {
            TerrainForgePlugin plugin = TerrainForgePlugin.Instance;
            if (plugin == null || !plugin.NoBuildCost.Value)
            {
                return true;
            }

            if (mode == Player.RequirementMode.CanBuild || mode == Player.RequirementMode.CanAlmostBuild)
            {
                __result = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// With NoBuildCost on, ConsumeResources is skipped entirely, so placing a piece takes no
        /// items from the inventory.
        /// </summary>
        [HarmonyPatch(typeof(Player), "ConsumeResources")]
        [HarmonyPrefix]
        private static bool ConsumeResourcesPrefix(Player __instance)
        {
            TerrainForgePlugin plugin = TerrainForgePlugin.Instance;
            if (plugin == null || !plugin.NoBuildCost.Value)
            {
                return true;
            }

            return false;
        }
    }

    [HarmonyPatch]
    internal static class NoBuildZonePatch
    {
        /// <summary>
        /// Looked up lazily on first use; if the lookup fails it stays null and is tried again on
        /// the next call.
        /// </summary>
        private static FieldInfo s_statusField;

        /// <summary>
        /// Runs after the game has computed the placement status. For the local player only, it
        /// rewrites NoBuildZone and PrivateZone to Valid, leaving every other status as computed.
        /// </summary>
        [HarmonyPatch(typeof(Player), "UpdatePlacementGhost")]
        [HarmonyPostfix]
        private static void Postfix(Player __instance)
        {
            TerrainForgePlugin plugin = TerrainForgePlugin.Instance;
            if (plugin == null || !plugin.AllowInProtectedZones.Value)
            {
                return;
            }

            if (__instance != Player.m_localPlayer)
            {
                return;
            }

            if (s_statusField == null)
            {
                s_statusField = AccessTools.Field(typeof(Player), "m_placementStatus");
            }

            if (s_statusField == null)
            {
                return;
            }

            Player.PlacementStatus status = (Player.PlacementStatus)s_statusField.GetValue(__instance);
            if (status == Player.PlacementStatus.NoBuildZone || status == Player.PlacementStatus.PrivateZone)
            {
                s_statusField.SetValue(__instance, Player.PlacementStatus.Valid);
            }
        }
    }

    /// <summary>Scales vanilla terrain tool radius by temporarily adjusting TerrainOp and TerrainModifier settings during placement.</summary>
    [HarmonyPatch]
    internal static class ToolRadiusPatch
    {
        /// <summary>
        /// Holds the undo actions the prefix recorded, from the prefix until the finalizer of the
        /// same TryPlacePiece call.
        /// </summary>
        private static PlacementRadiusScope s_scope;

        /// <summary>
        /// Restores any leftover scope first, then scales the piece's terrain radii toward the
        /// configured target, clamped to 1–100. The scope is kept only when something was actually
        /// changed.
        /// </summary>
        [HarmonyPatch(typeof(Player), "TryPlacePiece")]
        [HarmonyPrefix]
        private static void Prefix(Player __instance, Piece piece)
        {
            Restore();
            TerrainForgePlugin plugin = TerrainForgePlugin.Instance;
            if (plugin == null || !plugin.ScaleVanillaToolRadius.Value)
            {
                return;
            }

            if (__instance != Player.m_localPlayer || piece == null)
            {
                return;
            }

            float target = Mathf.Clamp(plugin.VanillaToolRadius.Value, 1f, 100f);
            PlacementRadiusScope scope = new PlacementRadiusScope();
            ScaleTerrainComponents(piece.gameObject, target, scope);
            if (scope.Count == 0)
            {
                scope.Restore();
                return;
            }

            s_scope = scope;
        }

        /// <summary>
        /// A finalizer runs whether TryPlacePiece returns or throws, so the radii always revert;
        /// returning __exception passes any exception on unchanged.
        /// </summary>
        [HarmonyPatch(typeof(Player), "TryPlacePiece")]
        [HarmonyFinalizer]
        private static Exception Finalizer(Exception __exception)
        {
            Restore();
            return __exception;
        }

        /// <summary>
        /// The finally block clears s_scope even if restoring throws, so one bad restore is not
        /// retried on every later placement.
        /// </summary>
        private static void Restore()
        {
            if (s_scope == null)
            {
                return;
            }

            try
            {
                s_scope.Restore();
            }
            finally
            {
                s_scope = null;
            }
        }

        /// <summary>
        /// Searches the piece and all its children, inactive ones included. For each TerrainOp,
        /// factor is target divided by GetRadius, and each enabled radius is multiplied by it and
        /// clamped to 0.5–200. For example, GetRadius 4 with target 10 gives factor 2.5, so a level
        /// radius of 4 becomes 10 and a smooth radius of 3 becomes 7.5.
        /// </summary>
        private static void ScaleTerrainComponents(GameObject root, float target, PlacementRadiusScope scope)
        {
            if (root == null)
            {
                return;
            }

            TerrainOp[] ops = root.GetComponentsInChildren<TerrainOp>(true);
            for (int i = 0; i < ops.Length; i++)
            {
                TerrainOp op = ops[i];
                if (op == null || op.m_settings == null)
                {
                    continue;
                }

                TerrainOp.Settings settings = op.m_settings;
                float currentMax = settings.GetRadius();
                // Ops with a radius near zero are skipped, which avoids dividing by zero or a tiny
                // value.
                if (currentMax <= 0.001f)
                {
                    continue;
                }

                float factor = target / currentMax;
                float level = settings.m_levelRadius;
                float raise = settings.m_raiseRadius;
                float smooth = settings.m_smoothRadius;
                float paint = settings.m_paintRadius;
                bool doLevel = settings.m_level;
                bool doRaise = settings.m_raise;
                bool doSmooth = settings.m_smooth;
                bool doPaint = settings.m_paintCleared;

                // The closure captures all four original radii, disabled ones included, before any
                // of them is changed, so restoring puts the settings back exactly as they were.
                scope.Add(delegate
                {
                    settings.m_levelRadius = level;
                    settings.m_raiseRadius = raise;
                    settings.m_smoothRadius = smooth;
                    settings.m_paintRadius = paint;
                });

                if (doLevel)
                {
                    settings.m_levelRadius = Mathf.Clamp(level * factor, 0.5f, 200f);
                }

                if (doRaise)
                {
                    settings.m_raiseRadius = Mathf.Clamp(raise * factor, 0.5f, 200f);
                }

                if (doSmooth)
                {
                    settings.m_smoothRadius = Mathf.Clamp(smooth * factor, 0.5f, 200f);
                }

                if (doPaint)
                {
                    settings.m_paintRadius = Mathf.Clamp(paint * factor, 0.5f, 200f);
                }
            }

            // TerrainModifier is handled the same way with level, smooth and paint radii; it has
            // no raise radius.
            TerrainModifier[] mods = root.GetComponentsInChildren<TerrainModifier>(true);
            for (int i = 0; i < mods.Length; i++)
            {
                TerrainModifier mod = mods[i];
                if (mod == null)
                {
                    continue;
                }

                float currentMax = mod.GetRadius();
                if (currentMax <= 0.001f)
                {
                    continue;
                }

                float factor = target / currentMax;
                float level = mod.m_levelRadius;
                float smooth = mod.m_smoothRadius;
                float paint = mod.m_paintRadius;
                bool doLevel = mod.m_level;
                bool doSmooth = mod.m_smooth;
                bool doPaint = mod.m_paintCleared;

                scope.Add(delegate
                {
                    mod.m_levelRadius = level;
                    mod.m_smoothRadius = smooth;
                    mod.m_paintRadius = paint;
                });

                if (doLevel)
                {
                    mod.m_levelRadius = Mathf.Clamp(level * factor, 0.5f, 200f);
                }

                if (doSmooth)
                {
                    mod.m_smoothRadius = Mathf.Clamp(smooth * factor, 0.5f, 200f);
                }

                if (doPaint)
                {
                    mod.m_paintRadius = Mathf.Clamp(paint * factor, 0.5f, 200f);
                }
            }
        }
    }

    /// <summary>
    /// While the local player holds the TerrainForge tool and BlockVanillaTerrainTools is on,
    /// placing any piece that carries a TerrainOp or TerrainModifier is refused and reports
    /// failure.
    /// </summary>
    [HarmonyPatch]
    internal static class BlockVanillaTerrainPatch
    {
        [HarmonyPatch(typeof(Player), "TryPlacePiece")]
        [HarmonyPrefix]
        private static bool Prefix(Player __instance, Piece piece, ref bool __result)
        {
            TerrainForgePlugin plugin = TerrainForgePlugin.Instance;
            if (plugin == null || !plugin.BlockVanillaTerrainTools.Value)
            {
                return true;
            }

            if (__instance != Player.m_localPlayer || piece == null)
            {
                return true;
            }

            ItemDrop.ItemData held = TerrainBrush.GetHeldItem(__instance);
            if (!TerrainTool.IsEquipped(__instance, held))
            {
                return true;
            }

            bool vanillaTerrain = piece.GetComponentInChildren<TerrainOp>(true) != null ||
                                 piece.GetComponentInChildren<TerrainModifier>(true) != null;
            if (!vanillaTerrain)
            {
                return true;
            }

            __result = false;
            return false;
        }
    }

    /// <summary>
    /// Ensure is not a Harmony patch and must be called where the pause menu exists. After the
    /// first exception, s_failed stops all further attempts.
    /// </summary>
    internal static class PauseMenuPatch
    {
        private const string ButtonName = "TerrainForgeButton";
        private static MethodInfo s_updateNavigation;
        private static bool s_logged;
        private static bool s_failed;

        internal static void Ensure()
        {
            if (s_failed)
            {
                return;
            }

            try
            {
                Menu menu = Menu.instance;
                if (menu == null)
                {
                    return;
                }

                AddButton(menu);
            }
            catch (Exception ex)
            {
                s_failed = true;
                TerrainForgePlugin.Log?.LogWarning("TerrainForge pause menu hook failed: " + ex.Message);
            }
        }

        private static void AddButton(Menu menu)
        {
            if (menu == null || menu.m_settingsButton == null || menu.menuEntriesParent == null)
            {
                TerrainForgePlugin.Log?.LogWarning("TerrainForge pause menu: settings button or entries parent missing.");
                return;
            }

            Transform parent = menu.menuEntriesParent;
            // Reuses a button left by an earlier call rather than cloning a second copy; if that
            // child has no Button, nothing is changed.
            Transform existing = parent.Find(ButtonName);
            Button button;
            if (existing != null)
            {
                button = existing.GetComponent<Button>();
                if (button == null)
                {
                    return;
                }
            }
            else
            {
                button = UnityEngine.Object.Instantiate(menu.m_settingsButton, parent);
                if (button == null)
                {
                    return;
                }

                button.name = ButtonName;
            }

            // Places the button directly after the settings button each time, so it stays there
            // even if the menu entries have been reordered.
            button.transform.SetSiblingIndex(menu.m_settingsButton.transform.GetSiblingIndex() + 1);
            button.transform.localScale = Vector3.one;
            button.gameObject.SetActive(true);

            // The clone carries the settings button's click listeners; a fresh event drops them.
            // On the reuse path, it also stops listeners from stacking up across calls.
            button.onClick = new Button.ButtonClickedEvent();
            // Both TextMeshPro and legacy Text labels are set, so the caption changes whichever
            // text component the cloned button uses.
            foreach (TMP_Text label in button.GetComponentsInChildren<TMP_Text>(true))
            {
                label.text = "TerrainForge";
            }

            foreach (Text label in button.GetComponentsInChildren<Text>(true))
            {
                label.text = "TerrainForge";
            }

            button.onClick.AddListener(delegate
            {
                TerrainKeybinds.OpenMenu();
            });

            // Refreshes menu navigation through reflection so controller and keyboard can reach
            // the new entry; any failure here is ignored.
            try
            {
                if (s_updateNavigation == null)
                {
                    s_updateNavigation = AccessTools.Method(typeof(Menu), "UpdateNavigation");
                }

                s_updateNavigation?.Invoke(menu, null);
            }
            catch
            {
            }

            // Logs only the first success, even though Ensure may run many times.
            if (!s_logged)
            {
                s_logged = true;
                TerrainForgePlugin.Log?.LogInfo("TerrainForge pause menu button added (index " +
                    button.transform.GetSiblingIndex() + " of " + parent.childCount + " entries).");
            }
        }
    }

    internal static class ScrollSuppressPatch
    {
        /// <summary>
        /// Meant for a float-returning input method; it returns 0 while the brush is in adjust
        /// mode, the free-fly wheel is in use, or the radial menu is open, so those features own
        /// the scroll wheel.
        /// </summary>
        internal static bool Prefix(ref float __result)
        {
            if (TerrainBrush.AdjustModeActive || TerrainBrush.FreeFlyWheelBusy || TerrainRadial.Open)
            {
                __result = 0f;
                return false;
            }

            return true;
        }
    }

    [HarmonyPatch(typeof(GameCamera), "ScreenShot")]
    internal static class FreeFlyScreenshotPatch
    {
        [HarmonyPrefix]
        private static bool Prefix()
        {
            // Skips GameCamera.ScreenShot while the brush asks for free-fly screenshots to be
            // suppressed.
            return !TerrainBrush.SuppressFreeFlyScreenshot;
        }
    }

    [HarmonyPatch(typeof(GameCamera), "UpdateFreeFly")]
    internal static class FreeFlyNoLockonPatch
    {
        private static FieldInfo s_lockon;
        private static FieldInfo s_target;

        /// <summary>
        /// While lock-on suppression is active, after each free-fly update it lifts the camera
        /// above the ground and clears the lock-on and target fields, so free-fly never latches
        /// onto an object.
        /// </summary>
        [HarmonyPostfix]
        private static void Postfix(GameCamera __instance)
        {
            if (!TerrainBrush.SuppressFreeFlyLockon)
            {
                return;
            }

            KeepFreeCameraAboveTerrain();

            if (s_lockon == null)
            {
                s_lockon = AccessTools.Field(typeof(GameCamera), "m_freeFlyLockon");
            }

            if (s_lockon != null && s_lockon.GetValue(__instance) != null)
            {
                s_lockon.SetValue(__instance, null);
            }

            if (s_target == null)
            {
                s_target = AccessTools.Field(typeof(GameCamera), "m_freeFlyTarget");
            }

            if (s_target != null && s_target.GetValue(__instance) != null)
            {
                s_target.SetValue(__instance, null);
            }
        }

        private static void KeepFreeCameraAboveTerrain()
        {
            Camera cam = Camera.main;
            ZoneSystem zs = ZoneSystem.instance;
            if (cam == null || zs == null)
            {
                return;
            }

            Vector3 p = cam.transform.position;
            float ground = zs.GetGroundHeight(p);
            // The camera is kept at least 1.25 units above the ground height below it; with ground
            // at 20 and the camera at 20.5, it is moved up to 21.25.
            if (p.y < ground + 1.25f)
            {
                p.y = ground + 1.25f;
                cam.transform.position = p;
            }
        }
    }

    internal static class FreeFlyButtonSuppressPatch
    {
        /// <summary>
        /// __0 is the hooked method's first argument, taken by position. While lock-on suppression
        /// is active, Attack, SecondaryAttack and Block read as not pressed; other names pass
        /// through.
        /// </summary>
        internal static bool Prefix(string __0, ref bool __result)
        {
            if (!TerrainBrush.SuppressFreeFlyLockon)
            {
                return true;
            }

            if (__0 == "SecondaryAttack" || __0 == "Block" || __0 == "Attack")
            {
                __result = false;
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Collects undo actions and replays them in reverse order of Add, so if one object is recorded
    /// twice, its earliest snapshot is applied last.
    /// </summary>
    internal sealed class PlacementRadiusScope
    {
        private readonly List<Action> _undo = new List<Action>();

        public int Count
        {
            get { return _undo.Count; }
        }

        public void Add(Action undo)
        {
            _undo.Add(undo);
        }

        public void Restore()
        {
            for (int i = _undo.Count - 1; i >= 0; i--)
            {
                // An exception from one undo action is swallowed, so the remaining actions still
                // run.
                try
                {
                    _undo[i]();
                }
                catch
                {
                }
            }

            // Clearing the list makes a second Restore do nothing.
            _undo.Clear();
        }
    }
}
