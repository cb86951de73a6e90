/*
 * Runs the terrain brush for the local player once per frame. Update reads the config and keys,
 * finds an aim point on the ground, checks server and ward permissions, then passes the press to
 * the handler for the current operation: held stroke, hand-marked line, rectangle or polygon, A->B
 * or path ramp, or copy/paste stamp. Each edit is described as a BrushSpec and handed to
 * TerrainEngine. Update pumps TerrainEngine's queued work a little each frame and then feeds the
 * preview. Other components ask for actions through static request flags, which the next Update
 * consumes. OnGUI then draws the HUD from fields that Update cached that frame.
 */
using System.Collections.Generic;
using System.Linq;
using BepInEx.Configuration;
using UnityEngine;

namespace TerrainForge
{
    /// <summary>
    /// Terrain brush. With the required tool in hand, aim at the terrain and
    /// hold the apply key to run the current operation. The other operations
    /// live on the radial menu and on keyboard shortcuts.
    /// </summary>
    internal sealed class TerrainBrush : MonoBehaviour
    {
        /// <summary>
        /// Minimum seconds between strokes while the apply key is held. TryApply enforces it, so a
        /// held key produces at most about ten edits per second.
        /// </summary>
        private const float ApplyInterval = 0.1f;
        /// <summary>
        /// Base aim reach in meters. It is also drawn as the aim reach guide, and AimDistance
        /// raises it in free fly.
        /// </summary>
        private const float MaxAimDistance = 40f;

        /// <summary>
        /// Owns the preview visuals. Update pushes a fresh PreviewState into it each frame, and
        /// OnDestroy releases it.
        /// </summary>
        private readonly TerrainPreview _preview = new TerrainPreview();
        /// <summary>
        /// Starts far in the past so the first held stroke passes the ApplyInterval check at once.
        /// </summary>
        private float _lastApply = -999f;
        private string _targetTxt = ""; // HUD target text.
        /// <summary>
        /// NaN means no level guide is drawn. Update resets it every frame while the tool is
        /// equipped and sets it only for circle or square brushes that work toward a height.
        /// </summary>
        private float _levelY = float.NaN; // Level to draw for the guides (target or default).
        /// <summary>
        /// Cached by Update each frame. DoUndo, DoRedo and the HUD read it. It starts true so
        /// nothing is blocked before the first check.
        /// </summary>
        private bool _serverAllowed = true; // Use allowed by the server
        /// <summary>
        /// Same caching as _serverAllowed, but for the ward check over the brush radius at the aim
        /// center.
        /// </summary>
        private bool _wardOk = true;             // Zone where you can build

        // Shapes marked by hand. Line A->B, polygon with several clicks.
        private readonly List<Vector3> _polyPoints = new List<Vector3>();
        /// <summary>
        /// Time of the last polygon click. The -999 start means the first click can never count as
        /// the quick closing click.
        /// </summary>
        private float _polyLastClick = -999f;
        // Multi-point ramps. If more than one point is marked, the ramp follows a route.
        private readonly List<Vector3> _rampPath = new List<Vector3>();
        /// <summary>
        /// Ground height sampled for the point at the same index in _rampPath. Both lists are added
        /// to together and cleared together in ClearRampPath, so their counts match.
        /// </summary>
        private readonly List<float> _rampPathH = new List<float>();
        /// <summary>
        /// Time of the last path-ramp click, compared against the 0.5 s window that finishes the
        /// route.
        /// </summary>
        private float _rampPathLast = -999f;
        /// <summary>
        /// Last time undo fired. Used for the 0.35 s repeat while the undo chord is held.
        /// </summary>
        private float _lastUndo = -999f;
        /// <summary>
        /// Last time redo fired, with the same 0.35 s repeat rule as undo.
        /// </summary>
        private float _lastRedo = -999f;
        /// <summary>
        /// True for this frame when queued edits were pumped or a stroke or shape edit started. It
        /// is reset at the top of Update, and OnGUI uses it to switch the title colour and
        /// subtitle.
        /// </summary>
        private bool _applying;
        /// <summary>
        /// Set once the tool has been auto-given or equipped. It is cleared when there is no local
        /// player, so a later character gets the tool again.
        /// </summary>
        private bool _toolGiven;
        /// <summary>
        /// Whether ramp point A is marked for the two-point and fixed-angle modes. Changing
        /// operation, ramp mode or clearing marks resets it.
        /// </summary>
        private bool _rampHasA;
        /// <summary>
        /// Ground point of ramp A. It is only meaningful while _rampHasA is true.
        /// </summary>
        private Vector3 _rampA;

        // HUD styles and the plain texture used for its panels.
        private GUIStyle _hud, _hudTitle, _hudSmall, _hudRight, _banner;
        /// <summary>
        /// A 1x1 white texture. Every HUD panel is drawn by tinting it with GUI.color.
        /// EnsureHudStyle creates it lazily and OnDestroy destroys it.
        /// </summary>
        private Texture2D _hudBg;

        /// <summary>
        /// Transient message shown in the HUD status row. BuildHudContext only shows it while
        /// Time.time is before _flashUntil.
        /// </summary>
        private string _flashMsg;
        /// <summary>
        /// Expiry time for _flashMsg. Flash sets it 2.5 s ahead.
        /// </summary>
        private float _flashUntil;
        /// <summary>
        /// Reach of the aim ray. Outside free fly it is 40 m. In free fly it is the larger of 40 m
        /// and the configured free-camera aim distance: a setting of 25 gives 40, and 120 gives
        /// 120.
        /// </summary>
        private static float AimDistance
        {
            get
            {
                if (GameCamera.InFreeFly())
                {
                    var cfg = TerrainForgePlugin.Instance;
                    if (cfg != null) return Mathf.Max(MaxAimDistance, cfg.FreeCameraAimDistance.Value);
                }
                return MaxAimDistance;
            }
        }
        /// <summary>
        /// Player coordinates text, rebuilt each frame by UpdatePersistentHud.
        /// </summary>
        private string _posTxt = ""; // Player coordinates for the status line.
        /// <summary>
        /// Height of this frame's aim center, shown on the HUD row "aimed".
        /// </summary>
        private float _aimY;
        /// <summary>
        /// Slope under the aim center in degrees, passed to the preview.
        /// </summary>
        private float _slopeDeg;
        /// <summary>
        /// This frame's aim center. Copy uses it as point B of a pending rectangle or line.
        /// DrawAimBadge skips drawing while it is still Vector3.zero.
        /// </summary>
        private Vector3 _aimPoint;
        /// <summary>
        /// Makes the first-draw log line appear only once.
        /// </summary>
        private bool _previewLogged;
        /// <summary>
        /// Reason text from ServerAllows. It is null when allowed.
        /// </summary>
        private string _serverWhy;
        /// <summary>
        /// Reason text from WardAllows. It is null when allowed or when wards are not respected.
        /// </summary>
        private string _wardWhy;

        // Line: first click marks A the second click draws A->B.
        private bool _lineHasA;
        /// <summary>
        /// First point of a hand-marked line or line copy. It is only valid while _lineHasA is
        /// true.
        /// </summary>
        private Vector3 _lineA;
        // Rectangle: same A->B mark idea over two opposite corners.
        private bool _rectHasA;
        /// <summary>
        /// Corner A of a rectangle or rectangle copy. It is only valid while _rectHasA is true.
        /// </summary>
        private Vector3 _rectA;
        /// <summary>
        /// When on, the mouse wheel resizes the brush in HandleRadius even in free fly, where the
        /// wheel otherwise needs a modifier.
        /// </summary>
        private bool _adjustMode;
        /// <summary>
        /// Paste works in two steps. The first paste request turns this on and shows the stamp
        /// following the cursor, and the second request commits at the preview center.
        /// </summary>
        private bool _pastePreview;
        /// <summary>
        /// Stamp rotation in degrees, changed in 15° steps by Alt+wheel or Q/E. A new paste preview
        /// resets it to 0.
        /// </summary>
        private float _stampRotation;
        /// <summary>
        /// Stamp scale factor. The modifier+wheel changes it by 0.1 per notch, kept within 0.25..4,
        /// and a new paste preview resets it to 1.
        /// </summary>
        private float _stampScale = 1f;
        /// <summary>
        /// Where the stamp will land. While the preview is up it is updated to the aim center every
        /// frame.
        /// </summary>
        private Vector3 _stampPreviewCenter;
        /// <summary>
        /// Time of the last successful copy. The preview receives it as CopyHighlightStart.
        /// </summary>
        private float _clipFxStart;

        /// <summary>
        /// Static mirror of _adjustMode so other classes can read it without an instance.
        /// </summary>
        internal static bool AdjustModeActive { get; private set; }
        /// <summary>
        /// True when free fly is on and HandleRadius claims the wheel this frame, so the free
        /// camera's own wheel use can stand aside.
        /// </summary>
        internal static bool FreeFlyWheelBusy { get; private set; }

        // ---- Requests from outside the tool's Update (radial menu, keybinds) -------------
        // These flags are set from elsewhere and run on the next Update.
        private static bool s_clearMarks;
        /// <summary>
        /// Each static request flag is consumed once by the next Update that gets past the
        /// keybind-menu and radial checks. Clear-marks is taken even while a text box is open. The
        /// other requests wait until no chat, console, inventory or text input is visible.
        /// </summary>
        internal static void RequestClearMarks() { s_clearMarks = true; }
        /// <summary>
        /// Undo and redo requests go through DoUndo and DoRedo, so they obey the same cached
        /// permission check as the keys.
        /// </summary>
        private static bool s_reqUndo;  internal static void RequestUndo()  { s_reqUndo = true; }
        private static bool s_reqRedo;  internal static void RequestRedo()  { s_reqRedo = true; }
        private static bool s_reqEyedrop; internal static void RequestEyedrop() { s_reqEyedrop = true; }
        private static bool s_reqGiveTool; internal static void RequestGiveTool() { s_reqGiveTool = true; }
        private static bool s_reqCopyStamp; internal static void RequestCopyStamp() { s_reqCopyStamp = true; }
        private static bool s_reqPasteStamp; internal static void RequestPasteStamp() { s_reqPasteStamp = true; }
        private static bool s_reqCycleStampBack; internal static void RequestCycleStampBack() { s_reqCycleStampBack = true; }
        private static bool s_reqCycleStamp; internal static void RequestCycleStamp() { s_reqCycleStamp = true; }
        /// <summary>
        /// Runs DumpTerrainMaterial at the aim center. Unlike the key actions, the queued requests
        /// do not need the tool equipped.
        /// </summary>
        private static bool s_reqDumpMat; internal static void RequestDumpMaterial() { s_reqDumpMat = true; }
        /// <summary>
        /// Toggles free fly on the next Update, whether or not the tool is held.
        /// </summary>
        private static bool s_reqFreeCam; internal static void RequestFreeCamera() { s_reqFreeCam = true; }

        // ---- Free camera state, set each frame while free fly is on. ------

        internal static bool SuppressFreeFlyScreenshot;
        internal static bool SuppressFreeFlyLockon;

        // ------------------------------------------------------------------

        private void OnDestroy()
        {
            // The preview and the runtime texture are not freed by Unity on their own when this
            // component goes away, so they are released here.
            _preview.Destroy();
            if (_hudBg != null) Destroy(_hudBg);
        }

        /// <summary>
        /// The order matters. Disabled or missing-player exits come first. Open menus return before
        /// any input is read. Queued edits are pumped before new input. Permissions are computed
        /// before any action that needs canEdit. The preview comes last so it reflects this frame's
        /// marks.
        /// </summary>
        private void Update()
        {
            // Cleared first. Only pumping or a started edit later in this frame sets it again.
            _applying = false;

            var cfg = TerrainForgePlugin.Instance;
            // With the mod off the preview is hidden and adjust mode dropped, but marks and
            // history are kept.
            if (cfg == null || !cfg.Enabled.Value)
            {
                _preview.Hide();
                _adjustMode = false;
                AdjustModeActive = false;
                return;
            }

            // Without a local player all session state is dropped (undo history, ramp and shape
            // marks, fixed height), so nothing carries over to the next character.
            var player = Player.m_localPlayer;
            if (player == null)
            {
                _toolGiven = false;
                _preview.Hide();
                TerrainEngine.ClearHistory();
                _rampHasA = false;
                cfg.UseFixedHeight.Value = false;
                ClearShapeMarks();
                ClearRampPath();
                _adjustMode = false;
                AdjustModeActive = false;
                return;
            }

            // Registration happens before any tool check below, because IsToolEquipped reports
            // false while the tool is not registered.
            TerrainTool.EnsureRegistered();

            // Keybind menu open: the brush stays idle.
            if (TerrainKeybinds.MenuOpen)
            {
                // Returning here also leaves all request flags pending until the menu closes.
                _preview.Hide();
                return;
            }

            // Radial open: the wheel and Left/Right drive radial, not the brush radius.
            if (TerrainRadial.Open)
            {
                _preview.Hide();
                return;
            }

            // Handled before the chat check, so a clear request is honoured even while a text
            // field is open.
            if (s_clearMarks)
            {
                s_clearMarks = false;
                _rampHasA = false;
                ClearShapeMarks();
                ClearRampPath();
            }

            // Queued edits are applied a bit each frame.
            bool pending = TerrainEngine.HasPending;
            // While anything is queued, the held-stroke branch below is skipped, so strokes do not
            // pile up behind queued work.
            if (pending)
            {
                TerrainEngine.Pump();
                _applying = true;
                Flash(Loc.T("flash.applying"));
            }

            // Runs once per player. If registration is not done yet, it retries on later frames
            // because _toolGiven stays false.
            if (cfg.AutoGiveTool.Value && !_toolGiven)
            {
                if (TerrainTool.Registered)
                {
                    if (TerrainTool.Has(player)) TerrainTool.Equip(player);
                    else TerrainTool.Give(player);
                    _toolGiven = true;
                }
            }

            // Any console, inventory or text input on screen blocks every key-driven action below,
            // so typing cannot trigger the brush.
            bool chat = Console.IsVisible() || InventoryGui.IsVisible() || TextInput.IsVisible();

            // Radius (wheel and keys).
            if (!chat)
                HandleRadius(cfg);

            if (!chat && cfg.GiveToolKey.Value.IsDown())
                TerrainTool.Give(player);

            var weapon = GetHeldItem(player);
            bool toolEquipped = IsToolEquipped(cfg, weapon);

            // Shows the two tutorial messages the first time the tool is held. The config is saved
            // so the flag survives a restart, and a failed save is ignored.
            if (toolEquipped && !cfg.SeenTutorial.Value)
            {
                cfg.SeenTutorial.Value = true;
                try { cfg.Config.Save(); } catch { }
                TerrainForgePlugin.Message(Loc.T("tut.1"));
                TerrainForgePlugin.Message(Loc.T("tut.2"));
            }
            // Free camera: can be toggled with or without the tool.
            bool freeMode = GameCamera.InFreeFly();

            // Refreshed every frame so the flags turn off as soon as free fly ends.
            SuppressFreeFlyScreenshot = freeMode;
            SuppressFreeFlyLockon = freeMode;

            // The free camera key works with the tool in hand, or while already in free fly so you
            // can leave it without the tool.
            if (!chat && (toolEquipped || freeMode) && cfg.FreeCameraKey.Value.IsDown())
                ToggleFreeCamera();

            // Without an aim hit, the center falls back to the ground under the free camera or
            // under the player, so the preview and permission checks still have a point.
            bool hasAim = TryGetAim(out Vector3 point);
            Vector3 center;
            if (hasAim) center = point;
            else
            {
                Vector3 basePos = freeMode && Camera.main != null ? Camera.main.transform.position
                                                                  : player.transform.position;
                center = new Vector3(basePos.x, GroundHeight(basePos), basePos.z);
            }

            if (!chat && toolEquipped)
            {
                // The marks belong to one operation's workflow, so cycling operation discards any
                // half-marked ramp, shape or path.
                if (cfg.CycleOperationKey.Value.IsDown())
                {
                    CycleOperation(cfg);
                    _rampHasA = false;
                    ClearShapeMarks();
                    ClearRampPath();
                }
                HandleDirectOperationKeys(cfg);
                HandleCycleProfile(cfg);
                // Only shape marks are cleared here. A ramp A or path survives a shape change.
                if (cfg.CycleShapeKey.Value.IsDown())
                {
                    CycleShape(cfg);
                    ClearShapeMarks();
                }

                if (cfg.CyclePaintKey.Value.IsDown())
                    CyclePaint(cfg);

                // Undo and redo: chord or chord held down (with cooldown).
                if (cfg.UndoKey.Value.IsDown() || (Held(cfg.UndoKey.Value) && Time.time - _lastUndo > 0.35f))
                {
                    // A fresh press fires at once. While the chord stays held it repeats every
                    // 0.35 s, because _lastUndo is stamped on each firing.
                    _lastUndo = Time.time;
                    DoUndo();
                }
                if (cfg.RedoKey.Value.IsDown() || (Held(cfg.RedoKey.Value) && Time.time - _lastRedo > 0.35f))
                {
                    _lastRedo = Time.time;
                    DoRedo();
                }

                if (cfg.AdjustModeKey.Value.IsDown())
                {
                    // The toggle is kept in the instance field and the static mirror together so
                    // they cannot disagree.
                    _adjustMode = !_adjustMode;
                    AdjustModeActive = _adjustMode;
                    Flash(_adjustMode ? Loc.T("flash.adjust.on") : Loc.T("flash.adjust.off"));
                }

                // The eyedropper toggles fixed height: it either picks the aim height or releases
                // the fixed height.
                if (cfg.EyedropKey.Value.IsDown()) ToggleEyedrop(center);

                // Alt+wheel nudges the fixed height by 0.1 m per notch, kept within -10..150 m. It
                // is skipped in free fly, where the wheel drives the camera.
                if (cfg.UseFixedHeight.Value && !GameCamera.InFreeFly())
                {
                    bool alt = Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt);
                    float w = WheelDelta();
                    if (alt && Mathf.Abs(w) > 0.01f)
                    {
                        float step = w > 0 ? 0.1f : -0.1f;
                        cfg.FixedHeight.Value = Mathf.Clamp(cfg.FixedHeight.Value + step, -10f, 150f);
                        Flash(string.Format("Altura fija: {0:0.0} m", cfg.FixedHeight.Value));
                    }
                }

                if (cfg.RampModeKey.Value.IsDown())
                {
                    // Cycles through three ramp modes and wraps: the third value goes back to 0.
                    // The pending ramp A and path are dropped because they belong to the old mode.
                    cfg.RampMode.Value = (RampMode)(((int)cfg.RampMode.Value + 1) % 3);
                    _rampHasA = false;
                    ClearRampPath();
                    switch (cfg.RampMode.Value)
                    {
                        case RampMode.FixedAngle: Flash(Loc.F("flash.rampmode.fixed", cfg.SlopeAngle.Value.ToString("0"))); break;
                        case RampMode.Path: Flash(Loc.T("flash.rampmode.path")); break;
                        default: Flash(Loc.T("flash.rampmode.two")); break;
                    }
                }
            }

            // Server and ward permissions, checked over the full brush radius.
            _serverAllowed = !toolEquipped || ServerAllows(cfg, out _serverWhy);
            // The ward check covers the whole effective radius around the aim center, not just the
            // center point.
            _wardOk = !toolEquipped || WardAllows(cfg, center, EffectiveRadius(cfg), out _wardWhy);
            bool canEdit = _serverAllowed && _wardOk;
            // A server refusal takes priority over a ward refusal in the message shown.
            string blockReason = _serverAllowed ? _wardWhy : _serverWhy;

            // Requests from the radial menu or another action outside the Update.
            if (!chat)
            {
                // Queued requests run here, after canEdit and blockReason exist, because paste
                // needs them.
                if (s_reqUndo) { s_reqUndo = false; DoUndo(); }
                if (s_reqRedo) { s_reqRedo = false; DoRedo(); }
                if (s_reqEyedrop) { s_reqEyedrop = false; ToggleEyedrop(center); }
                if (s_reqGiveTool) { s_reqGiveTool = false; TerrainTool.Give(player); }
                if (s_reqCopyStamp) { s_reqCopyStamp = false; CopyCurrentSelection(cfg, center); }
                // Paste gets this frame's permission result. The first call only opens the
                // preview, and a second call commits.
                if (s_reqPasteStamp) { s_reqPasteStamp = false; HandlePasteStamp(cfg, center, canEdit, blockReason); }
                if (s_reqCycleStampBack) { s_reqCycleStampBack = false; HandleCycleStamp(cfg, -1); }
                if (s_reqCycleStamp)     { s_reqCycleStamp = false; HandleCycleStamp(cfg, +1); }
                if (s_reqDumpMat) { s_reqDumpMat = false; DumpTerrainMaterial(center); }
                if (s_reqFreeCam) { s_reqFreeCam = false; ToggleFreeCamera(); }
            }

            if (!chat && toolEquipped)
            {
                // These key paths need the tool equipped, unlike the queued requests above.
                if (cfg.CopyStampKey.Value.IsDown())
                    CopyCurrentSelection(cfg, center);

                if (cfg.PasteStampKey.Value.IsDown())
                    HandlePasteStamp(cfg, center, canEdit, blockReason);

                if (cfg.CycleStampKey.Value.IsDown())
                    HandleCycleStamp(cfg, +1);

                if (cfg.CycleStampBackKey.Value.IsDown())
                    HandleCycleStamp(cfg, -1);

                if (cfg.SlopeHeatmapKey.Value.IsDown())
                {
                    cfg.ShowSlopeHeatmap.Value = !cfg.ShowSlopeHeatmap.Value;
                    Flash(cfg.ShowSlopeHeatmap.Value ? "Mapa de pendiente: ON" : "Mapa de pendiente: OFF");
                }
                if (cfg.HeightHeatmapKey.Value.IsDown())
                {
                    cfg.ShowHeightHeatmap.Value = !cfg.ShowHeightHeatmap.Value;
                    Flash(cfg.ShowHeightHeatmap.Value ? "Mapa de altura: ON" : "Mapa de altura: OFF");
                }
            }

            // Read once here. The ramp and copy branches and the preview all use this value, even
            // though earlier keys this frame may have changed DefaultOperation.
            TerrainOperation op = cfg.DefaultOperation.Value;
            // Holding the radial key suppresses every apply path, so opening the radial does not
            // also fire an edit.
            if (!chat && toolEquipped && !Held(cfg.RadialKey.Value))
            {
                    // Ramps, copy selection and hand-drawn shapes act on a single press. Only
                    // circle and square strokes repeat while held.
                    if (op == TerrainOperation.Ramp)
                    {
                        // The ramp has its own marking (A->B, fixed angle or path).
                        if (cfg.ApplyKey.Value.IsDown())
                        {
                            // Marking points is refused too when editing is blocked, not just the
                            // final build.
                            if (canEdit) HandleRampMark(cfg, player, center, hasAim);
                            else Flash(blockReason);
                        }
                    }
                    else if (op == TerrainOperation.CopyPaste)
                    {
                        // Copy / Paste has its own marking: each shape copies its own selection.
                        if (cfg.ApplyKey.Value.IsDown())
                        {
                            // Copy selection is not gated by canEdit, because copying reads
                            // terrain without changing it.
                            HandleCopySelectionPress(cfg, center);
                        }
                    }
                    else if (cfg.Shape.Value == TerrainShape.Line || cfg.Shape.Value == TerrainShape.Rect || cfg.Shape.Value == TerrainShape.Poly)
                    {
                        // Custom shape by hand: add a point with each click and apply at the end.
                        if (cfg.ApplyKey.Value.IsDown())
                        {
                            // The result marks the frame as applying only when a shape edit really
                            // started.
                            if (canEdit) _applying = HandleShapeMark(cfg, player, center);
                            else Flash(blockReason);
                        }
                    }
                    else if (Held(cfg.ApplyKey.Value) && !pending)
                    {
                        // A held stroke runs only while nothing is queued. TryApply throttles it
                        // further to ApplyInterval.
                        if (canEdit) _applying = TryApply(cfg, player, center);
                        else Flash(blockReason);
                    }
            }

            if (toolEquipped)
            {
                // Cached for OnGUI, which runs later with no access to the local center.
                _aimY = center.y;
                _aimPoint = center;
                _targetTxt = TargetText(cfg, player, center);
                _slopeDeg = SlopeDeg(center);
                UpdatePersistentHud(player, cfg);
                // Reset every frame, then set only for circle or square brushes with Flatten,
                // Shore or fixed height on.
                _levelY = float.NaN;
                // Circle and square brushes show a level guide for the operations that work towards a height.
                bool usesOwnZone = cfg.Shape.Value == TerrainShape.Circle || cfg.Shape.Value == TerrainShape.Square;
                bool twoHeights = cfg.DefaultOperation.Value == TerrainOperation.Flatten || cfg.DefaultOperation.Value == TerrainOperation.Shore || cfg.UseFixedHeight.Value;
                // Level guide: Shore uses water level plus offset. Otherwise a fixed height wins,
                // then the player's ground height while the modifier is held, then the aim height.
                // This is the same order BaseSpec uses for TargetWorld.
                if (usesOwnZone && twoHeights)
                    _levelY = cfg.DefaultOperation.Value == TerrainOperation.Shore
                        ? TerrainEngine.WaterLevel() + cfg.ShoreOffset.Value
                        : cfg.UseFixedHeight.Value ? cfg.FixedHeight.Value
                        : Held(cfg.AimHeightModifierKey.Value) ? GroundHeight(player.transform.position) : center.y;
            }

            // The preview shows the brush, its fully affected core and the reach guides.
            if (toolEquipped && cfg.ShowPreview.Value)
            {
                // Logs the first preview draw once, as a sign that the preview path is reached.
                if (!_previewLogged)
                {
                    _previewLogged = true;
                    TerrainForgePlugin.Log?.LogInfo("TerrainPreview: drawing (first call).");
                }
                bool guides = cfg.ShowGuides.Value;
                float r = EffectiveRadius(cfg);
                // Radius of the fully affected core. Softness 0..100 shrinks it by up to half.
                // With r=10 and softness 40, full = 10·(1-0.2) = 8. With softness 100 it is 5, and
                // values above 100 clamp to the same.
                float full = r * (1f - 0.5f * Mathf.Clamp01(cfg.Softness.Value / 100f));
                bool isRamp = op == TerrainOperation.Ramp;
                // True only for a path ramp with at least one point marked. The path then draws as
                // an open chain to the cursor.
                bool pathHasPending = isRamp && cfg.RampMode.Value == RampMode.Path && _rampPath.Count > 0;
                // The ramp uses its own A->B. Rectangles and polygons already
                // marked also stay showing.
                bool hasRectA = !isRamp && cfg.Shape.Value == TerrainShape.Rect && _rectHasA;
                // Rectangle and polygon marks are shown only outside the ramp operation, matching
                // how the handlers above use them.
                bool hasPolyPts = !isRamp && cfg.Shape.Value == TerrainShape.Poly && _polyPoints.Count > 0;
                Vector3[] previewPoly = null;
                if (hasPolyPts || pathHasPending)
                {
                    var src = pathHasPending ? _rampPath : _polyPoints;
                    // The marked points plus the cursor as the final vertex. Three marks give four
                    // preview points, showing where the next click would go.
                    previewPoly = new Vector3[src.Count + 1];
                    for (int i = 0; i < src.Count; i++) previewPoly[i] = src[i];
                    previewPoly[src.Count] = center;
                }
                // While the paste preview is up, the stamp follows the cursor and the wheel and
                // Q/E adjust it instead of the brush.
                if (_pastePreview)
                {
                    _stampPreviewCenter = center;
                    bool alt = Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt);
                    float w = WheelDelta();
                    if (Mathf.Abs(w) > 0.01f)
                    {
                        // Alt + wheel rotates; the aim-height modifier + wheel scales.
                        if (alt)
                            _stampRotation += w * 15f;
                        else if (Held(cfg.AimHeightModifierKey.Value))
                            _stampScale = Mathf.Clamp(_stampScale + w * 0.1f, 0.25f, 4f);
                    }
                    // Q and E rotate by a fixed 15° per press, matching one wheel notch with Alt.
                    if (Input.GetKeyDown(KeyCode.Q)) _stampRotation -= 15f;
                    if (Input.GetKeyDown(KeyCode.E)) _stampRotation += 15f;
                    if (Input.GetKeyDown(KeyCode.Escape)) { _pastePreview = false; _preview.Update(new PreviewState { ShowStamp = false }); }
                    _preview.Update(new PreviewState
                    {
                        ShowStamp = true,
                        Stamp = TerrainEngine.GetStamp(),
                        StampTarget = _stampPreviewCenter,
                        StampRotation = _stampRotation,
                        StampScale = _stampScale,
                        Radius = r,
                        Color = BrushColor(cfg).WithAlpha(0.95f),
                        Blocked = !canEdit,
                        WaterLevel = TerrainEngine.WaterLevel(),
                    });
                }
                else
                _preview.Update(new PreviewState
                {
                    Center = center,
                    PlayerPos = player.transform.position,
                    Radius = r,
                    FullRadius = guides ? full : 0f,
                    ReachRadius = guides ? cfg.RadiusMax.Value : 0f,
                    AimReach = guides ? MaxAimDistance : 0f,
                    Shape = cfg.Shape.Value,
                    Color = BrushColor(cfg).WithAlpha(0.95f),
                    IsRamp = isRamp,
                    HasRampA = isRamp ? (cfg.RampMode.Value == RampMode.Path ? pathHasPending : _rampHasA) : _lineHasA,
                    RampA = isRamp ? (cfg.RampMode.Value == RampMode.Path && pathHasPending ? _rampPath[_rampPath.Count - 1] : _rampA) : _lineA,
                    SuppressCircles = pathHasPending || isRamp || (!isRamp && (cfg.Shape.Value == TerrainShape.Line || cfg.Shape.Value == TerrainShape.Rect || cfg.Shape.Value == TerrainShape.Poly)) || _lineHasA || _rectHasA,
                    HasRect = hasRectA,
                    RectA = _rectA,
                    RectB = center,
                    PolyPreview = previewPoly,
                    SlopeDeg = _slopeDeg,
                    GuidesOn = guides,
                    LevelY = guides ? _levelY : float.NaN,
                    Blocked = toolEquipped && !canEdit,
                    CopyHighlightStart = _clipFxStart,
                    Stamp = TerrainEngine.GetStamp(),
                    WaterLevel = TerrainEngine.WaterLevel(),
                    ShowSlopeHeatmap = cfg.ShowSlopeHeatmap.Value,
                    ShowHeightHeatmap = cfg.ShowHeightHeatmap.Value,
                });
            }
            else
            {
                // Leaving the tool or the preview toggle cancels a pending paste, so an old paste
                // never commits later.
                if (_pastePreview) { _pastePreview = false; _preview.Update(new PreviewState { ShowStamp = false }); }
                _preview.Hide();
            }
        }

        // Ramp by hand: click A, click B, the ramp is built between them.
        private void HandleRampMark(TerrainForgePlugin p, Player player, Vector3 point, bool hasAim)
        {
            // When nothing is aimed, the player's ground point stands in for the click point.
            Vector3 playerPos = player.transform.position;
            Vector3 terrainPoint = hasAim ? point : new Vector3(playerPos.x, GroundHeight(playerPos), playerPos.z);
            // Path mode gathers many points and builds on a quick second click, so it has its own
            // handler.
            if (p.RampMode.Value == RampMode.Path)
            {
                HandleRampPath(p, terrainPoint);
                return;
            }

            // Fixed-angle mode still uses A and B for the direction and length, but computes the
            // heights itself.
            bool fixedMode = p.RampMode.Value == RampMode.FixedAngle;

            // A ------------------------------------------------
            if (!_rampHasA)
            {
                // The first press only records A. Nothing is edited until B.
                _rampA = terrainPoint;
                _rampHasA = true;
                TerrainForgePlugin.Message(fixedMode ? Loc.F("msg.ramp.fixmark", p.SlopeAngle.Value.ToString("0")) : Loc.T("msg.ramp.markA"));
                return;
            }

            // B ------------------------------------------------
            Vector3 a = _rampA;
            // A is cleared before the distance check, so a B that is too close means marking A
            // again.
            _rampHasA = false;
            // A squared distance below 1 means B lies within 1 m of A in 3D. That is too short to
            // define a ramp.
            if ((terrainPoint - a).sqrMagnitude < 1f)
            {
                TerrainForgePlugin.Message(Loc.T("msg.ramp.close"));
                return;
            }

            // The ramp line carries the A and B points. The engine reads the ramp heights from
            // them unless fixed heights are set below.
            var spec = new BrushSpec
            {
                Operation = TerrainOperation.Ramp,
                Shape = p.Shape.Value,
                Radius = EffectiveRadius(p),
                Softness = p.Softness.Value,
                MaxUp = EffectiveMaxUp(p),
                MaxDown = EffectiveMaxDown(p),
                HasRampLine = true,
                RampA = a,
                RampB = terrainPoint,
            };
            // Length and rise are measured on the aimed points: 10 m horizontal with +5 m reads as
            // about 27° from PathAngle.
            float len = HorizDist(a, terrainPoint), dh = terrainPoint.y - a.y;
            string info = Loc.T("msg.ramp.doneAB") + string.Format(" ({0}, {1}, {2})", M(len), Rise(dh), Deg(PathAngle(len, dh)));
            if (fixedMode)
            {
                // Fixed angle: B's height is A's ground height plus tan(angle) times
                // the horizontal distance; it goes down when B's ground is lower than A's.
                float hA = GroundHeight(a);
                float dx = terrainPoint.x - a.x, dz = terrainPoint.z - a.z;
                float dist = Mathf.Sqrt(dx * dx + dz * dz);
                // The direction comes from the ground heights under A and B, not from the aimed
                // points' y values.
                float sign = GroundHeight(terrainPoint) >= hA ? 1f : -1f;
                // Example: a 30° setting over 10 m gives tan(30°)·10 ≈ 5.77 m. With hA = 20 that
                // makes hB ≈ 25.77 when B's ground is higher, or about 14.23 when it is lower.
                float hB = hA + sign * dist * Mathf.Tan(p.SlopeAngle.Value * Mathf.Deg2Rad);
                spec.UseFixedHeights = true;
                spec.FixedHA = hA;
                spec.FixedHB = hB;
                info = Loc.F("msg.ramp.fixdone", p.SlopeAngle.Value, sign >= 0f ? Loc.T("msg.ramp.up") : Loc.T("msg.ramp.down"), Mathf.Abs(hB - hA), dist);
            }

            // The edit is centered on segment A -> B (not under the player).
            Vector3 rampCenter = (a + terrainPoint) * 0.5f;
            // The edit center is the midpoint of A and B, so the engine's area check is centered
            // on the ramp rather than on either end.
            bool ok = TerrainEngine.Apply(rampCenter, spec);
            if (ok)
            {
                TerrainForgePlugin.Message(info);
                TerrainFx.Play(rampCenter, true);
            }
            else TerrainForgePlugin.Message(Loc.T("msg.ramp.fail"));
        }

        // Path ramp: click the points one by one and finish with a quick second click.
        // The ground height of each point is sampled and the ramp follows the route.
        private void HandleRampPath(TerrainForgePlugin p, Vector3 point)
        {
            // Quick second click with at least three points => builds the route in one edit.
            if (_rampPath.Count >= 3 && Time.time - _rampPathLast < 0.5f)
            {
                // The route's points and their sampled ground heights travel as parallel arrays.
                // They are copied with ToArray before the lists are cleared.
                var spec = new BrushSpec
                {
                    Operation = TerrainOperation.Ramp,
                    Radius = EffectiveRadius(p),
                    Softness = p.Softness.Value,
                    MaxUp = EffectiveMaxUp(p),
                    MaxDown = EffectiveMaxDown(p),
                    HasRampPath = true,
                    RampPath = _rampPath.ToArray(),
                    RampPathH = _rampPathH.ToArray(),
                };
                // The edit center is the plain average of the points. For points at x = 0, 10 and
                // 20 it is x = 10.
                var pathCenter = Vector3.zero;
                float pathLen = 0f;
                for (int i = 0; i < _rampPath.Count; i++)
                {
                    pathCenter += _rampPath[i];
                    if (i > 0) pathLen += HorizDist(_rampPath[i - 1], _rampPath[i]);
                }
                pathCenter /= _rampPath.Count;
                // Rise is the last sampled ground height minus the first. Intermediate ups and
                // downs do not count.
                float pathRise = _rampPathH[_rampPathH.Count - 1] - _rampPathH[0];
                int finished = _rampPath.Count;
                // The route is cleared before Apply, so a failed build also discards the marked
                // points.
                ClearRampPath();
                bool ok = TerrainEngine.Apply(pathCenter, spec);
                TerrainForgePlugin.Message(ok
                    ? Loc.F("msg.path.done", finished) + string.Format(" ({0}, {1})", M(pathLen), Rise(pathRise))
                    : Loc.T("msg.path.fail"));
                if (ok) TerrainFx.Play(pathCenter, true);
                return;
            }

            // New point (skipped if you have clicked twice in the same spot).
            if (_rampPath.Count == 0 || (_rampPath[_rampPath.Count - 1] - point).sqrMagnitude > 0.25f)
            {
                // Adds a point only when it lies more than 0.5 m (squared 0.25) from the previous
                // one. This keeps the double click that finishes the route from adding a
                // duplicate.
                _rampPath.Add(point);
                _rampPathH.Add(GroundHeight(point));
                TerrainForgePlugin.Message(Loc.F("msg.path.point", _rampPath.Count));
            }
            // Stamped even when the point was skipped as a duplicate, so two quick clicks on one
            // spot still finish the route.
            _rampPathLast = Time.time;
        }

        /// <summary>
        /// Drops line A, rectangle A and all polygon points together. Ramp marks are separate.
        /// </summary>
        private void ClearShapeMarks() { _lineHasA = false; _rectHasA = false; _polyPoints.Clear(); }

        /// <summary>
        /// Both path lists are cleared together to keep their indexes aligned.
        /// </summary>
        private void ClearRampPath() { _rampPath.Clear(); _rampPathH.Clear(); }

        // ---------- Brush stroke ----------

        private BrushSpec BaseSpec(TerrainForgePlugin p, Player player, Vector3 center)
        {
            // Ground under the player, used as the target when the aim-height modifier is held.
            float playerGround = GroundHeight(player.transform.position);
            bool useModifier = Held(p.AimHeightModifierKey.Value);
            // Target height for height-seeking operations: a fixed height wins, then the player's
            // ground while the modifier is held, then the aimed height.
            float target = p.UseFixedHeight.Value ? p.FixedHeight.Value : (useModifier ? playerGround : center.y);

            // Gathers every setting into a BrushSpec. Hand-drawn shapes then add their own
            // geometry on top of it.
            return new BrushSpec
            {
                Operation = p.DefaultOperation.Value,
                Shape = p.Shape.Value,
                Paint = p.Paint.Value,
                Radius = EffectiveRadius(p),
                Softness = p.Softness.Value,
                Power = p.FalloffPower.Value,
                RaiseDelta = p.RaiseDelta.Value,
                TargetWorld = target,
                SnowClear = ((p.DefaultOperation.Value == TerrainOperation.Snow)
                             || (p.DefaultOperation.Value == TerrainOperation.Paint && p.Paint.Value == TerrainPaint.DeepSnow))
                            && Held(p.AimHeightModifierKey.Value),
                PaintStrength = p.PaintStrength.Value,
                MaxUp = EffectiveMaxUp(p),
                MaxDown = EffectiveMaxDown(p),
                SmoothMode = p.SmoothMode.Value,
                Falloff = p.FalloffMode.Value,
                ShoreFalloff = p.ShoreFalloffMode.Value,
                ShoreTarget = TerrainEngine.WaterLevel() + p.ShoreOffset.Value,
            };
        }

        private bool TryApply(TerrainForgePlugin p, Player player, Vector3 center)
        {
            // While throttled it returns the current frame flag, so a skipped frame does not clear
            // an edit already reported this frame.
            if (Time.time - _lastApply < ApplyInterval) return _applying;

            var spec = BaseSpec(p, player, center);
            _lastApply = Time.time;
            bool ok = TerrainEngine.Apply(center, spec);
            if (ok) TerrainFx.Play(center, false);
            return ok;
        }

        /// <summary>
        /// Only the first matching key acts in a frame.
        /// </summary>
        private void HandleDirectOperationKeys(TerrainForgePlugin p)
        {
            if (p.OpFlattenKey.Value.IsDown()) { SetOp(p, TerrainOperation.Flatten); return; }
            if (p.OpRaiseKey.Value.IsDown()) { SetOp(p, TerrainOperation.Raise); return; }
            if (p.OpLowerKey.Value.IsDown()) { SetOp(p, TerrainOperation.Lower); return; }
            if (p.OpSmoothKey.Value.IsDown()) { SetOp(p, TerrainOperation.Smooth); return; }
            if (p.OpPaintKey.Value.IsDown()) { SetOp(p, TerrainOperation.Paint); return; }
            if (p.OpRestoreKey.Value.IsDown()) { SetOp(p, TerrainOperation.Restore); return; }
            if (p.OpRampKey.Value.IsDown()) { SetOp(p, TerrainOperation.Ramp); return; }
            if (p.OpShoreKey.Value.IsDown()) { SetOp(p, TerrainOperation.Shore); return; }
            // The snow shortcut maps to the Paint operation with the deep-snow paint, not to a
            // separate operation.
            if (p.OpSnowKey.Value.IsDown())
            {
                SetOp(p, TerrainOperation.Paint);
                p.Paint.Value = TerrainPaint.DeepSnow;
            }
        }

        private void SetOp(TerrainForgePlugin p, TerrainOperation op)
        {
            // Reselecting the current operation is a no-op, so its marks are kept.
            if (p.DefaultOperation.Value == op) return;
            p.DefaultOperation.Value = op;
            _rampHasA = false;
            ClearShapeMarks();
            ClearRampPath();
            Flash(Loc.F("hud.flash.falloff", Loc.OpName(op)));
        }

        private void HandleCycleProfile(TerrainForgePlugin p)
        {
            if (p.CycleProfileKey.Value.IsDown()) TerrainKeybinds.CycleNextProfile();
        }
        /// <summary>
        /// Builds the copy selection with this priority: a pending rectangle corner, then a line
        /// with A marked, then three or more polygon points, else the current shape and radius
        /// around center. Copy needs the stamp tool according to StampToolMode.
        /// </summary>
        private void HandleCopyStamp(TerrainForgePlugin p, Vector3 center)
        {
            var player = Player.m_localPlayer;
            if (player == null) return;
            var weapon = GetHeldItem(player);
            if (!IsStampToolEquipped(p, weapon))
            {
                Flash(Loc.T("flash.stamp.noTool"));
                return;
            }

            // A marked rectangle corner overrides the shape setting, and its second corner is this
            // frame's aim point.
            bool hasRectPending = _rectHasA;
            Vector3 copyCenter = center;
            float copyRadius = EffectiveRadius(p);
            TerrainShape copyShape = hasRectPending ? TerrainShape.Rect : p.Shape.Value;
            Vector3? copyRect = hasRectPending ? _rectA : null;
            Vector3? copyRectB = hasRectPending ? _aimPoint : null;
            // Fewer than three polygon points cannot enclose an area, so no polygon is passed
            // then.
            Vector3[] copyPoly = (!hasRectPending && _polyPoints.Count >= 3) ? _polyPoints.ToArray() : null;
            bool copyHasLine = !hasRectPending && _lineHasA;
            Vector3? copyLineA = (!hasRectPending && _lineHasA) ? _lineA : null;
            Vector3? copyLineB = (!hasRectPending && _lineHasA) ? _aimPoint : null;

            TerrainEngine.TerrainStamp stamp = TerrainEngine.CopyStamp(copyCenter, copyRadius, copyShape,
                copyRect, copyRectB, copyPoly, copyHasLine, copyLineA, copyLineB);

            // The rectangle corner is consumed only when the copy succeeded. After a failed copy
            // it stays for another try.
            if (stamp != null && hasRectPending) _rectHasA = false;

            if (stamp != null)
            {
                Flash(Loc.F("flash.stamp.copied", stamp.Tiles.Count));
                TerrainForgePlugin.Message(stamp.Label);
                // Starts the copy highlight in the preview.
                _clipFxStart = Time.time;
            }
            else
            {
                Flash(Loc.T("flash.stamp.empty"));
            }
        }

        /// <summary>
        /// Copy/Paste has its own marking:
        ///   Circle/Square: a click copies the zone of the current radius.
        ///   Rectangle: 1st click marks corner A, 2nd copies the A->B rectangle.
        ///   Line: 1st marks A, 2nd copies the A-to-B path.
        ///   Polygon: clicks add points and a quick second click copies the filled polygon.
        /// </summary>
        private void CopyCurrentSelection(TerrainForgePlugin p, Vector3 point)
        {
            // Plain delegate, so the queued request and the copy key share the click rules of the
            // CopyPaste operation.
            HandleCopySelectionPress(p, point);
        }

        /// <summary>
        /// Copy marking follows the same click rules as the shape edits in HandleShapeMark, but
        /// ends in HandleCopyStamp instead of an edit.
        /// </summary>
        private void HandleCopySelectionPress(TerrainForgePlugin p, Vector3 point)
        {
            switch (p.Shape.Value)
            {
                case TerrainShape.Rect:
                    // The first click stores corner A. The second click copies using this frame's
                    // aim point as B.
                    if (!_rectHasA)
                    {
                        _rectA = point; _rectHasA = true;
                        TerrainForgePlugin.Message(Loc.T("msg.rect.markA"));
                        return;
                    }
                    HandleCopyStamp(p, point);
                    return;

                case TerrainShape.Line:
                    if (!_lineHasA)
                    {
                        _lineA = point; _lineHasA = true;
                        TerrainForgePlugin.Message(Loc.T("msg.line.markA"));
                        return;
                    }
                    // A second click within 1 m keeps A marked, so another click can be tried.
                    if ((point - _lineA).sqrMagnitude < 1f) { TerrainForgePlugin.Message(Loc.T("msg.line.close")); return; }
                    HandleCopyStamp(p, point);
                    // A is cleared after the copy attempt whether or not anything was copied.
                    _lineHasA = false;
                    return;

                case TerrainShape.Poly:
                    // With three or more points, a second click within 0.5 s copies the polygon
                    // and discards the points.
                    if (_polyPoints.Count >= 3 && Time.time - _polyLastClick < 0.5f)
                    {
                        HandleCopyStamp(p, point);
                        _polyPoints.Clear();
                        return;
                    }
                    // Adds the point unless it lies within 0.5 m of the last one.
                    if (_polyPoints.Count == 0 || (_polyPoints[_polyPoints.Count - 1] - point).sqrMagnitude > 0.25f)
                    {
                        _polyPoints.Add(point);
                        TerrainForgePlugin.Message(Loc.F("msg.poly.point", _polyPoints.Count));
                    }
                    // Time is stamped even for a skipped duplicate, so a double click on one spot
                    // closes the polygon.
                    _polyLastClick = Time.time;
                    return;

                default:
                    // Circle and square copy at once with the current radius.
                    HandleCopyStamp(p, point);
                    return;
            }
        }

        /// <summary>
        /// Two-phase paste. Outside the preview it checks the clipboard and the tool, then opens
        /// the preview. Inside the preview it commits at the preview center with the chosen
        /// rotation and scale, then closes the preview either way.
        /// </summary>
        private void HandlePasteStamp(TerrainForgePlugin p, Vector3 center, bool canEdit, string why)
        {
            var player = Player.m_localPlayer;
            if (player == null) return;
            var weapon = GetHeldItem(player);
            bool stampToolReady = IsStampToolEquipped(p, weapon);

            // Commit phase. Any press here ends the preview, even when the paste is refused.
            if (_pastePreview)
            {
                if (canEdit && stampToolReady)
                {
                    if (TerrainEngine.PasteStamp(_stampPreviewCenter, out var reason, _stampRotation, _stampScale))
                    {
                        Flash(Loc.T("flash.stamp.pasted"));
                        TerrainForgePlugin.Message(reason);
                        TerrainFx.Play(_stampPreviewCenter, true);
                    }
                    else Flash(reason);
                }
                else Flash(stampToolReady ? why : Loc.T("flash.stamp.noTool"));
                // The preview closes after success, failure or refusal alike.
                _pastePreview = false;
                _preview.Update(new PreviewState { ShowStamp = false });
                return;
            }

            var cb = TerrainEngine.GetStamp();
            // An empty clipboard is reported before the tool check.
            if (cb == null || cb.Tiles.Count == 0) { Flash(Loc.T("flash.stamp.empty")); return; }
            if (!stampToolReady) { Flash(Loc.T("flash.stamp.noTool")); return; }

            // Rotation and scale restart at neutral for each new preview.
            _pastePreview = true;
            _stampPreviewCenter = center;
            _stampRotation = 0f;
            _stampScale = 1f;
            _preview.Update(new PreviewState
            {
                ShowStamp = true,
                Stamp = cb,
                StampTarget = center,
                StampRotation = 0f,
                StampScale = 1f,
                Radius = EffectiveRadius(p),
                Color = BrushColor(p).WithAlpha(0.95f),
                Blocked = !canEdit,
                WaterLevel = TerrainEngine.WaterLevel(),
            });
            Flash(Loc.T("flash.stamp.preview"));
        }

        private void HandleCycleStamp(TerrainForgePlugin p, int delta)
        {
            // The clipboard cycles by one entry either way. When a stamp comes back, the flash
            // shows it with a 1-based position counted from the end of the list: with five
            // entries, the last shows 1/5 and the first shows 5/5.
            var newest = TerrainEngine.CycleClipboard(delta);
            if (newest != null)
            {
                var all = TerrainEngine.GetClipboard();
                int visibleIndex = all.Count - 1 - all.ToList().IndexOf(newest);
                Flash(Loc.F("flash.stamp.cycled", newest.Label + " [" + (visibleIndex + 1) + "/" + all.Count + "]"));
                // Refreshes an open paste preview at once, so the newly selected stamp is visible
                // before the next Update.
                if (_pastePreview)
                {
                    // keep the paste preview up to date with the newly selected stamp
                    _preview.Update(new PreviewState
                    {
                        ShowStamp = true,
                        Stamp = newest,
                        StampTarget = _stampPreviewCenter,
                        StampRotation = _stampRotation,
                        StampScale = _stampScale,
                        Radius = EffectiveRadius(p),
                        Color = BrushColor(p).WithAlpha(0.95f),
                        Blocked = false,
                        WaterLevel = TerrainEngine.WaterLevel(),
                    });
                }
            }
        }

        // Shapes by hand. Each shape marks its own points with the apply key and builds when its rule is complete.
        //   Line     : A then B       -> path.
        //   Rectangle: A, B corners   -> rectangle.
        //   Polygon  : several points -> a quick second click closes it.
        // Returns true when an edit really begins.
        private bool HandleShapeMark(TerrainForgePlugin p, Player player, Vector3 point)
        {
            // Returns true only when TerrainEngine.Apply accepted an edit. Marking a point returns
            // false.
            switch (p.Shape.Value)
            {
                case TerrainShape.Line:
                    if (!_lineHasA)
                    {
                        _lineA = point; _lineHasA = true;
                        TerrainForgePlugin.Message(Loc.T("msg.line.markA"));
                        return false;
                    }
                    Vector3 la = _lineA;
                    // A is cleared before the distance check, so a too-short line needs A marked
                    // again.
                    _lineHasA = false;
                    if ((point - la).sqrMagnitude < 1f) { TerrainForgePlugin.Message(Loc.T("msg.line.close")); return false; }
                    {
                        // The spec is built with B as center, so a height target taken from the
                        // aim comes from point B.
                        var spec = BaseSpec(p, player, point);
                        spec.HasLine = true;
                        spec.LineA = la;
                        spec.LineB = point;
                        // The edit is centered on the segment's midpoint.
                        Vector3 mid = (la + point) * 0.5f;
                        bool ok = TerrainEngine.Apply(mid, spec);
                        TerrainForgePlugin.Message(ok ? Loc.T("msg.line.done") + " (" + M(HorizDist(la, point)) + ")" : Loc.T("msg.line.fail"));
                        if (ok) TerrainFx.Play(mid, true);
                        return ok;
                    }

                case TerrainShape.Rect:
                    if (!_rectHasA)
                    {
                        _rectA = point; _rectHasA = true;
                        TerrainForgePlugin.Message(Loc.T("msg.rect.markA"));
                        return false;
                    }
                    Vector3 rca = _rectA;
                    _rectHasA = false;
                    // Width and depth are measured along world x and z. A at (0,0) and B at
                    // (5,0.5) gives a 0.5 m depth, which is rejected as too small.
                    float rw = Mathf.Abs(point.x - rca.x), rd = Mathf.Abs(point.z - rca.z);
                    // Either side under 1 m rejects the rectangle, and corner A has already been
                    // cleared.
                    if (rw < 1f || rd < 1f) { TerrainForgePlugin.Message(Loc.T("msg.rect.small")); return false; }
                    {
                        var spec = BaseSpec(p, player, point);
                        spec.HasRect = true;
                        spec.RectA = rca;
                        spec.RectB = point;
                        Vector3 mid = (rca + point) * 0.5f;
                        bool ok = TerrainEngine.Apply(mid, spec);
                        // Reports width, depth and area. With 4 m by 3 m it shows 12 m².
                        TerrainForgePlugin.Message(ok ? Loc.T("msg.rect.done") + string.Format(" ({0}×{1} m, {2} m²)", rw.ToString("0.#"), rd.ToString("0.#"), (rw * rd).ToString("0.#")) : Loc.T("msg.rect.fail"));
                        if (ok) TerrainFx.Play(mid, true);
                        return ok;
                    }

                case TerrainShape.Poly:
                    // Close the polygon with a quick second click (<0.5 s) once at least three points are marked.
                    if (_polyPoints.Count >= 3 && Time.time - _polyLastClick < 0.5f)
                    {
                        // The spec gets a copy of the marked points, because the list is cleared
                        // before Apply.
                        var spec = BaseSpec(p, player, point);
                        spec.HasPoly = true;
                        spec.PolyPoints = _polyPoints.ToArray();
                        // Length and area are taken before the marks are cleared.
                        Vector3 center = Vector3.zero;
                        // The edit center is the average of the vertices.
                        for (int i = 0; i < _polyPoints.Count; i++) center += _polyPoints[i];
                        center /= _polyPoints.Count;
                        int nPts = _polyPoints.Count;
                        // Perimeter includes the closing edge from the last point back to the
                        // first. Area uses only the marked points, without the cursor.
                        float nLen = ChainLength(_polyPoints, Vector3.zero, true);
                        float nArea = PolyArea(_polyPoints, Vector3.zero, false);
                        _polyPoints.Clear();
                        bool ok = TerrainEngine.Apply(center, spec);
                        TerrainForgePlugin.Message(ok
                            ? Loc.F("msg.poly.done", nPts) + string.Format(" ({0}, {1} m²)", M(nLen), nArea.ToString("0.#"))
                            : Loc.T("msg.poly.fail"));
                        if (ok) TerrainFx.Play(center, true);
                        return ok;
                    }
                    // New point (skipped if it repeats the last one).
                    if (_polyPoints.Count == 0 || (_polyPoints[_polyPoints.Count - 1] - point).sqrMagnitude > 0.25f)
                    {
                        _polyPoints.Add(point);
                        TerrainForgePlugin.Message(Loc.F("msg.poly.point", _polyPoints.Count));
                    }
                    // Time is stamped even for a skipped duplicate, so two quick clicks on the
                    // same spot close the polygon.
                    _polyLastClick = Time.time;
                    return false;
            }
            // Circle and square are not handled here, and Update does not route them to this
            // method.
            return false;
        }

        private void HandleRadius(TerrainForgePlugin p)
        {
            // Alt + wheel in fixed-angle ramp mode changes the angle; Ctrl + wheel changes the radius.
            // In free fly the wheel only acts with a modifier or in adjust mode.
            bool ramping = (Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt))
                           && p.DefaultOperation.Value == TerrainOperation.Ramp
                           && p.RampMode.Value == RampMode.FixedAngle;
            bool ctrl = Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl);
            // Aim-height modifier held: fine radius steps.
            bool fine = Held(p.AimHeightModifierKey.Value);
            bool freeFly = GameCamera.InFreeFly();
            // Outside free fly the wheel is always the brush's. In free fly only adjust mode or a
            // held Alt-ramp, fine or Ctrl modifier claims it, so plain wheel keeps its camera use.
            bool usingWheel = (!freeFly || _adjustMode) || ramping || fine || ctrl;
            // Published every frame so the free camera knows when the wheel belongs to the brush.
            FreeFlyWheelBusy = freeFly && usingWheel;
            float w = WheelDelta();
            if (usingWheel && Mathf.Abs(w) > 0.01f)
            {
                // Wheel priority: adjust mode first, then the fixed-angle ramp angle with Alt,
                // then fine 0.1 m steps with the modifier, then full radius steps with Ctrl.
                if (_adjustMode) AdjustRadius(p, Mathf.Sign(w) * p.RadiusStep.Value);
                else if (ramping) AdjustAngle(p, Mathf.Sign(w) * 2.5f);
                else if (fine) AdjustRadius(p, Mathf.Sign(w) * 0.1f);
                else if (ctrl) AdjustRadius(p, Mathf.Sign(w) * p.RadiusStep.Value);
            }
            // The radius keys act whatever the free-fly state, and use the same ramp, fine or
            // full-step choice as the wheel except for adjust mode.
            if (Pressed(p.RadiusUpKey.Value))
            {
                if (ramping) AdjustAngle(p, 2.5f);
                else if (fine) AdjustRadius(p, 0.1f);
                else AdjustRadius(p, p.RadiusStep.Value);
            }
            if (Pressed(p.RadiusDownKey.Value))
            {
                if (ramping) AdjustAngle(p, -2.5f);
                else if (fine) AdjustRadius(p, -0.1f);
                else AdjustRadius(p, -p.RadiusStep.Value);
            }
        }

        // Changes the ramp angle within its limits.
        private void AdjustAngle(TerrainForgePlugin p, float delta)
        {
            // The angle is kept within 5..60°. Each step is 2.5°, so from 58.5° one step up gives
            // 60°.
            float a = Mathf.Clamp(p.SlopeAngle.Value + delta, 5f, 60f);
            p.SlopeAngle.Value = a;
            Flash(Loc.F("flash.angle", a.ToString("0")));
        }

        private static void AdjustRadius(TerrainForgePlugin p, float delta)
        {
            float dmin = p.RadiusMin.Value;
            float dmax = Mathf.Max(dmin, p.RadiusMax.Value);   // still works if Min > Max
            // Clamped to the configured range. With Min 2 and Max 1 the range becomes 2..2, so the
            // radius stays at 2.
            p.Radius.Value = Mathf.Clamp(p.Radius.Value + delta, dmin, dmax);
        }

        private static void CycleOperation(TerrainForgePlugin p)
        {
            // CopyPaste sits last so the chord behaviour of the rest stays put.
            var ops = new[] { TerrainOperation.Flatten, TerrainOperation.Raise, TerrainOperation.Lower, TerrainOperation.Smooth, TerrainOperation.Paint, TerrainOperation.Restore, TerrainOperation.Ramp, TerrainOperation.Shore, TerrainOperation.CopyPaste };
            // An operation not in this list gives IndexOf -1, and (-1+1) % 9 = 0 selects Flatten.
            int i = System.Array.IndexOf(ops, p.DefaultOperation.Value);
            p.DefaultOperation.Value = ops[(i + 1) % ops.Length];
        }

        private static void CycleShape(TerrainForgePlugin p)
        {
            // Wraps after the fifth shape, so Poly cycles back to Circle.
            p.Shape.Value = (TerrainShape)(((int)p.Shape.Value + 1) % 5); // five shapes: Circle/Square/Line/Rect/Poly
        }

        // Configured radius clipped with the server cap (0 = no cap).
        private static float EffectiveRadius(TerrainForgePlugin p)
        {
            // A missing or near-zero server cap leaves the radius as configured. A cap of 6 with a
            // radius of 10 gives 6.
            float cap = p.RadiusCap != null ? p.RadiusCap.Value : 0f;
            return cap > 0.01f ? Mathf.Min(p.Radius.Value, cap) : p.Radius.Value;
        }

        // Maximum height change: 8 m unless the limit is unlocked in the settings,
        // then clipped by the server's delta cap (0 = no cap).
        internal static float EffectiveMaxUp(TerrainForgePlugin p)
        {
            // Without the unlock, 8 m is used regardless of the configured delta. With a server
            // cap of 4 the result is 4.
            float baseUp = p.UnlockDeltaLimit.Value ? p.MaxUpDelta.Value : 8f;
            float cap = p.DeltaCap != null ? p.DeltaCap.Value : 0f;
            return cap > 0.01f ? Mathf.Min(baseUp, cap) : baseUp;
        }

        /// <summary>
        /// Mirror of EffectiveMaxUp for the downward limit, with the same 8 m default and server
        /// cap.
        /// </summary>
        internal static float EffectiveMaxDown(TerrainForgePlugin p)
        {
            float baseDown = p.UnlockDeltaLimit.Value ? p.MaxDownDelta.Value : 8f;
            float cap = p.DeltaCap != null ? p.DeltaCap.Value : 0f;
            return cap > 0.01f ? Mathf.Min(baseDown, cap) : baseDown;
        }

        // false when wards are respected and the player has no access to a ward covering the brush area.
        private static bool WardAllows(TerrainForgePlugin p, Vector3 center, float radius, out string reason)
        {
            reason = null;
            // If ward respect is missing or off, the check passes without querying wards.
            if (p.RespectWards == null || !p.RespectWards.Value) return true;
            bool ok;
            // Checks access over the whole circle of the given radius around center.
            try { ok = PrivateArea.CheckAccess(center, radius, false, false); }
            catch { ok = true; }   // never blocks due to failure
            // Reason text is set only on refusal. The caller shows it as the block message.
            if (!ok) reason = Loc.T("srv.ward");
            return ok;
        }

        // false when the server does not allow editing the terrain.
        private static bool ServerAllows(TerrainForgePlugin p, out string reason)
        {
            reason = null;
            // A server-side edit ban is checked before the admin-only rule.
            if (p.AllowTerrainEdits != null && !p.AllowTerrainEdits.Value)
            {
                reason = Loc.T("srv.blocked");
                return false;
            }
            if (p.AdminOnlyEdits != null && p.AdminOnlyEdits.Value)
            {
                bool admin;
                // If the admin check throws, the player is treated as not admin, so admin-only
                // edits stay blocked.
                try { admin = ZNet.instance != null && ZNet.instance.LocalPlayerIsAdminOrHost(); }
                catch { admin = false; }
                if (!admin) { reason = Loc.T("srv.adminonly"); return false; }
            }
            return true;
        }

        private void DoUndo()
        {
            // Uses the permission results cached by this frame's Update. They are both true while
            // the tool is not equipped.
            if (!_serverAllowed || !_wardOk)
            {
                Flash(!_serverAllowed ? _serverWhy : _wardWhy);
                return;
            }
            // When the engine returns an operation name, the flash includes it and the remaining
            // undo count.
            if (TerrainEngine.Undo(out string opName)) Flash(string.IsNullOrEmpty(opName) ? Loc.F("flash.undo", TerrainEngine.UndoCount) : Loc.F("flash.undo.op", opName, TerrainEngine.UndoCount));
            else Flash(Loc.T("flash.nothing.undo"));
        }

        private void DoRedo()
        {
            if (!_serverAllowed || !_wardOk)
            {
                Flash(!_serverAllowed ? _serverWhy : _wardWhy);
                return;
            }
            if (TerrainEngine.Redo(out string opName)) Flash(string.IsNullOrEmpty(opName) ? Loc.F("flash.redo", TerrainEngine.RedoCount) : Loc.F("flash.redo.op", opName, TerrainEngine.RedoCount));
            else Flash(Loc.T("flash.nothing.redo"));
        }

        /// <summary>
        /// Messages replace each other. Only the latest shows, for 2.5 s.
        /// </summary>
        private void Flash(string msg) { _flashMsg = msg; _flashUntil = Time.time + 2.5f; }

        /// <summary>
        /// Diagnostics: finds the terrain under the aim point and logs its shader and
        /// the textures assigned to each texture property of the material.
        /// </summary>
        private static void DumpTerrainMaterial(Vector3 center)
        {
            var hits = new Collider[16];
            // Looks for colliders in a 3 m sphere raised 1.5 m above center, on all layers,
            // ignoring triggers, with at most 16 results.
            int n = Physics.OverlapSphereNonAlloc(center + Vector3.up * 1.5f, 3f, hits, ~0, QueryTriggerInteraction.Ignore);
            for (int i = 0; i < n; i++)
            {
                // Colliders that belong to no heightmap, or whose heightmap has no material, are
                // skipped.
                var hm = hits[i] != null ? hits[i].GetComponentInParent<Heightmap>() : null;
                if (hm == null || hm.m_material == null) continue;
                var mat = hm.m_material;
                string shader = mat.shader.name;
                string[] texNames = mat.GetTexturePropertyNames();
                var sb = new System.Text.StringBuilder();
                foreach (string t in texNames)
                {
                    Texture tex = mat.GetTexture(t);
                    sb.Append(t).Append('=').Append(tex != null ? tex.name : "null").Append("; ");
                }
                TerrainForgePlugin.Log?.LogInfo("TerrainForge material dump: shader=" + shader + " biome=" + hm.GetBiome(center, 0.02f).ToString()
                    + " tex=" + texNames.Length + " [" + sb + "]");
                TerrainForgePlugin.Message("Material dump -> log (" + texNames.Length + " tex)");
                // Only the first heightmap found is logged.
                return;
            }
            TerrainForgePlugin.Message(Loc.T("act.diagfail"));
        }

        private void ToggleEyedrop(Vector3 center)
        {
            var p = TerrainForgePlugin.Instance;
            if (p == null) return;

            // When fixed height is on, the eyedropper turns it off. Otherwise it picks the aim
            // height, kept within the same -10..150 m range as the Alt+wheel nudge.
            if (p.UseFixedHeight.Value) { p.UseFixedHeight.Value = false; Flash(Loc.T("flash.released")); }
            else
            {
                p.FixedHeight.Value = Mathf.Clamp(center.y, -10f, 150f);
                p.UseFixedHeight.Value = true;
                Flash(Loc.F("flash.picked", p.FixedHeight.Value.ToString("0.0")));
            }
        }

        private string TargetText(TerrainForgePlugin p, Player player, Vector3 center)
        {
            switch (p.DefaultOperation.Value)
            {
                case TerrainOperation.Flatten:
                    if (p.UseFixedHeight.Value) return Loc.T("hud.fixed") + " " + p.FixedHeight.Value.ToString("0.0") + " m";
                    // Same choice as BaseSpec: the player's ground while the modifier is held,
                    // else the aimed height.
                    float level = Held(p.AimHeightModifierKey.Value) ? GroundHeight(player.transform.position) : center.y;
                    return Loc.T("hud.target") + " " + level.ToString("0.0") + " m";
                case TerrainOperation.Raise: return "+" + p.RaiseDelta.Value.ToString("0.#") + " " + Loc.T("hud.perapp");
                case TerrainOperation.Lower: return "-" + p.RaiseDelta.Value.ToString("0.#") + " " + Loc.T("hud.perapp");
                case TerrainOperation.Smooth:
                    switch (p.SmoothMode.Value)
                    {
                        case SmoothMode.Bumps: return Loc.T("hud.bumps");
                        case SmoothMode.Dips: return Loc.T("hud.dips");
                        default: return Loc.T("hud.avg");
                    }
                case TerrainOperation.Shore: return Loc.T("hud.shore") + " " + (TerrainEngine.WaterLevel() + p.ShoreOffset.Value).ToString("0.0") + " m";
                case TerrainOperation.Paint:
                    if (p.Paint.Value == TerrainPaint.DeepSnow) return Held(p.AimHeightModifierKey.Value) ? Loc.T("hud.snow.clear") : Loc.T("hud.snow.put");
                    return p.Paint.Value.ToString() + " " + (p.PaintStrength.Value * 100f).ToString("0") + "%";
                case TerrainOperation.CopyPaste: return Loc.T("hud.stampReady");
                case TerrainOperation.Restore: return Loc.T("hud.original");
                case TerrainOperation.Ramp:
                    if (p.RampMode.Value == RampMode.Path)
                    {
                        // Idle text until the first path point. After that it shows the chain
                        // length including the leg from the last point to the cursor.
                        if (_rampPath.Count <= 0) return Loc.T("hud.path.idle");
                        return string.Format("{0} {1}", Loc.T("hud.path"), M(ChainLength(_rampPath, center, false)));
                    }
                    if (p.RampMode.Value == RampMode.FixedAngle)
                    {
                        if (!_rampHasA) return Loc.F("hud.ramp.fixed.idle", p.SlopeAngle.Value);
                        return Loc.F("hud.ramp.fixed.mark", p.SlopeAngle.Value) + " (" + M(HorizDist(_rampA, center)) + ")";
                    }
                    if (_rampHasA)
                    { // A marked: length and angle of the climb to the cursor.
                        // The rise uses the ground height under A, while the cursor side uses the
                        // aimed height.
                        float len = HorizDist(_rampA, center), dh = center.y - GroundHeight(_rampA);
                        return string.Format("A {0:0.0} → B {1:0.0} m ({2}, {3})", GroundHeight(_rampA), center.y, M(len), Deg(PathAngle(len, dh)));
                    }
                    return Loc.T("hud.markAB");
            }
            return "";
        }

        // Terrain slope in degrees, from ground heights 1 m to each side.
        public static float SlopeDeg(Vector3 c)
        {
            // Central differences over 2 m on each axis. A 2 m height change along x with none
            // along z gives atan(1) = 45°.
            float ox = GroundHeight(c + new Vector3(1f, 0f, 0f)) - GroundHeight(c - new Vector3(1f, 0f, 0f));
            float oz = GroundHeight(c + new Vector3(0f, 0f, 1f)) - GroundHeight(c - new Vector3(0f, 0f, 1f));
            return Mathf.Atan(Mathf.Sqrt(ox * ox + oz * oz) / 2f) * Mathf.Rad2Deg;
        }

        // Horizontal meters between two points (the height does not count).
        private static float HorizDist(Vector3 a, Vector3 b)
        {
            // Ignores y, so ramp and shape lengths are map distances.
            float dx = b.x - a.x, dz = b.z - a.z;
            return Mathf.Sqrt(dx * dx + dz * dz);
        }

        /// <summary>
        /// Formats a length with at most one decimal, so 12.0 shows as "12 m".
        /// </summary>
        private static string M(float v) { return v.ToString("0.#") + " m"; }          // Length

        /// <summary>
        /// Adds a plus sign for climbs, so 2.5 shows as "+2.5 m" and -1 as "-1.0 m".
        /// </summary>
        private static string Rise(float dh) { return (dh >= 0 ? "+" : "") + dh.ToString("0.0") + " m"; }

        private static string Deg(float ang) { return ang.ToString("0") + "°"; }

        // Angle of the climb or descent over a horizontal distance.
        private static float PathAngle(float dist, float dh) { return Mathf.Atan2(Mathf.Abs(dh), Mathf.Max(dist, 0.001f)) * Mathf.Rad2Deg; }

        // Length of the polyline: consecutive points plus either the closing segment
        // (last to first) or the segment from the last point to `end`.
        private static float ChainLength(List<Vector3> pts, Vector3 end, bool closed)
        {
            // An empty list gives 0. One point gives just the closing or trailing leg.
            if (pts.Count == 0) return 0f;
            float len = 0f;
            for (int i = 1; i < pts.Count; i++) len += HorizDist(pts[i - 1], pts[i]);
            // Three points (0,0), (3,0), (3,4) closed give 3 + 4 + 5 = 12 m. Open with end (3,8)
            // they give 3 + 4 + 4 = 11 m.
            len += closed ? HorizDist(pts[pts.Count - 1], pts[0]) : HorizDist(pts[pts.Count - 1], end);
            return len;
        }

        // Area of the polygon with the shoelace formula (m²). `extra` is the cursor when the polygon is being drawn.
        private static float PolyArea(List<Vector3> pts, Vector3 extra, bool useExtra)
        {
            int n = pts.Count + (useExtra ? 1 : 0);
            // Fewer than three vertices enclose no area.
            if (n < 3) return 0f;
            double s = 0;
            for (int i = 0; i < n; i++)
            {
                Vector3 a = PtAt(pts, extra, useExtra, i), b = PtAt(pts, extra, useExtra, (i + 1) % n);
                // Shoelace term on x and z, summed in double. The square (0,0),(4,0),(4,4),(0,4)
                // sums to 32, so the area is 16 m².
                s += (double)a.x * b.z - (double)b.x * a.z;
            }
            return (float)(System.Math.Abs(s) * 0.5);
        }

        private static Vector3 PtAt(List<Vector3> pts, Vector3 extra, bool useExtra, int i)
        {
            // The extra point stands at index pts.Count, one past the last stored point.
            return (useExtra && i == pts.Count) ? extra : pts[i];
        }

        private static void CyclePaint(TerrainForgePlugin p)
        {
            // Cycles through six paint values and wraps back to the first.
            p.Paint.Value = (TerrainPaint)(((int)p.Paint.Value + 1) % 6);
        }

        private static float GroundHeight(Vector3 pos)
        {
            // Without a zone system, the point's own y is returned unchanged.
            return ZoneSystem.instance != null ? ZoneSystem.instance.GetGroundHeight(pos) : pos.y;
        }

        // Item in the right hand, else the left hand, else the current weapon.
        internal static ItemDrop.ItemData GetHeldItem(Player player)
        {
            if (player == null) return null;
            try
            {
                // Exceptions from the hand accessors are swallowed so the current-weapon fallback
                // still runs.
                var right = player.RightItem;
                if (right != null) return right;
                var left = player.LeftItem;
                if (left != null) return left;
            }
            catch { }
            try { return player.GetCurrentWeapon(); }
            catch { return null; }
        }

        // Aim point within reach:
        // 1) a collider hit along the view ray (players ignored);
        // 2) terrain (Heightmap) is taken as is; other objects only when close to the ground,
        //    snapped to the ground height;
        // 3) otherwise the ground is searched by marching along the ray.
        private static bool TryGetAim(out Vector3 point)
        {
            // The point is default on every failure path.
            point = default;
            if (!TryGetRay(out Ray ray)) return false;

            // The ray hits all layers, ignores triggers and stops at AimDistance. A hit on a
            // player is not skipped past: the code falls through to ray-marching the ground.
            if (Physics.Raycast(ray, out RaycastHit hit, AimDistance, ~0, QueryTriggerInteraction.Ignore)
                && hit.collider != null
                && hit.collider.GetComponentInParent<Player>() == null)
            {
                // A hit on terrain is used as is, including its exact height.
                if (hit.collider.GetComponentInParent<Heightmap>() != null)
                {
                    point = hit.point;
                    return true;
                }

                // A hit on any other object within 3 m of the ground is snapped down to the ground
                // height. A taller hit falls through to the march.
                float groundH = GroundHeight(hit.point);
                if (Mathf.Abs(hit.point.y - groundH) < 3f)
                {
                    point = new Vector3(hit.point.x, groundH, hit.point.z);
                    return true;
                }
            }

            // Reached when nothing is hit, a player is hit, or the hit is too far above ground.
            return RaymarchGround(ray, out point);
        }

        // Aim ray through the screen center of the main camera, or the game camera's forward.
        private static bool TryGetRay(out Ray ray)
        {
            // The main camera's screen center is preferred. The game camera's forward is the
            // fallback.
            var cam = Camera.main;
            if (cam != null)
            {
                ray = cam.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
                return true;
            }
            if (GameCamera.instance != null)
            {
                var t = GameCamera.instance.transform;
                ray = new Ray(t.position, t.forward);
                return true;
            }
            ray = default;
            return false;
        }

        // Searches the ground along the ray up to twice the reach: steps until the ray
        // goes below the ground, then bisects between the previous step and the current one.
        private static bool RaymarchGround(Ray ray, out Vector3 point)
        {
            point = default;
            // The step is 5% of the reach with a 0.75 m floor. At 40 m that is 2 m steps up to 80
            // m; at 120 m in free fly it is 6 m steps up to 240 m.
            float step = Mathf.Max(0.75f, AimDistance * 0.05f);
            float limit = AimDistance * 2f;                     // the camera can fly way up

            // The march starts one step out, so the camera position itself is not sampled.
            float prevT = step;                                 // the first step is skipped
            for (float t = prevT; t <= limit; t += step)
            {
                Vector3 p = ray.origin + ray.direction * t;
                // Points still above ground are passed over. The first point at or below ground
                // ends the march.
                if (p.y > GroundHeight(p)) continue;

                // Eight halvings shrink the bracket to step/256, about 8 mm for a 2 m step.
                float lo = t - step, hi = t;                    // bisect: lo above ground, hi below
                for (int i = 0; i < 8; i++)
                {
                    float mid = (lo + hi) * 0.5f;
                    Vector3 q = ray.origin + ray.direction * mid;
                    if (q.y <= GroundHeight(q)) hi = mid;
                    else lo = mid;
                }
                Vector3 r = ray.origin + ray.direction * hi;
                // Only x and z come from the ray. The height is resampled from the ground at that
                // spot.
                point = new Vector3(r.x, GroundHeight(r), r.z);
                return true;
            }
            // No ground within twice the reach, as when looking at the sky.
            return false;
        }

        internal static bool IsToolEquipped(TerrainForgePlugin p, ItemDrop.ItemData weapon)
        {
            if (p == null) return false;
            switch (p.RequiredTool.Value)
            {
                case ToolRequirement.Pickaxe: return IsPickaxe(weapon);
                case ToolRequirement.TerrainForgeTool:
                    if (!TerrainTool.Registered) return false;
                    return TerrainTool.IsEquipped(Player.m_localPlayer, weapon);
                // Any other requirement setting needs no tool, so the brush counts as equipped.
                default: return true;
            }
        }

        internal static bool IsStampToolEquipped(TerrainForgePlugin p, ItemDrop.ItemData weapon)
        {
            ToolRequirement req;
            switch (p.StampToolMode.Value)
            {
                case StampToolMode.Any: return true;
                case StampToolMode.Pickaxe: req = ToolRequirement.Pickaxe; break;
                case StampToolMode.TerrainForgeTool: req = ToolRequirement.TerrainForgeTool; break;
                case StampToolMode.MainTool:
                // MainTool, and any unknown mode, falls back to the brush's own tool requirement.
                default: req = p.RequiredTool.Value; break;
            }
            switch (req)
            {
                case ToolRequirement.Pickaxe: return IsPickaxe(weapon);
                case ToolRequirement.TerrainForgeTool:
                    if (!TerrainTool.Registered) return false;
                    return TerrainTool.IsEquipped(Player.m_localPlayer, weapon);
                // Same mapping as IsToolEquipped: Pickaxe checks the item, the mod tool needs
                // registration, anything else passes.
                default: return true;
            }
        }

        private static bool IsPickaxe(ItemDrop.ItemData item)
        {
            if (item == null || item.m_shared == null) return false;
            // If reading the skill type works, its result decides. The damage check runs only when
            // that read throws.
            try { return item.m_shared.m_skillType == Skills.SkillType.Pickaxes; } catch { }
            try { return item.GetDamage().m_pickaxe > 0f; } catch { return false; }
        }

        internal static bool Held(KeyboardShortcut shortcut)
        {
            var main = shortcut.MainKey;
            if (main == KeyCode.None) return false;

            // Mouse buttons are read through the mouse API and everything else through GetKey, so
            // a mouse button can serve as the apply key.
            bool down = main == KeyCode.Mouse0 ? Input.GetMouseButton(0)
                       : main == KeyCode.Mouse1 ? Input.GetMouseButton(1)
                       : main == KeyCode.Mouse2 ? Input.GetMouseButton(2)
                       : Input.GetKey(main);
            if (!down) return false;

            // Every listed modifier must be held. Extra keys held beyond them do not cancel the
            // chord.
            var mods = shortcut.Modifiers;
            if (mods != null)
                foreach (var m in mods)
                    if (!Input.GetKey(m)) return false;

            return true;
        }

        internal static bool Pressed(KeyboardShortcut shortcut)
        {
            var main = shortcut.MainKey;
            if (main == KeyCode.None) return false;

            // Same as Held but true only on the frame the main key goes down. The modifiers only
            // need to be held.
            bool pressed = main == KeyCode.Mouse0 ? Input.GetMouseButtonDown(0)
                          : main == KeyCode.Mouse1 ? Input.GetMouseButtonDown(1)
                          : main == KeyCode.Mouse2 ? Input.GetMouseButtonDown(2)
                          : Input.GetKeyDown(main);
            if (!pressed) return false;

            var mods = shortcut.Modifiers;
            if (mods != null)
                foreach (var m in mods)
                    if (!Input.GetKey(m)) return false;

            return true;
        }

        internal static Color BrushColor(TerrainForgePlugin p)
        {
            // Uses the same snow-clear test as BaseSpec, so the brush colour switches to the
            // clear-snow colour exactly when a stroke would clear snow.
            bool snow = ((p.DefaultOperation.Value == TerrainOperation.Snow)
                         || (p.DefaultOperation.Value == TerrainOperation.Paint && p.Paint.Value == TerrainPaint.DeepSnow))
                        && Held(p.AimHeightModifierKey.Value);
            return OpColor(p.DefaultOperation.Value, p.Paint.Value, snow);
        }

        internal static Color OpColor(TerrainOperation op, TerrainPaint paint, bool snowClear)
        {
            switch (op)
            {
                case TerrainOperation.Raise: return new Color(0.50f, 0.82f, 1.00f);
                case TerrainOperation.Lower: return new Color(1.00f, 0.60f, 0.30f);
                case TerrainOperation.Smooth: return new Color(0.40f, 0.92f, 0.92f);
                case TerrainOperation.Restore: return new Color(0.90f, 0.45f, 0.95f);
                case TerrainOperation.Ramp: return new Color(0.98f, 0.78f, 0.40f);
                case TerrainOperation.Shore: return new Color(0.93f, 0.87f, 0.66f);
                case TerrainOperation.Snow: return snowClear ? new Color(0.55f, 0.55f, 0.60f) : new Color(0.90f, 0.95f, 1.00f);
                case TerrainOperation.Paint: return PaintColor(paint);
                // Flatten and any operation not listed share the green default.
                default: return new Color(0.45f, 0.92f, 0.50f); // Flatten
            }
        }

        /// <summary>
        /// Paint brushes take their colour from the selected paint, so each paint is told apart in
        /// the preview.
        /// </summary>
        private static Color PaintColor(TerrainPaint paint)
        {
            switch (paint)
            {
                case TerrainPaint.Cultivated: return new Color(0.50f, 0.85f, 0.30f);
                case TerrainPaint.Paved: return new Color(0.40f, 0.50f, 0.95f);
                case TerrainPaint.ClearVegetation: return new Color(0.95f, 0.90f, 0.30f);
                case TerrainPaint.DeepSnow: return new Color(0.90f, 0.95f, 1.00f);
                case TerrainPaint.Reset: return new Color(0.80f, 0.35f, 0.85f);
                default: return new Color(0.62f, 0.42f, 0.22f); // Default Dirt
            }
        }

        // ------------------------------------------------------------------
        // HUD on screen: a compact panel in the lower right corner (shadow, accent bar,
        // icon and text) plus a badge next to the aim point.
        // ------------------------------------------------------------------

        private void OnGUI()
        {
            var p = TerrainForgePlugin.Instance;
            // The keybind menu hides the whole HUD, matching Update going idle while it is open.
            if (p == null || !p.Enabled.Value || TerrainKeybinds.MenuOpen) return;

            var player = Player.m_localPlayer;
            if (player == null) return;

            bool freeFly = GameCamera.InFreeFly();
            bool toolEquipped = IsToolEquipped(p, GetHeldItem(player));
            // Called on every OnGUI pass, before any drawing, so the texture and styles exist for
            // both the banner and the panel.
            EnsureHudStyle();

            // The brush panel belongs to the tool. Without the tool,
            // free fly only shows the banner.
            if (!toolEquipped)
            {
                if (freeFly) DrawFreeCamBanner();
                return;
            }

            if (freeFly) DrawFreeCamBanner();
            DrawBrushHud(p, player);
            DrawAimBadge(p);
        }

        private void DrawBrushHud(TerrainForgePlugin p, Player player)
        {
            // Panel width is at most 370 px and never wider than the screen minus 36 px. It sits
            // 18 px from the right and bottom edges.
            float w = Mathf.Min(370f, Screen.width - 36f);
            float x = Screen.width - w - 18f;
            float bottom = Screen.height - 18f;
            var clip = TerrainEngine.GetClipboard();
            bool clipReady = clip.Count > 0;
            bool extraRow = p.DefaultOperation.Value == TerrainOperation.Ramp || p.DefaultOperation.Value == TerrainOperation.Paint || p.DefaultOperation.Value == TerrainOperation.CopyPaste;
            // The status row appears when there is a block, a live flash, adjust mode, a paste
            // preview, a clipboard entry, or a pending mark for the current operation and shape.
            bool statusRow = _adjustMode || !_serverAllowed || !_wardOk
                || (!string.IsNullOrEmpty(_flashMsg) && Time.time < _flashUntil)
                || _pastePreview || clipReady
                || (p.DefaultOperation.Value == TerrainOperation.Ramp
                    ? (p.RampMode.Value == RampMode.Path ? _rampPath.Count > 0 : _rampHasA)
                    : ((p.Shape.Value == TerrainShape.Line && _lineHasA) || (p.Shape.Value == TerrainShape.Rect && _rectHasA) || (p.Shape.Value == TerrainShape.Poly && _polyPoints.Count > 0)));
            // Height grows with the optional rows: 126 base, +22 for the mode row, +24 for status.
            // With both it is 172 px.
            float h = 126f + (extraRow ? 22f : 0f) + (statusRow ? 24f : 0f);
            Rect panel = new Rect(x, bottom - h, w, h);
            DrawHudSurface(panel, BrushColor(p));

            var op = p.DefaultOperation.Value;
            GUI.color = Color.white;
            GUI.DrawTexture(new Rect(x + 15f, panel.y + 15f, 42f, 42f), TerrainUiIcons.Op(op), ScaleMode.ScaleToFit, true);
            _hudTitle.normal.textColor = _applying ? TerrainTheme.GoldBright : TerrainTheme.TextWhite;
            GUI.Label(new Rect(x + 66f, panel.y + 15f, w - 156f, 25f), Loc.OpName(op).ToUpperInvariant(), _hudTitle);
            _hudSmall.normal.textColor = TerrainTheme.TextDim;
            GUI.Label(new Rect(x + 66f, panel.y + 39f, w - 82f, 18f), _applying ? Loc.T("flash.applying") : "TERRAINFORGE", _hudSmall);
            float rv = EffectiveRadius(p);
            // Adds the capped note when the server cap has cut the configured radius by more than
            // 1 mm.
            string rad = rv.ToString("0.#") + " m" + (rv < p.Radius.Value - 0.001f ? "  ·  " + Loc.T("hud.capped") : "");
            _hudRight.normal.textColor = TerrainTheme.GoldBright;
            GUI.Label(new Rect(x + w - 112f, panel.y + 18f, 96f, 24f), rad, _hudRight);

            // Thin divider line, drawn with the tinted white texture at 18% alpha.
            GUI.color = new Color(1f, 1f, 1f, 0.18f);
            GUI.DrawTexture(new Rect(x + 14f, panel.y + 64f, w - 28f, 1f), _hudBg);
            GUI.color = Color.white;

            _hud.normal.textColor = TerrainTheme.TextWhite;
            string left = Loc.T("set.shape") + "  " + ShapeLabel(p.Shape.Value);
            string right = Loc.T("hud.aimed") + "  " + _aimY.ToString("0.0") + " m";
            GUI.Label(new Rect(x + 16f, panel.y + 68f, w * 0.52f, 22f), left, _hud);
            _hudRight.normal.textColor = TerrainTheme.TextWhite;
            GUI.Label(new Rect(x + w * 0.52f, panel.y + 68f, w * 0.43f, 22f), right, _hudRight);

            // The undo/redo line moves down 22 px when the extra mode row is present.
            float y = panel.y + 95f;
            if (extraRow)
            {
                string mode = p.DefaultOperation.Value == TerrainOperation.Ramp ? Loc.T("set.rampmode") + "  " + p.RampMode.Value.ToString()
                    : p.DefaultOperation.Value == TerrainOperation.CopyPaste ? Loc.T("tab.stamps")
                    : Loc.T("set.paint") + "  " + p.Paint.Value.ToString();
                _hudSmall.normal.textColor = TerrainTheme.TextDim;
                GUI.Label(new Rect(x + 16f, panel.y + 92f, w - 32f, 19f), mode, _hudSmall);
                y += 22f;
            }
            string hist = Loc.T("hud.undo") + " " + TerrainEngine.UndoCount + "     " + Loc.T("hud.redo") + " " + TerrainEngine.RedoCount;
            // In free fly the distance from the camera to the aim point is appended.
            if (GameCamera.InFreeFly())
            {
                var freeCam = Camera.main;
                if (freeCam != null)
                {
                    float dist = Vector3.Distance(freeCam.transform.position, _aimPoint);
                    hist += "     ·     " + Loc.F("hud.freecam.dist", dist.ToString("0"));
                }
            }
            _hudSmall.normal.textColor = TerrainTheme.TextDim;
            GUI.Label(new Rect(x + 16f, y, w - 32f, 20f), hist, _hudSmall);

            if (statusRow)
            {
                string status = BuildHudContext(p, player, clipReady, clip.Count);
                // Red for any block, gold for adjust mode, clipboard or paste preview, dim
                // otherwise.
                Color statusCol = !_serverAllowed || !_wardOk ? TerrainTheme.Danger
                    : (_adjustMode || clipReady || _pastePreview) ? TerrainTheme.GoldBright : TerrainTheme.TextDim;
                _hudSmall.normal.textColor = statusCol;
                GUI.Label(new Rect(x + 16f, panel.y + h - 27f, w - 32f, 20f), status, _hudSmall);
            }

            // The styles are shared with other draw calls, so their text colours are put back to
            // the defaults.
            _hud.normal.textColor = Color.white;
            _hudTitle.normal.textColor = TerrainTheme.TextWhite;
            _hudSmall.normal.textColor = TerrainTheme.TextDim;
            _hudRight.normal.textColor = TerrainTheme.GoldBright;
        }

        private string BuildHudContext(TerrainForgePlugin p, Player player, bool hasStamp, int stampCount)
        {
            // The first match wins: blocks, then a live flash, then adjust mode, then the paste
            // hint, then the CopyPaste marking hints, then the clipboard count, then ramp and
            // shape hints.
            if (!_serverAllowed) return Loc.T("hud.blocked");
            if (!_wardOk) return Loc.T("hud.ward");
            if (!string.IsNullOrEmpty(_flashMsg) && Time.time < _flashUntil)
                return _flashMsg;
            if (_adjustMode) return Loc.T("hud.adjust");
            if (_pastePreview) return Loc.T("hud.stampPasteHint");

            if (p.DefaultOperation.Value == TerrainOperation.CopyPaste)
            {
                switch (p.Shape.Value)
                {
                    case TerrainShape.Rect:
                        return Loc.T(_rectHasA ? "hud.copy.rectB" : "hud.copy.rectA");
                    case TerrainShape.Line:
                        return Loc.T(_lineHasA ? "hud.copy.lineB" : "hud.copy.lineA");
                    case TerrainShape.Poly:
                        return Loc.F("hud.copy.poly", _polyPoints.Count);
                    default:
                        return Loc.T("hud.copy.circle");
                }
            }
            // Once anything is on the clipboard this line replaces the ramp and shape hints for
            // the other operations.
            if (hasStamp)
            {
                return Loc.T("hud.stampReady") + "  ·  " + stampCount;
            }
            if (p.DefaultOperation.Value == TerrainOperation.Ramp)
            {
                if (p.RampMode.Value == RampMode.Path)
                    return Loc.F("hud.path.mark", _rampPath.Count);
                return Loc.T("hud.rampA");
            }
            switch (p.Shape.Value)
            {
                case TerrainShape.Line:
                    return Loc.T("hud.line.mark");
                case TerrainShape.Rect:
                    return Loc.T("hud.rect.mark");
                case TerrainShape.Poly:
                    return Loc.F("hud.poly.mark", _polyPoints.Count);
                default:
                    return Loc.T("hud.freecamHint");
            }
        }

        private static string ShapeLabel(TerrainShape shape)
        {
            switch (shape)
            {
                case TerrainShape.Circle: return Loc.T("shape.circle");
                case TerrainShape.Square: return Loc.T("shape.square");
                case TerrainShape.Line: return Loc.T("shape.line");
                case TerrainShape.Rect: return Loc.T("shape.rect");
                case TerrainShape.Poly: return Loc.T("shape.poly");
                // A shape without a localized label shows its enum name.
                default: return shape.ToString();
            }
        }

        private void DrawAimBadge(TerrainForgePlugin p)
        {
            var cam = Camera.main;
            // Nothing is drawn until an aim point has been cached.
            if (cam == null || _aimPoint == Vector3.zero) return;

            Vector3 sp = cam.WorldToScreenPoint(_aimPoint);
            // A point behind the camera has negative depth and would project onto a mirrored
            // screen position.
            if (sp.z <= 0f) return;
            float bw = 142f, bh = 34f;
            float bx = Mathf.Clamp(sp.x + 22f, 8f, Screen.width - bw - 8f);
            // Screen y counts up from the bottom while GUI y counts down, hence Screen.height -
            // sp.y. The badge is clamped to stay on screen.
            float by = Mathf.Clamp(Screen.height - sp.y - bh - 14f, 8f, Screen.height - bh - 14f);
            Rect badge = new Rect(bx, by, bw, bh);

            GUI.color = Color.white;
            GUI.DrawTexture(badge, _hudBg);
            GUI.color = BrushColor(p);
            GUI.DrawTexture(new Rect(bx + 5f, by + 3f, 28f, 28f), TerrainUiIcons.Op(p.DefaultOperation.Value), ScaleMode.ScaleToFit, true);
            GUI.color = Color.white;
            _hud.normal.textColor = TerrainTheme.TextWhite;
            GUI.Label(new Rect(bx + 38f, by, bw - 44f, bh), Loc.OpName(p.DefaultOperation.Value), _hud);
            _hud.normal.textColor = Color.white;
        }

        private void DrawHudSurface(Rect rect, Color accent)
        {
            GUI.color = new Color(0f, 0f, 0f, 0.68f);
            // The drop shadow is offset 3 px right and 4 px down, under the panel.
            GUI.DrawTexture(new Rect(rect.x + 3f, rect.y + 4f, rect.width, rect.height), _hudBg);
            GUI.color = new Color(TerrainTheme.PanelDark.r, TerrainTheme.PanelDark.g, TerrainTheme.PanelDark.b, 0.96f);
            GUI.DrawTexture(rect, _hudBg);
            GUI.color = accent;
            GUI.DrawTexture(new Rect(rect.x, rect.y, 3f, rect.height), _hudBg);
            GUI.color = Color.white;
        }

        private string BuildInfoLine()
        {
            // Returns the coordinates text that UpdatePersistentHud builds.
            return _posTxt;   // Player X / Z / height
        }

        private void UpdatePersistentHud(Player player, TerrainForgePlugin p)
        {
            var pp = player.transform.position;
            // Coordinates are shown in the order x, z, then height y.
            _posTxt = string.Format("{0} {1:0}, {2:0}, {3:0}", Loc.T("hud.coords"), pp.x, pp.z, pp.y);
        }

        internal static float WheelDelta()
        {
            float d = Input.mouseScrollDelta.y;
            // If Unity's scroll delta is near zero, the game's input reading is used instead.
            if (Mathf.Abs(d) < 0.01f) d = ZInput.GetMouseScrollWheel(); // Valheim input as a fallback
            return d;
        }

        internal static bool FreeCameraActive => GameCamera.InFreeFly();

        // Turns the game's free-fly camera on or off; when it turns on, its smoothing is set low
        // so the camera responds quickly.
        private void ToggleFreeCamera()
        {
            GameCamera gameCam = GameCamera.instance;
            if (gameCam == null) return;
            // Smoothing is set only right after the toggle turns free fly on.
            gameCam.ToggleFreeFly();
            if (GameCamera.InFreeFly()) gameCam.SetFreeFlySmoothness(0.1f);
            Flash(GameCamera.InFreeFly() ? Loc.T("flash.freecam.on") : Loc.T("flash.freecam.off"));
        }

        // Font and styles of the HUD, using the game's Averia font when it is loaded.
        private void EnsureHudStyle()
        {
            Font font = GameFont();

            // The texture is made once and hidden from the scene and from saving. OnDestroy frees
            // it.
            if (_hudBg == null)
            {
                _hudBg = new Texture2D(1, 1);
                _hudBg.SetPixel(0, 0, Color.white);
                _hudBg.Apply();
                _hudBg.hideFlags = HideFlags.HideAndDontSave;
            }

            // GUI.skin can only be read during OnGUI, so the styles are built here from OnGUI. A
            // null font leaves the skin's default font in use.
            _hud = new GUIStyle(GUI.skin.label) { fontSize = 13, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleLeft, font = font };
            _hud.normal.textColor = TerrainTheme.TextWhite;
            _hudTitle = new GUIStyle(_hud) { fontSize = 17, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleLeft };
            _hudSmall = new GUIStyle(_hud) { fontSize = 11, fontStyle = FontStyle.Normal, alignment = TextAnchor.MiddleLeft };
            _hudRight = new GUIStyle(_hud) { fontSize = 15, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleRight };
            _banner = new GUIStyle(GUI.skin.label) { fontSize = 16, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleCenter, wordWrap = true, font = font };
            _banner.normal.textColor = TerrainTheme.TextGold;
        }

        // Banner at the top of the screen while free fly is on.
        private void DrawFreeCamBanner()
        {
            // Styles come from EnsureHudStyle, so nothing is drawn before it has run.
            if (_banner == null || _hudBg == null) return;
            string msg = Loc.T("hud.freecam.banner");
            float w = Mathf.Min(Screen.width - 40f, 780f);
            Vector2 size = _banner.CalcSize(new GUIContent(msg));
            // The banner grows with the wrapped text height, with 38 px as the minimum.
            float h = Mathf.Max(38f, size.y + 18f);
            Rect rect = new Rect((Screen.width - w) * 0.5f, 16f, w, h);
            Color prev = GUI.color;
            GUI.color = new Color(0f, 0f, 0f, 0.62f);
            GUI.DrawTexture(rect, _hudBg);
            GUI.color = prev;
            GUI.Label(rect, msg, _banner);
        }

        internal static Font GameFont()
        {
            // The game's Averia font, if loaded; null otherwise.
            Font[] all = Resources.FindObjectsOfTypeAll<Font>();
            // Picks the first loaded font whose name contains "averia" in any letter case.
            if (all != null)
                for (int i = 0; i < all.Length; i++)
                {
                    Font f = all[i];
                    if (f != null && f.name != null && f.name.ToLowerInvariant().Contains("averia")) return f;
                }
            return null;
        }
    }
}
