/*
 * Draws an in-game IMGUI settings window for the terrain tool and lets the player rebind its
 * keyboard shortcuts. Update watches the menu shortcut and, while a rebind is pending, scans every
 * key code to record the next press. OnGUI draws a draggable, resizable window whose six tabs read
 * and write the plugin's BepInEx config entries directly and queue world actions through
 * TerrainBrush and TerrainEngine. The rebindable list is built from the plugin's config and
 * rebuilt when the language changes, because its labels are localized when it is built. Opening
 * saves the cursor state and frees the cursor; closing saves the config and restores that state,
 * and styles and one-pixel textures are created once on the first GUI pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace TerrainForge;

internal sealed class TerrainKeybinds : MonoBehaviour
{
    private const int WindowId = 9911735;

    /// <summary>
    /// Rebindable shortcuts in display order; _capturing holds an index into this list, and
    /// BuildEntries replaces its whole contents.
    /// </summary>
    private readonly List<Entry> _entries = new List<Entry>();
    /// <summary>
    /// Instance-side open flag; MenuOpen mirrors it for other code, and both change only inside
    /// Toggle.
    /// </summary>
    private bool _open;
    /// <summary>
    /// Tab numbers: 0 tool, 1 keys, 2 advanced, 3 settings, 4 help, 5 stamps; DrawTabRow puts 0-2
    /// on the first row and 3-5 on the second.
    /// </summary>
    private int _tab;
    /// <summary>
    /// -1 when no rebind is pending; otherwise the _entries index whose next key press or click
    /// PollCapture records.
    /// </summary>
    private int _capturing = -1;
    /// <summary>
    /// Starting rectangle only; Toggle recentres and resizes it every time the menu opens.
    /// </summary>
    private Rect _window = new Rect(40f, 60f, 900f, 720f);
    private Vector2 _mainScroll;
    /// <summary>
    /// Cursor visibility and lock mode captured when the menu opens and put back when it closes.
    /// </summary>
    private bool _cursorWasVisible;
    private CursorLockMode _cursorLock;
    /// <summary>
    /// Edit buffer for the exact undo-depth field, so partial or out-of-range typing stays visible;
    /// Toggle reseeds it from config on open.
    /// </summary>
    private string _undoDepthText;
    /// <summary>
    /// Language the entry labels were built in; Toggle compares it with the current language to
    /// decide on a rebuild.
    /// </summary>
    private ModLanguage _langBuilt;
    /// <summary>
    /// Name buffers for the preset, snapshot, stamp and key-search fields; each is cleared after
    /// its action goes through.
    /// </summary>
    private string _presetName = "";
    private string _snapshotName = "";
    private string _stampName = "";
    private string _stampLoadName = "";
    private string _keySearch = "";
    /// <summary>
    /// Edit buffer for the fixed-height field, reseeded from config on open and reformatted by the
    /// Fix button.
    /// </summary>
    private string _fixedHeightText;
    /// <summary>
    /// True from a MouseDown on the resize grip until the next MouseUp the grip sees.
    /// </summary>
    private bool _resizing;

    /// <summary>
    /// Cached once because PollCapture walks the whole enum every frame while a rebind is pending.
    /// </summary>
    private static readonly KeyCode[] AllKeys = (KeyCode[])Enum.GetValues(typeof(KeyCode));

    private GUIStyle _gripStyle;

    /// <summary>
    /// All styles and textures stay null until EnsureSkin runs on the first GUI pass; _winStyle is
    /// the field it checks to know the skin is built.
    /// </summary>
    private GUIStyle _winStyle;
    private GUIStyle _headerStyle;
    private GUIStyle _titleStyle;
    private GUIStyle _hintStyle;
    private GUIStyle _rowStyle;
    private GUIStyle _btnStyle;
    private GUIStyle _closeStyle;
    private GUIStyle _capturingStyle;
    private GUIStyle _capturingBtnStyle;
    private GUIStyle _tabStyle;
    private GUIStyle _bodyStyle;
    private GUIStyle _topicStyle;
    private GUIStyle _boxStyle;
    private GUIStyle _scrollStyle;
    private GUIStyle _scrollBarStyle;
    private GUIStyle _scrollBarThumbStyle;
    private GUIStyle _iconBtnStyle;
    private GUIStyle _iconBtnSelStyle;
    private GUIStyle _iconCapStyle;
    private GUIStyle _iconCapSelStyle;
    private GUIStyle _iconOnlyStyle;

    /// <summary>
    /// One-pixel textures made by MakeTex and used as flat-color backgrounds.
    /// </summary>
    private Texture2D _texPanel;
    private Texture2D _texHeader;
    private Texture2D _texPanelBg;
    private Texture2D _texBtn;
    private Texture2D _texBtnHover;
    private Texture2D _texBtnActive;
    private Texture2D _texCapture;
    private Texture2D _texBackdrop;

    /// <summary>
    /// Set in Start; OpenMenu does nothing until then.
    /// </summary>
    private static TerrainKeybinds s_instance;

    /// <summary>
    /// Lets other code know the menu is up; set together with _open in Toggle.
    /// </summary>
    public static bool MenuOpen { get; private set; }

    /// <summary>
    /// Only opens, never closes, and has no effect before Start has stored the instance.
    /// </summary>
    internal static void OpenMenu()
    {
        if (s_instance != null)
            s_instance.Toggle(true);
    }

    /// <summary>
    /// If the plugin instance is still null here, the entry list stays empty and Toggle builds it
    /// on first open.
    /// </summary>
    private void Start()
    {
        s_instance = this;
        BuildEntries();
    }

    /// <summary>
    /// Labels come from Loc.T at build time, so _langBuilt records which language they are in. Bind
    /// holds the config entry object itself, so writing Bind.Value changes the live setting rather
    /// than a copy.
    /// </summary>
    private void BuildEntries()
    {
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null) return;
        _entries.Clear();
        _entries.Add(new Entry { Label = Loc.T("key.apply"), Bind = p.ApplyKey });
        _entries.Add(new Entry { Label = Loc.T("key.radiusUp"), Bind = p.RadiusUpKey });
        _entries.Add(new Entry { Label = Loc.T("key.radiusDown"), Bind = p.RadiusDownKey });
        _entries.Add(new Entry { Label = Loc.T("key.cycleOp"), Bind = p.CycleOperationKey });
        _entries.Add(new Entry { Label = Loc.T("key.cycleShape"), Bind = p.CycleShapeKey });
        _entries.Add(new Entry { Label = Loc.T("key.cyclePaint"), Bind = p.CyclePaintKey });
        _entries.Add(new Entry { Label = Loc.T("key.aimMod"), Bind = p.AimHeightModifierKey });
        _entries.Add(new Entry { Label = Loc.T("key.undo"), Bind = p.UndoKey });
        _entries.Add(new Entry { Label = Loc.T("key.redo"), Bind = p.RedoKey });
        _entries.Add(new Entry { Label = Loc.T("key.eyedrop"), Bind = p.EyedropKey });
        _entries.Add(new Entry { Label = Loc.T("key.rampMode"), Bind = p.RampModeKey });
        _entries.Add(new Entry { Label = Loc.T("key.radial"), Bind = p.RadialKey });
        _entries.Add(new Entry { Label = Loc.T("key.radialTools"), Bind = p.RadialToolsKey });
        _entries.Add(new Entry { Label = Loc.T("key.radialConfirm"), Bind = p.RadialConfirmKey });
        _entries.Add(new Entry { Label = Loc.T("key.radialCancel"), Bind = p.RadialCancelKey });
        _entries.Add(new Entry { Label = Loc.T("key.adjust"), Bind = p.AdjustModeKey });
        _entries.Add(new Entry { Label = Loc.T("key.freecam"), Bind = p.FreeCameraKey });
        _entries.Add(new Entry { Label = Loc.T("key.give"), Bind = p.GiveToolKey });
        _entries.Add(new Entry { Label = Loc.T("key.menu"), Bind = p.RebindMenuKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.flatten"), Bind = p.OpFlattenKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.raise"), Bind = p.OpRaiseKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.lower"), Bind = p.OpLowerKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.smooth"), Bind = p.OpSmoothKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.paint"), Bind = p.OpPaintKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.restore"), Bind = p.OpRestoreKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.ramp"), Bind = p.OpRampKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.shore"), Bind = p.OpShoreKey });
        _entries.Add(new Entry { Label = Loc.T("key.op.snow"), Bind = p.OpSnowKey });
        _entries.Add(new Entry { Label = Loc.T("key.cycleProfile"), Bind = p.CycleProfileKey });
        _entries.Add(new Entry { Label = Loc.T("key.copyStamp"), Bind = p.CopyStampKey });
        _entries.Add(new Entry { Label = Loc.T("key.pasteStamp"), Bind = p.PasteStampKey });
        _entries.Add(new Entry { Label = Loc.T("key.cycleStamp"), Bind = p.CycleStampKey });
        _entries.Add(new Entry { Label = Loc.T("key.cycleStampBack"), Bind = p.CycleStampBackKey });
        _entries.Add(new Entry { Label = Loc.T("key.slopeHeatmap"), Bind = p.SlopeHeatmapKey });
        _entries.Add(new Entry { Label = Loc.T("key.heightHeatmap"), Bind = p.HeightHeatmapKey });
        // A null Language entry counts as Auto, matching the same check in Toggle.
        _langBuilt = p.Language != null ? p.Language.Value : ModLanguage.Auto;
    }

    /// <summary>
    /// Order matters: the capture poll runs before the menu shortcut check and returns early, so
    /// pressing the menu key while rebinding records it as a binding instead of toggling the menu.
    /// </summary>
    private void Update()
    {
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null) return;
        PauseMenuPatch.Ensure();

        // Forced every frame while open, not only at open, so a lock applied elsewhere between
        // frames is undone.
        if (_open)
        {
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
        }

        if (_capturing >= 0) { PollCapture(); return; }

        // The menu key toggles in both directions; ShortcutDown requires the main key's down frame
        // plus every stored modifier held.
        if (ShortcutDown(p.RebindMenuKey.Value)) Toggle(!_open);
    }

    /// <summary>
    /// Mouse buttons are checked first so a click binds Mouse0-2 directly. Modifier keys are never
    /// taken as the main key; Capture reads them as held modifiers instead, so holding Ctrl and
    /// pressing Z yields Ctrl+Z rather than binding Ctrl alone.
    /// </summary>
    private void PollCapture()
    {
        if (Input.GetMouseButtonDown(0)) { Capture(KeyCode.Mouse0); return; }
        if (Input.GetMouseButtonDown(1)) { Capture(KeyCode.Mouse1); return; }
        if (Input.GetMouseButtonDown(2)) { Capture(KeyCode.Mouse2); return; }

        for (int i = 0; i < AllKeys.Length; i++)
        {
            KeyCode k = AllKeys[i];
            if (k == KeyCode.None) continue;
            if (k == KeyCode.LeftShift || k == KeyCode.RightShift || k == KeyCode.LeftAlt || k == KeyCode.RightAlt ||
                k == KeyCode.LeftControl || k == KeyCode.RightControl || k == KeyCode.LeftCommand || k == KeyCode.RightCommand)
                continue;
            bool down;
            // A key code the input system throws on is skipped instead of aborting the whole scan.
            try { down = Input.GetKeyDown(k); }
            catch { continue; }
            if (!down) continue;

            // Escape cancels and keeps the old binding, so Escape itself cannot be bound from this
            // menu.
            if (k == KeyCode.Escape) { _capturing = -1; return; }
            // Only the first pressed key in enum order is taken in a given frame.
            Capture(k);
            return;
        }
    }

    /// <summary>
    /// Either side of a modifier is stored as the left-hand code: holding RightShift and pressing F
    /// stores F with LeftShift. A modifier equal to the main key is left out. The config is saved
    /// immediately, so the new binding is written even before the menu closes.
    /// </summary>
    private void Capture(KeyCode main)
    {
        var mods = new List<KeyCode>();
        if (!IsModifier(main, KeyCode.LeftControl, KeyCode.RightControl) && (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))) mods.Add(KeyCode.LeftControl);
        if (!IsModifier(main, KeyCode.LeftShift, KeyCode.RightShift) && (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))) mods.Add(KeyCode.LeftShift);
        if (!IsModifier(main, KeyCode.LeftAlt, KeyCode.RightAlt) && (Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt))) mods.Add(KeyCode.LeftAlt);
        _entries[_capturing].Bind.Value = new KeyboardShortcut(main, mods.ToArray());
        TerrainForgePlugin.Instance?.Config.Save();
        _capturing = -1;
    }

    private static bool IsModifier(KeyCode main, KeyCode a, KeyCode b) => main == a || main == b;

    /// <summary>
    /// Opening sizes the window to 90% of the screen within limits. Example 1920x1080: width
    /// min(clamp(1728,720,1100), 1896) = 1100 and x = (1920-1100)/2 = 410; height
    /// min(clamp(972,600,900), 1056) = 900 and y = 90. On 800x600 the screen-minus-24 cap wins for
    /// height: min(600, 576) = 576.
    /// </summary>
    private void Toggle(bool open)
    {
        _open = open;
        MenuOpen = open;
        if (open)
        {
            _window.width = Mathf.Min(Mathf.Clamp(Screen.width * 0.90f, 720f, 1100f), Screen.width - 24f);
            _window.height = Mathf.Min(Mathf.Clamp(Screen.height * 0.90f, 600f, 900f), Screen.height - 24f);
            _window.x = (Screen.width - _window.width) * 0.5f;
            _window.y = (Screen.height - _window.height) * 0.5f;
            // Saved before being overwritten so the close branch can restore exactly the earlier
            // cursor state.
            _cursorWasVisible = Cursor.visible;
            _cursorLock = Cursor.lockState;
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
            TerrainForgePlugin p = TerrainForgePlugin.Instance;
            if (p != null)
            {
                ModLanguage curLang = p.Language != null ? p.Language.Value : ModLanguage.Auto;
                // Rebuilds when the list is empty, as when the plugin was missing at Start, or
                // when the language changed since the last build.
                if (_entries.Count == 0 || curLang != _langBuilt) BuildEntries();
                // Buffers are reseeded so text left from a previous session doesn't hide a value
                // changed elsewhere.
                if (p.UndoDepth != null) _undoDepthText = p.UndoDepth.Value.ToString();
                if (p.FixedHeight != null) _fixedHeightText = p.FixedHeight.Value.ToString("0.0");
            }
        }
        else
        {
            // Closing abandons any pending rebind; a save exception is swallowed so the cursor is
            // still restored.
            _capturing = -1;
            try { TerrainForgePlugin.Instance?.Config.Save(); } catch { }
            Cursor.visible = _cursorWasVisible;
            Cursor.lockState = _cursorLock;
        }
    }

    /// <summary>
    /// Bounds are re-clamped on every pass so a screen resize can't strand the window. Width stays
    /// between min(620, W-16) and max(620, W-16): 620..1904 on a 1920 screen, 584..620 on a 600
    /// screen. Position keeps an 8 px margin and falls back to 8 when no room is left.
    /// </summary>
    private void OnGUI()
    {
        if (!_open) return;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;

        _window.width = Mathf.Clamp(_window.width, Mathf.Min(620f, Screen.width - 16f), Mathf.Max(620f, Screen.width - 16f));
        _window.height = Mathf.Clamp(_window.height, Mathf.Min(500f, Screen.height - 16f), Mathf.Max(500f, Screen.height - 16f));
        _window.x = Mathf.Clamp(_window.x, 8f, Mathf.Max(8f, Screen.width - _window.width - 8f));
        _window.y = Mathf.Clamp(_window.y, 8f, Mathf.Max(8f, Screen.height - _window.height - 8f));

        EnsureSkin();

        // Only on Repaint: a white texture tinted 58% black dims the whole screen, and GUI.color
        // is reset so the window itself is not tinted.
        if (Event.current.type == EventType.Repaint)
        {
            GUI.color = new Color(0f, 0f, 0f, 0.58f);
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), _texBackdrop);
            GUI.color = Color.white;
        }

        // Assigning the returned rect is what keeps drags and grip resizes between passes.
        _window = GUILayout.Window(WindowId, _window, DrawWindow, GUIContent.none, _winStyle);
    }

    /// <summary>
    /// Header with close button, two tab rows, one scroll view for the active tab, then the support
    /// button, the resize grip and the drag strip.
    /// </summary>
    private void DrawWindow(int id)
    {
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal(_headerStyle);
        GUILayout.Label("TERRAINFORGE", _titleStyle);
        GUILayout.FlexibleSpace();
        // Closing here runs Toggle in the middle of layout; the rest of this pass still draws.
        if (GUILayout.Button("✕", _closeStyle, GUILayout.Width(30f), GUILayout.Height(24f))) Toggle(false);
        GUILayout.EndHorizontal();
        GUILayout.Space(8f);

        DrawTabRow(0, 1, 2);
        GUILayout.Space(4f);
        DrawTabRow(3, 4, 5);

        GUILayout.Space(10f);
        // A single scroll view holds every tab; SelectTab resets its offset when the tab changes.
        _mainScroll = GUILayout.BeginScrollView(_mainScroll, _scrollStyle, GUILayout.MinHeight(240f), GUILayout.ExpandHeight(true));

        DrawTabIntro();
        // Tab 4 has no branch of its own and falls through to the help content.
        if (_tab == 0) DrawToolTab();
        else if (_tab == 1) DrawKeysTab();
        else if (_tab == 2) DrawAdvancedTab();
        else if (_tab == 3) DrawSettingsTabContent();
        else if (_tab == 5) DrawStampTab();
        else DrawHelpTabContent();

        GUILayout.EndScrollView();
        GUILayout.Space(6f);
        // Opens an external page; a failure to launch is ignored.
        if (GUILayout.Button(Loc.T("menu.coffee"), _btnStyle, GUILayout.Height(22f)))
        {
            try { Application.OpenURL("https://cafecito.app/mod-author"); } catch { }
        }

        GUILayout.EndVertical();
        // Drawn after layout so it overlays the bottom-right corner in window coordinates.
        DrawResizeGrip();
        // Only the top 34 px strip drags the window; the very large width covers any window width.
        GUI.DragWindow(new Rect(0f, 0f, 10000f, 34f));
    }

    /// <summary>
    /// Tab 4 and any unexpected value map to the help intro, matching DrawWindow's fallback.
    /// </summary>
    private void DrawTabIntro()
    {
        string key;
        switch (_tab)
        {
            case 0: key = "tabintro.tool"; break;
            case 1: key = "tabintro.keys"; break;
            case 2: key = "tabintro.advanced"; break;
            case 3: key = "tabintro.settings"; break;
            case 5: key = "tabintro.stamps"; break;
            default: key = "tabintro.help"; break;
        }
        GUILayout.Label(Loc.T(key), _hintStyle);
        GUILayout.Space(8f);
    }

    private void SelectTab(int tab)
    {
        // GUILayout.Toggle reports the already-selected tab as on every pass; this guard keeps
        // that from resetting the scroll each frame.
        if (_tab == tab) return;
        _tab = tab;
        _mainScroll = Vector2.zero;
    }

    /// <summary>
    /// keys is indexed by tab number, not by position in the row, so DrawTabRow(3,4,5) shows
    /// settings, help and stamps. Width example: a 900 px window gives (900-52)/3 ≈ 282.7 per
    /// button, never under 80.
    /// </summary>
    private void DrawTabRow(int first, int second, int third)
    {
        int[] tabs = new[] { first, second, third };
        string[] keys = { "tab.tool", "tab.keys", "tab.advanced", "tab.settings", "tab.help", "tab.stamps" };
        float buttonWidth = Mathf.Max(80f, (_window.width - 52f) / 3f);
        GUILayout.BeginHorizontal();
        for (int i = 0; i < tabs.Length; i++)
        {
            int tab = tabs[i];
            if (GUILayout.Toggle(_tab == tab, Loc.T(keys[tab]), _tabStyle, GUILayout.Width(buttonWidth), GUILayout.Height(32f)))
                SelectTab(tab);
        }
        GUILayout.EndHorizontal();
    }

    /// <summary>
    /// The 22x22 hit area is in window-local coordinates. MouseDown on it starts resizing, drag
    /// deltas grow the window within min(620, W-30)..W-30 wide and min(500, H-30)..H-30 tall, and
    /// MouseUp ends it. Each handled event is consumed so buttons and the window drag don't react
    /// to it as well.
    /// </summary>
    private void DrawResizeGrip()
    {
        Rect grip = new Rect(_window.width - 22f, _window.height - 22f, 22f, 22f);
        GUI.Label(grip, "◢", _gripStyle);
        Event e = Event.current;
        if (e == null) return;
        if (e.type == EventType.MouseDown && e.button == 0 && grip.Contains(e.mousePosition))
        {
            _resizing = true;
            e.Use();
            return;
        }
        if (_resizing && e.type == EventType.MouseDrag)
        {
            _window.width = Mathf.Clamp(_window.width + e.delta.x, Mathf.Min(620f, Screen.width - 30f), Screen.width - 30f);
            _window.height = Mathf.Clamp(_window.height + e.delta.y, Mathf.Min(500f, Screen.height - 30f), Screen.height - 30f);
            e.Use();
            return;
        }
        if (_resizing && e.type == EventType.MouseUp)
        {
            _resizing = false;
            e.Use();
        }
    }

    /// <summary>
    /// Ramp and CopyPaste return early with their own control sets; every other operation gets the
    /// shape picker, its per-operation extras and the size sliders.
    /// </summary>
    private void DrawToolTab()
    {
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null) return;

        SettingHeader(Loc.T("set.operation"));
        DrawOpPicker(p);

        if (p.DefaultOperation.Value == TerrainOperation.Ramp)
        {
            DrawRampToolControls(p);
            return;
        }
        if (p.DefaultOperation.Value == TerrainOperation.CopyPaste)
        {
            DrawCopyPasteToolControls(p);
            return;
        }

        SettingHeader(Loc.T("set.shape"));
        DrawShapePicker(p);

        if (p.DefaultOperation.Value == TerrainOperation.Paint)
        {
            SettingHeader(Loc.T("set.paint"));
            // Cycles paint by enum index modulo 6, so index 5 wraps back to 0.
            CycleRow(Loc.T("set.paint"), p.Paint.Value.ToString(), () => p.Paint.Value = (TerrainPaint)(((int)p.Paint.Value + 1) % 6));
        }
        else if (p.DefaultOperation.Value == TerrainOperation.Smooth)
        {
            // Modulo 3: after index 2 the smooth mode returns to index 0.
            CycleRow(Loc.T("set.smoothmode"), SmoothModeText(p.SmoothMode.Value), () => p.SmoothMode.Value = (SmoothMode)(((int)p.SmoothMode.Value + 1) % 3));
        }
        SettingHeader(Loc.T("set.sizes"));
        FloatSlider(Loc.T("set.radius"), p.Radius, 1f, 100f, "0.#");
        FloatSlider(Loc.T("set.softness"), p.Softness, 0f, 100f, "0");

        if (p.DefaultOperation.Value == TerrainOperation.Flatten)
        {
            DrawFixedHeight(p);
        }
        else if (p.DefaultOperation.Value == TerrainOperation.Raise || p.DefaultOperation.Value == TerrainOperation.Lower)
        {
            // Raise and Lower share the four-step falloff cycle plus the step and exponent
            // sliders.
            CycleRow(Loc.T("set.falloff"), FalloffModeText(p.FalloffMode.Value), () => p.FalloffMode.Value = (FalloffMode)(((int)p.FalloffMode.Value + 1) % 4));
            FloatSlider(Loc.T("set.raisedelta"), p.RaiseDelta, 0.5f, 10f, "0.#");
            FloatSlider(Loc.T("set.falloffpower"), p.FalloffPower, 1f, 5f, "0.#");
        }
        else if (p.DefaultOperation.Value == TerrainOperation.Shore)
        {
            // The shore offset slider runs from -2 to 5, so it can go below zero.
            FloatSlider(Loc.T("set.shoreoffset"), p.ShoreOffset, -2f, 5f, "0.#");
            CycleRow(Loc.T("set.shorefalloff"), ShoreFalloffModeText(p.ShoreFalloffMode.Value), () => p.ShoreFalloffMode.Value = (ShoreFalloffMode)(((int)p.ShoreFalloffMode.Value + 1) % 4));
        }
    }

    /// <summary>
    /// GUILayout.Toggle returns true for the selected button on every pass, so the extra inequality
    /// makes a mode change, and its mark clearing, happen only on an actual switch.
    /// </summary>
    private void DrawRampToolControls(TerrainForgePlugin p)
    {
        SettingHeader(Loc.T("set.rampmode"));
        RampMode[] modes = { RampMode.TwoPoint, RampMode.FixedAngle, RampMode.Path };
        string[] names = { Loc.T("rampmode.two"), Loc.T("rampmode.fixed"), Loc.T("rampmode.path") };
        float buttonWidth = Mathf.Max(100f, (_window.width - 52f) / modes.Length);
        GUILayout.BeginHorizontal();
        for (int i = 0; i < modes.Length; i++)
        {
            if (GUILayout.Toggle(p.RampMode.Value == modes[i], names[i], _tabStyle, GUILayout.Width(buttonWidth), GUILayout.Height(38f)) && p.RampMode.Value != modes[i])
            {
                p.RampMode.Value = modes[i];
                TerrainBrush.RequestClearMarks();
            }
        }
        GUILayout.EndHorizontal();

        SettingHeader(Loc.T("set.ramp.tools"));
        // The angle slider appears only in FixedAngle mode; the shared Radius entry is shown as
        // ramp width.
        if (p.RampMode.Value == RampMode.FixedAngle)
            FloatSlider(Loc.T("set.angle"), p.SlopeAngle, 5f, 60f, "0");
        FloatSlider(Loc.T("set.ramp.width"), p.Radius, 1f, 100f, "0.#");
        FloatSlider(Loc.T("set.softness"), p.Softness, 0f, 100f, "0");
        GUILayout.Label(Loc.T("set.ramp.hint"), _hintStyle);
    }

    private void DrawCopyPasteToolControls(TerrainForgePlugin p)
    {
        SettingHeader(Loc.T("set.shape"));
        DrawShapePicker(p);
        SettingHeader(Loc.T("set.sizes"));
        FloatSlider(Loc.T("set.radius"), p.Radius, 1f, 100f, "0.#");
        FloatSlider(Loc.T("set.softness"), p.Softness, 0f, 100f, "0");
        GUILayout.Label(Loc.T("set.copy.hint"), _hintStyle);
    }

    /// <summary>
    /// Nine operations laid out five per row: indices 0-4 on the first row, 5-8 on the second. The
    /// GUIContent also carries the op name as tooltip text.
    /// </summary>
    private void DrawOpPicker(TerrainForgePlugin p)
    {
        TerrainOperation cur = p.DefaultOperation.Value;
        TerrainOperation[] ops =
        {
            TerrainOperation.Flatten, TerrainOperation.Raise, TerrainOperation.Lower, TerrainOperation.Smooth, TerrainOperation.Paint, TerrainOperation.Restore, TerrainOperation.Ramp, TerrainOperation.Shore, TerrainOperation.CopyPaste
        };
        for (int row = 0; row < ops.Length; row += 5)
        {
            GUILayout.BeginHorizontal();
            for (int i = row; i < ops.Length && i < row + 5; i++)
            {
                TerrainOperation op = ops[i];
                bool sel = op == cur;
                GUILayout.BeginVertical(GUILayout.Width(74f));
                if (GUILayout.Button(new GUIContent(TerrainUiIcons.Op(op), Loc.OpName(op)), sel ? _iconBtnSelStyle : _iconBtnStyle, GUILayout.Width(68f), GUILayout.Height(46f)))
                {
                    // Changing the operation also clears marks, as ramp mode and shape changes do.
                    p.DefaultOperation.Value = op;
                    TerrainBrush.RequestClearMarks();
                }
                GUILayout.Label(Loc.OpName(op), sel ? _iconCapSelStyle : _iconCapStyle, GUILayout.Width(74f), GUILayout.Height(14f));
                GUILayout.EndVertical();
            }
            GUILayout.EndHorizontal();
        }
        GUILayout.Space(2f);
    }

    private void DrawShapePicker(TerrainForgePlugin p)
    {
        TerrainShape cur = p.Shape.Value;
        // Built from every enum value, so all shapes appear in a single row.
        TerrainShape[] shapes = (TerrainShape[])Enum.GetValues(typeof(TerrainShape));
        GUILayout.BeginHorizontal();
        foreach (TerrainShape s in shapes)
        {
            bool sel = s == cur;
            GUILayout.BeginVertical(GUILayout.Width(64f));
            if (GUILayout.Button(new GUIContent(TerrainUiIcons.Shape(s), ShapeText(s)), sel ? _iconBtnSelStyle : _iconBtnStyle, GUILayout.Width(58f), GUILayout.Height(46f)))
            {
                p.Shape.Value = s;
                TerrainBrush.RequestClearMarks();
            }
            GUILayout.Label(ShapeText(s), sel ? _iconCapSelStyle : _iconCapStyle, GUILayout.Width(64f), GUILayout.Height(14f));
            GUILayout.EndVertical();
        }
        GUILayout.EndHorizontal();
        GUILayout.Space(2f);
    }

    /// <summary>
    /// Filtering keeps original indices, so a click stores the entry's index in _entries, not its
    /// row on screen. Matching is a case-insensitive substring test on the localized label; a blank
    /// filter shows every entry.
    /// </summary>
    private void DrawKeysTab()
    {
        GUILayout.Label(_capturing >= 0 ? Loc.T("keys.hint.capture") : Loc.T("keys.hint.idle"), _capturing >= 0 ? _capturingStyle : _hintStyle);
        GUILayout.Space(6f);
        GUILayout.BeginHorizontal();
        GUILayout.Label(Loc.T("set.search"), _rowStyle, GUILayout.Width(90f), GUILayout.Height(26f));
        _keySearch = GUILayout.TextField(_keySearch ?? "", GUILayout.Height(26f));
        if (GUILayout.Button("X", _btnStyle, GUILayout.Width(44f), GUILayout.Height(26f))) _keySearch = "";
        GUILayout.EndHorizontal();
        GUILayout.Space(8f);
        string filter = (_keySearch ?? "").Trim().ToLowerInvariant();
        for (int i = 0; i < _entries.Count; i++)
        {
            if (filter.Length > 0 && !_entries[i].Label.ToLowerInvariant().Contains(filter)) continue;
            GUILayout.BeginHorizontal();
            Color prev = GUI.color;
            GUI.color = _capturing == i ? new Color(1f, 0.85f, 0.45f) : Color.white;
            GUILayout.Label(_entries[i].Label, _rowStyle, GUILayout.Width(250f), GUILayout.Height(26f));
            GUI.color = prev;
            string btnText = _capturing == i ? Loc.T("keys.press") : _entries[i].Bind.Value.ToString();
            if (GUILayout.Button(btnText, _capturing == i ? _capturingBtnStyle : _btnStyle, GUILayout.Width(235f), GUILayout.Height(26f)))
                _capturing = i;
            GUILayout.EndHorizontal();
            GUILayout.Space(3f);
        }

        GUILayout.Space(6f);

        if (GUILayout.Button(Loc.T("set.resetkeys"), _btnStyle, GUILayout.Height(26f))) ResetKeybinds();

        GUILayout.Space(10f);
        // Gives the tool to the local player.
        if (GUILayout.Button(Loc.T("btn.get"), _btnStyle, GUILayout.Height(28f))) TerrainTool.Give(Player.m_localPlayer);
    }

    // ---------------- Advanced (snapshots, profiles, history) ----------------
    private void DrawAdvancedTab()
    {
        // Quick actions, snapshots, presets and the undo-history settings, in that order.
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null) return;
        DrawQuickActions();
        SettingHeader(Loc.T("set.snapshots"));
        DrawSnapshots();
        SettingHeader(Loc.T("set.profiles"));
        DrawPresets(p);
        GUILayout.Space(10f);
        DrawHistorySection();
    }

    /// <summary>
    /// Each queued stamp action closes the menu right away, which also saves config and restores
    /// the cursor.
    /// </summary>
    private void DrawStampTab()
    {
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null) return;
        SettingHeader(Loc.T("help.stamp.t"));
        GUILayout.Label(Loc.T("stamp.workflow"), _hintStyle);
        GUILayout.Space(8f);
        // Clipboard and current stamp are read fresh each pass; a missing stamp or one without a
        // label shows the no-clip text.
        IReadOnlyList<TerrainEngine.TerrainStamp> clipboard = TerrainEngine.GetClipboard();
        TerrainEngine.TerrainStamp clip = TerrainEngine.GetStamp();
        string clipText = clip != null && !string.IsNullOrEmpty(clip.Label) ? clip.Label : Loc.T("set.stampnoclip");
        GUILayout.BeginHorizontal();
        if (GUILayout.Button(Loc.T("act.copystamp"), _btnStyle, GUILayout.Height(34f)))
        {
            TerrainBrush.RequestCopyStamp();
            Toggle(false);
        }
        if (GUILayout.Button(Loc.T("act.pastestamp"), _btnStyle, GUILayout.Height(34f)))
        {
            TerrainBrush.RequestPasteStamp();
            Toggle(false);
        }
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        // Shows the stored stamp count against the clipboard capacity.
        GUILayout.Label(Loc.F("stamp.clipboard", clipboard.Count, TerrainEngine.ClipboardSize), _rowStyle, GUILayout.Height(26f));
        GUILayout.FlexibleSpace();
        if (GUILayout.Button(Loc.T("key.cycleStampBack"), _btnStyle, GUILayout.Width(145f), GUILayout.Height(26f)))
        {
            TerrainBrush.RequestCycleStampBack();
            Toggle(false);
        }
        if (GUILayout.Button(Loc.T("key.cycleStamp"), _btnStyle, GUILayout.Width(130f), GUILayout.Height(26f)))
        {
            TerrainBrush.RequestCycleStamp();
            Toggle(false);
        }
        GUILayout.EndHorizontal();
        GUILayout.Label(clipText, _hintStyle);
        GUILayout.Space(12f);
        SettingHeader(Loc.T("set.stamps"));
        DrawStamps(p);
    }

    /// <summary>
    /// The heatmap buttons flip the same config booleans that the settings tab shows as toggles.
    /// </summary>
    private void DrawQuickActions()
    {
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null) return;
        SettingHeader(Loc.T("set.quick"));
        GUILayout.BeginHorizontal();
        if (GUILayout.Button(Loc.T("key.undo"), _btnStyle, GUILayout.Height(26f))) TerrainBrush.RequestUndo();
        if (GUILayout.Button(Loc.T("key.redo"), _btnStyle, GUILayout.Height(26f))) TerrainBrush.RequestRedo();
        if (GUILayout.Button(Loc.T("act.eyedrop"), _btnStyle, GUILayout.Height(26f))) TerrainBrush.RequestEyedrop();
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);
        GUILayout.BeginHorizontal();
        if (GUILayout.Button(Loc.T("act.clearmarks"), _btnStyle, GUILayout.Height(26f))) TerrainBrush.RequestClearMarks();
        if (GUILayout.Button(Loc.T("set.slopeheatmap"), _btnStyle, GUILayout.Height(26f))) p.ShowSlopeHeatmap.Value = !p.ShowSlopeHeatmap.Value;
        if (GUILayout.Button(Loc.T("set.heightheatmap"), _btnStyle, GUILayout.Height(26f))) p.ShowHeightHeatmap.Value = !p.ShowHeightHeatmap.Value;
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);
        GUILayout.BeginHorizontal();
        if (GUILayout.Button(Loc.T("act.diag"), _btnStyle, GUILayout.Height(26f))) TerrainBrush.RequestDumpMaterial();
        if (GUILayout.Button(Loc.T("key.freecam"), _btnStyle, GUILayout.Height(26f))) TerrainBrush.RequestFreeCamera();
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);
    }

    /// <summary>
    /// Restores each entry's declared default and cancels any pending rebind; the file write comes
    /// from the save in Toggle when the menu closes.
    /// </summary>
    private void ResetKeybinds()
    {
        if (TerrainForgePlugin.Instance == null) return;
        for (int i = 0; i < _entries.Count; i++)
            _entries[i].Bind.Value = (KeyboardShortcut)_entries[i].Bind.DefaultValue;
        _capturing = -1;
        TerrainForgePlugin.Message(Loc.T("keys.resetdone"));
    }

    /// <summary>
    /// Invariant culture first, so "1.5" parses in any locale; the current culture second, so "1,5"
    /// parses where comma is the decimal separator. With NumberStyles.Float the invariant pass
    /// rejects the comma.
    /// </summary>
    private static bool TryParseLenient(string t, out float v)
    {
        if (float.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return true;
        return float.TryParse(t, out v);
    }

    /// <summary>
    /// The typed text lives in _fixedHeightText and reaches config only when it parses, clamped to
    /// -10..150. Typing "200" stores 150, but the field still reads "200" until Fix reformats it to
    /// "150.0". Partial input such as "-" or "12." survives because the buffer, not the config
    /// value, is what gets shown.
    /// </summary>
    private void DrawFixedHeight(TerrainForgePlugin p)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(Loc.T("set.fixedheight"), _rowStyle, GUILayout.Width(140f), GUILayout.Height(26f));
        string shown = _fixedHeightText ?? p.FixedHeight.Value.ToString("0.0");
        string typed = GUILayout.TextField(shown, GUILayout.Width(90f), GUILayout.Height(26f));
        if (typed != _fixedHeightText)
        {
            _fixedHeightText = typed;
            if (TryParseLenient(typed, out float v))
                p.FixedHeight.Value = Mathf.Clamp(v, -10f, 150f);
        }
        if (GUILayout.Button(Loc.T("set.fix"), _btnStyle, GUILayout.Width(85f), GUILayout.Height(26f)))
        {
            if (TryParseLenient(_fixedHeightText ?? "", out float cv))
                p.FixedHeight.Value = Mathf.Clamp(cv, -10f, 150f);
            // Fix re-parses, switches fixed height on and normalizes the text; Release only
            // switches it off and keeps the stored height.
            p.UseFixedHeight.Value = true;
            _fixedHeightText = p.FixedHeight.Value.ToString("0.0");
        }
        if (GUILayout.Button(Loc.T("set.release"), _btnStyle, GUILayout.Width(85f), GUILayout.Height(26f)))
            p.UseFixedHeight.Value = false;
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);
    }

    /// <summary>
    /// The preset list is reloaded every GUI pass, so a save or delete shows on the next pass. A
    /// blank or whitespace-only name is ignored and the field keeps its text.
    /// </summary>
    private void DrawPresets(TerrainForgePlugin p)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(Loc.T("set.profilename"), _rowStyle, GUILayout.Width(90f), GUILayout.Height(26f));
        _presetName = GUILayout.TextField(_presetName ?? "", GUILayout.Height(26f));
        if (GUILayout.Button(Loc.T("set.profilesave"), _btnStyle, GUILayout.Width(130f), GUILayout.Height(26f)))
        {
            if (!string.IsNullOrEmpty((_presetName ?? "").Trim()))
            {
                TerrainPresets.SaveCurrent(_presetName.Trim());
                _presetName = "";
            }
        }
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);

        List<TerrainPresets.Preset> presets = TerrainPresets.Load();
        if (presets.Count == 0)
        {
            GUILayout.Label(Loc.T("set.profileempty"), _hintStyle);
            return;
        }
        for (int i = 0; i < presets.Count; i++)
        {
            TerrainPresets.Preset pr = presets[i];
            GUILayout.BeginHorizontal();
            // Operation and shape icons come before the name and the summary text.
            GUILayout.Label(new GUIContent(TerrainUiIcons.Op(pr.Operation)), _iconOnlyStyle, GUILayout.Width(24f), GUILayout.Height(24f));
            GUILayout.Label(new GUIContent(TerrainUiIcons.Shape(pr.Shape)), _iconOnlyStyle, GUILayout.Width(24f), GUILayout.Height(24f));
            GUILayout.Label(pr.Name, _rowStyle, GUILayout.Width(120f), GUILayout.Height(26f));
            GUILayout.Label(PresetSummary(pr), _hintStyle, GUILayout.Width(190f), GUILayout.Height(26f));
            if (GUILayout.Button(Loc.T("set.profileload"), _btnStyle, GUILayout.Width(110f), GUILayout.Height(26f)))
            {
                TerrainPresets.ApplyPreset(pr);
                TerrainBrush.RequestClearMarks();
            }
            if (GUILayout.Button("X", _btnStyle, GUILayout.Width(50f), GUILayout.Height(26f)))
                TerrainPresets.Delete(pr.Name);
            GUILayout.EndHorizontal();
            GUILayout.Space(3f);
        }
    }

    /// <summary>
    /// Example: radius 12.5 gives "op · shape · r12.5", and radius 10 gives "r10" because the "0.#"
    /// format drops a zero decimal.
    /// </summary>
    private string PresetSummary(TerrainPresets.Preset pr)
    {
        return $"{Loc.OpName(pr.Operation)} · {ShapeText(pr.Shape)} · r{pr.Radius.ToString("0.#")}";
    }

    /// <summary>
    /// A blank name falls back to a local-time name of the form Snapshot-yyyyMMdd-HHmm. The field
    /// clears only when the export succeeds, but the returned message is shown either way.
    /// </summary>
    private void DrawSnapshots()
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(Loc.T("set.profilename"), _rowStyle, GUILayout.Width(90f), GUILayout.Height(26f));
        _snapshotName = GUILayout.TextField(_snapshotName ?? "", GUILayout.Height(26f));
        if (GUILayout.Button(Loc.T("set.profilesave"), _btnStyle, GUILayout.Width(130f), GUILayout.Height(26f)))
        {
            string name = (_snapshotName ?? "").Trim();
            if (name.Length == 0) name = "Snapshot-" + DateTime.Now.ToString("yyyyMMdd-HHmm");
            if (TerrainEngine.ExportSnapshot(name, out string msg)) _snapshotName = "";
            TerrainForgePlugin.Message(msg);
        }
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);

        List<string> names = TerrainEngine.SnapshotNames();
        if (names.Count == 0)
        {
            GUILayout.Label(Loc.T("set.snapshotempty"), _hintStyle);
            return;
        }
        for (int i = 0; i < names.Count; i++)
        {
            string nm = names[i];
            GUILayout.BeginHorizontal();
            GUILayout.Label(nm, _rowStyle, GUILayout.Width(215f), GUILayout.Height(26f));
            if (GUILayout.Button(Loc.T("set.profileload"), _btnStyle, GUILayout.Width(120f), GUILayout.Height(26f)))
            {
                // The import result is reported only through the message.
                TerrainEngine.ImportSnapshot(nm, out string msg);
                TerrainForgePlugin.Message(msg);
            }
            if (GUILayout.Button("X", _btnStyle, GUILayout.Width(60f), GUILayout.Height(26f)))
                TerrainEngine.DeleteSnapshot(nm);
            GUILayout.EndHorizontal();
            GUILayout.Space(3f);
        }
    }

    /// <summary>
    /// Save stores the current clipboard stamp under the typed name; with no stamp it only shows
    /// the no-clip message and keeps the name. Load by name puts a saved stamp into the clipboard
    /// and always clears the field.
    /// </summary>
    private void DrawStamps(TerrainForgePlugin p)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(Loc.T("set.stampname"), _rowStyle, GUILayout.Width(90f), GUILayout.Height(26f));
        _stampName = GUILayout.TextField(_stampName ?? "", GUILayout.Height(26f));
        if (GUILayout.Button(Loc.T("set.stampsave"), _btnStyle, GUILayout.Width(130f), GUILayout.Height(26f)))
        {
            if (!string.IsNullOrEmpty((_stampName ?? "").Trim()))
            {
                TerrainEngine.TerrainStamp clip = TerrainEngine.GetStamp();
                if (clip != null)
                {
                    TerrainEngine.SaveStamp(_stampName.Trim(), clip, out string msg);
                    TerrainForgePlugin.Message(msg);
                    _stampName = "";
                }
                else
                {
                    TerrainForgePlugin.Message(Loc.T("set.stampnoclip"));
                }
            }
        }
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);

        GUILayout.BeginHorizontal();
        GUILayout.Label(Loc.T("set.stampload"), _rowStyle, GUILayout.Width(90f), GUILayout.Height(26f));
        _stampLoadName = GUILayout.TextField(_stampLoadName ?? "", GUILayout.Height(26f));
        if (GUILayout.Button(Loc.T("set.stamploadbtn"), _btnStyle, GUILayout.Width(130f), GUILayout.Height(26f)))
        {
            if (!string.IsNullOrEmpty((_stampLoadName ?? "").Trim()))
            {
                TerrainEngine.LoadStampToClipboard(_stampLoadName.Trim(), out string msg);
                TerrainForgePlugin.Message(msg);
                _stampLoadName = "";
            }
        }
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);

        List<string> names = TerrainEngine.StampNames();
        if (names.Count == 0)
        {
            GUILayout.Label(Loc.T("set.stampempty"), _hintStyle);
            return;
        }
        for (int i = 0; i < names.Count; i++)
        {
            string nm = names[i];
            GUILayout.BeginHorizontal();
            GUILayout.Label(nm, _rowStyle, GUILayout.Width(215f), GUILayout.Height(26f));
            if (GUILayout.Button(Loc.T("set.stamploadbtn"), _btnStyle, GUILayout.Width(120f), GUILayout.Height(26f)))
            {
                TerrainEngine.LoadStampToClipboard(nm, out string msg);
                TerrainForgePlugin.Message(msg);
            }
            if (GUILayout.Button("X", _btnStyle, GUILayout.Width(60f), GUILayout.Height(26f)))
                TerrainEngine.DeleteStamp(nm);
            GUILayout.EndHorizontal();
            GUILayout.Space(3f);
        }
    }

    /// <summary>
    /// Depth is treated as 0..500 but the slider only spans 0..200. A depth of 350 shows the slider
    /// at its end, and since changes are compared with that capped 200, an untouched slider leaves
    /// 350 alone; dragging sets a value in 0..200. The text field reaches the full range, and
    /// setting 0 with either control clears history.
    /// </summary>
    private void DrawHistorySection()
    {
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null || p.UndoDepth == null) return;
        GUILayout.Label(Loc.T("hist.title"), _hintStyle);

        int cur = Mathf.Clamp(p.UndoDepth.Value, 0, 500);
        int sliderCur = Mathf.Min(cur, 200);
        int sliderVal = Mathf.RoundToInt(GUILayout.HorizontalSlider(sliderCur, 0f, 200f));
        if (sliderVal != sliderCur)
        {
            p.UndoDepth.Value = sliderVal;
            _undoDepthText = sliderVal.ToString();
            if (sliderVal <= 0) TerrainEngine.ClearHistory();
        }

        GUILayout.BeginHorizontal();
        GUILayout.Label(Loc.T("hist.exact"), _rowStyle, GUILayout.Width(250f), GUILayout.Height(26f));
        string shown = _undoDepthText ?? cur.ToString();
        string typed = GUILayout.TextField(shown, GUILayout.Width(235f), GUILayout.Height(26f));
        // Only changed text is parsed; unparsable text stays in the field and leaves config
        // unchanged. Typing "600" stores 500 while the field still shows "600".
        if (typed != _undoDepthText)
        {
            _undoDepthText = typed;
            int parsed;
            if (int.TryParse(typed, out parsed))
            {
                parsed = Mathf.Clamp(parsed, 0, 500);
                if (parsed != p.UndoDepth.Value)
                {
                    p.UndoDepth.Value = parsed;
                    if (parsed <= 0) TerrainEngine.ClearHistory();
                }
            }
        }
        GUILayout.EndHorizontal();

        // Shows how many undo and redo steps are currently held.
        GUILayout.Label(Loc.F("hist.saved", TerrainEngine.UndoCount, TerrainEngine.RedoCount), _hintStyle);
    }

    /// <summary>
    /// Each row binds one config entry directly; changes apply at once and are saved when the menu
    /// closes.
    /// </summary>
    private void DrawSettingsTabContent()
    {
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null) return;
        SettingHeader(Loc.T("set.general"));
        CycleRow(Loc.T("set.language"), p.Language.Value.ToString(), () =>
        {
            ModLanguage[] cycle = { ModLanguage.Auto, ModLanguage.English, ModLanguage.Español, ModLanguage.Français, ModLanguage.Deutsch, ModLanguage.Русский, ModLanguage.中文, ModLanguage.繁體中文, ModLanguage.日本語, ModLanguage.한국어, ModLanguage.Polski, ModLanguage.Português, ModLanguage.Türkçe, ModLanguage.Українська, ModLanguage.Italiano };
            // A value outside the cycle gives IndexOf -1, so the next click lands on index 0,
            // Auto.
            int cur = Array.IndexOf(cycle, p.Language.Value);
            p.Language.Value = cycle[(cur + 1) % cycle.Length];
        });
        SettingHeader(Loc.T("set.tool"));
        BoolToggle(Loc.T("set.tooltint"), p.ToolTint);
        CycleRow(Loc.T("set.toolcolor"), p.ToolTintColor.Value, () =>
        {
            string[] palette = { "#4FC3F7", "#FFC400", "#8BC34A", "#FF5252", "#AB47BC", "#FFFFFF" };
            // A color not in the palette likewise moves to the first palette entry on the next
            // click.
            int cur = Array.IndexOf(palette, p.ToolTintColor.Value);
            p.ToolTintColor.Value = palette[(cur + 1) % palette.Length];
        });
        BoolToggle(Loc.T("set.autogive"), p.AutoGiveTool);
        BoolToggle(Loc.T("set.blockvanilla"), p.BlockVanillaTerrainTools);
        // Four stamp tool modes, cycled by enum index modulo 4.
        CycleRow(Loc.T("set.stamptool"), StampToolModeText(p.StampToolMode.Value), () => p.StampToolMode.Value = (StampToolMode)(((int)p.StampToolMode.Value + 1) % 4));

        SettingHeader(Loc.T("set.view"));
        BoolToggle(Loc.T("set.preview"), p.ShowPreview);
        BoolToggle(Loc.T("set.guides"), p.ShowGuides);
        BoolToggle(Loc.T("set.slopeheatmap"), p.ShowSlopeHeatmap);
        BoolToggle(Loc.T("set.heightheatmap"), p.ShowHeightHeatmap);
        BoolToggle(Loc.T("set.effects"), p.PlayEffects);

        SettingHeader(Loc.T("set.vanilla"));
        BoolToggle(Loc.T("set.nocost"), p.NoBuildCost);
        BoolToggle(Loc.T("set.protected"), p.AllowInProtectedZones);

        SettingHeader(Loc.T("set.server"));
        BoolToggle(Loc.T("set.deltalimit"), p.UnlockDeltaLimit);
        BoolToggle(Loc.T("set.allow"), p.AllowTerrainEdits);
        BoolToggle(Loc.T("set.adminonly"), p.AdminOnlyEdits);
        BoolToggle(Loc.T("set.respectwards"), p.RespectWards);
        FloatSlider(Loc.T("set.radiuscap"), p.RadiusCap, 0f, 100f, "0.#");
        FloatSlider(Loc.T("set.deltacap"), p.DeltaCap, 0f, 64f, "0.#");
        // Per-frame chunk count is held to whole numbers from 1 to 32 by IntSlider.
        IntSlider(Loc.T("set.chunkcomps"), p.ChunkCompsPerFrame, 1, 32);
    }

    private void SettingHeader(string text)
    {
        GUILayout.Space(6f);
        GUILayout.Label(text, _topicStyle);
    }

    /// <summary>
    /// The value text is the button itself; onClick picks the next value, so the wrap rules live in
    /// the callers.
    /// </summary>
    private void CycleRow(string label, string value, Action onClick)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(label, _rowStyle, GUILayout.Width(215f), GUILayout.Height(26f));
        if (GUILayout.Button(value, _btnStyle, GUILayout.Width(205f), GUILayout.Height(26f)))
            onClick();
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);
    }

    /// <summary>
    /// One button per option, with index current drawn in the capture style; the clicked index goes
    /// to onSelect.
    /// </summary>
    private void SegmentedRow(string label, string[] options, int current, Action<int> onSelect)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(label, _rowStyle, GUILayout.Width(215f), GUILayout.Height(26f));
        for (int i = 0; i < options.Length; i++)
        {
            bool sel = current == i;
            if (GUILayout.Button(options[i], sel ? _capturingBtnStyle : _btnStyle, GUILayout.Height(26f)))
                onSelect(i);
        }
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);
    }

    /// <summary>
    /// The label shows the value in fmt; only a slider move beyond Approximately writes the entry,
    /// so an idle slider leaves config untouched each pass.
    /// </summary>
    private void FloatSlider(string label, BepInEx.Configuration.ConfigEntry<float> entry, float min, float max, string fmt)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(label + ": " + entry.Value.ToString(fmt), _rowStyle, GUILayout.Width(215f), GUILayout.Height(26f));
        float newVal = GUILayout.HorizontalSlider(entry.Value, min, max, GUILayout.Width(205f), GUILayout.Height(26f));
        if (!Mathf.Approximately(newVal, entry.Value)) entry.Value = newVal;
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);
    }

    private void IntSlider(string label, BepInEx.Configuration.ConfigEntry<int> entry, int min, int max)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(label + ": " + entry.Value, _rowStyle, GUILayout.Width(215f), GUILayout.Height(26f));
        // The slider returns a float; rounding snaps it to whole steps, so 7.6 becomes 8.
        int newVal = Mathf.RoundToInt(GUILayout.HorizontalSlider(entry.Value, min, max, GUILayout.Width(205f), GUILayout.Height(26f)));
        if (newVal != entry.Value) entry.Value = newVal;
        GUILayout.EndHorizontal();
        GUILayout.Space(3f);
    }

    private void BoolToggle(string label, BepInEx.Configuration.ConfigEntry<bool> entry)
    {
        // Drawn as a button-styled toggle; the entry is written only when the state flips.
        bool newVal = GUILayout.Toggle(entry.Value, label, _btnStyle, GUILayout.Height(26f));
        if (newVal != entry.Value) entry.Value = newVal;
        GUILayout.Space(3f);
    }

    /// <summary>
    /// Circle is the label for any value not listed.
    /// </summary>
    private static string ShapeText(TerrainShape s) { switch (s) { case TerrainShape.Square: return Loc.T("shape.square"); case TerrainShape.Line: return Loc.T("shape.line"); case TerrainShape.Rect: return Loc.T("shape.rect"); case TerrainShape.Poly: return Loc.T("shape.poly"); default: return Loc.T("shape.circle"); } }
    private static string RampModeText(RampMode m) { switch (m) { case RampMode.FixedAngle: return Loc.T("rampmode.fixed"); case RampMode.Path: return Loc.T("rampmode.path"); default: return Loc.T("rampmode.two"); } }
    /// <summary>
    /// Full is the label for any value other than Bumps and Dips.
    /// </summary>
    private static string SmoothModeText(SmoothMode m) { switch (m) { case SmoothMode.Bumps: return Loc.T("smooth.bumps"); case SmoothMode.Dips: return Loc.T("smooth.dips"); default: return Loc.T("smooth.full"); } }
    /// <summary>
    /// Values not listed, including the fourth cycle step, show as pointy.
    /// </summary>
    private static string FalloffModeText(FalloffMode m) { switch (m) { case FalloffMode.Flat: return Loc.T("falloff.flat"); case FalloffMode.Smooth: return Loc.T("falloff.smooth"); case FalloffMode.Linear: return Loc.T("falloff.linear"); default: return Loc.T("falloff.pointy"); } }
    /// <summary>
    /// Values not listed show the pointy shore label.
    /// </summary>
    private static string ShoreFalloffModeText(ShoreFalloffMode m) { switch (m) { case ShoreFalloffMode.Linear: return Loc.T("shorefalloff.linear"); case ShoreFalloffMode.Smooth: return Loc.T("shorefalloff.smooth"); case ShoreFalloffMode.Flat: return Loc.T("shorefalloff.flat"); default: return Loc.T("shorefalloff.pointy"); } }
    /// <summary>
    /// Values other than the three listed get the main label.
    /// </summary>
    private static string StampToolModeText(StampToolMode m) { switch (m) { case StampToolMode.Any: return Loc.T("stamptool.any"); case StampToolMode.Pickaxe: return Loc.T("stamptool.pickaxe"); case StampToolMode.TerrainForgeTool: return Loc.T("stamptool.rod"); default: return Loc.T("stamptool.main"); } }

    // ---------------- Help tab (localized) ----------------
    private void DrawHelpTabContent()
    {
        // Each topic is a localized title followed by its body text.
        Topic(Loc.T("help.what.t")); Body(Loc.T("help.what.b"));
        Topic(Loc.T("help.tool.t")); Body(Loc.T("help.tool.b"));
        Topic(Loc.T("help.ops.t")); Body(Loc.T("help.ops.b"));
        Topic(Loc.T("help.controls.t")); Body(Loc.T("help.controls.b"));
        Topic(Loc.T("help.preview.t")); Body(Loc.T("help.preview.b"));
        Topic(Loc.T("help.stamp.t")); Body(Loc.T("help.stamp.b"));
        Topic(Loc.T("help.mp.t")); Body(Loc.T("help.mp.b"));
        Topic(Loc.T("help.save.t")); Body(Loc.T("help.save.b"));
    }

    private void Topic(string text) { GUILayout.Space(10f); GUILayout.Label(text, _topicStyle); }
    /// <summary>
    /// Body labels wrap and allow rich-text tags in the localized strings.
    /// </summary>
    private void Body(string text) { GUILayout.Label(text, _bodyStyle); }

    // ---------------- Skin ----------------
    private void EnsureSkin()
    {
        // GUI.skin can only be used inside OnGUI, so the styles are built there on the first pass;
        // _winStyle is checked as the built flag.
        if (_winStyle != null) return;
        Font gf = TerrainBrush.GameFont();

        Color colPanelDark = TerrainTheme.PanelDark;
        Color colPanelHeader = TerrainTheme.PanelHeader;
        Color colGold = TerrainTheme.Gold;
        Color colGoldBright = TerrainTheme.GoldBright;
        Color colPanelBg = TerrainTheme.PanelBg;
        Color colBtn = TerrainTheme.Button;
        Color colBtnHover = TerrainTheme.ButtonHover;
        Color colBtnActive = TerrainTheme.ButtonActive;
        Color colText = TerrainTheme.TextWhite;
        Color colTextDim = TerrainTheme.TextDim;

        _texPanel = MakeTex(colPanelDark);
        // Left white so the dimming color comes entirely from GUI.color when the backdrop is
        // drawn.
        _texBackdrop = MakeTex(Color.white);
        _texHeader = MakeTex(colPanelHeader);
        _texPanelBg = MakeTex(colPanelBg);
        _texBtn = MakeTex(colBtn);
        _texBtnHover = MakeTex(colBtnHover);
        _texBtnActive = MakeTex(colBtnActive);
        // The capture button uses the active color in all states so a pending rebind stands out.
        _texCapture = MakeTex(colBtnActive);

        // Every window state uses the same panel texture so focus changes don't alter the look.
        _winStyle = new GUIStyle(GUI.skin.window)
        {
            normal = { background = _texPanel },
            focused = { background = _texPanel },
            onNormal = { background = _texPanel },
            onFocused = { background = _texPanel },
            padding = new RectOffset(16, 16, 16, 16),
            font = gf,
            border = new RectOffset(4, 4, 4, 4),
            stretchWidth = true,
            stretchHeight = true
        };

        _boxStyle = new GUIStyle
        {
            normal = { background = _texPanelBg },
            padding = new RectOffset(10, 10, 10, 10),
            margin = new RectOffset(4, 4, 4, 4),
            stretchWidth = true
        };

        _headerStyle = new GUIStyle
        {
            normal = { background = _texHeader },
            padding = new RectOffset(12, 12, 8, 8)
        };

        _titleStyle = new GUIStyle(GUI.skin.label) { fontSize = 18, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleLeft, font = gf };
        _titleStyle.normal.textColor = colGoldBright;

        _hintStyle = new GUIStyle(GUI.skin.label) { fontSize = 12, alignment = TextAnchor.MiddleLeft, wordWrap = true, font = gf };
        _hintStyle.normal.textColor = colTextDim;

        // Copied from the hint style, so it keeps its font size and wrapping but is bold gold.
        _capturingStyle = new GUIStyle(_hintStyle);
        _capturingStyle.normal.textColor = colGoldBright;
        _capturingStyle.fontStyle = FontStyle.Bold;

        _rowStyle = new GUIStyle(GUI.skin.label) { fontSize = 13, alignment = TextAnchor.MiddleLeft, padding = new RectOffset(8, 8, 2, 2), font = gf };
        _rowStyle.normal.textColor = colText;

        _capturingBtnStyle = MakeButtonStyle(gf, _texCapture, _texCapture, _texCapture, colGoldBright);
        _capturingBtnStyle.fontStyle = FontStyle.Bold;
        _capturingBtnStyle.fontSize = 13;

        // button style
        _btnStyle = MakeButtonStyle(gf, _texBtn, _texBtnHover, _texBtnActive, colText);

        _closeStyle = MakeButtonStyle(gf, _texBtn, _texBtnHover, _texBtnActive, TerrainTheme.Danger);
        _closeStyle.fontSize = 14;
        _closeStyle.fontStyle = FontStyle.Bold;

        _gripStyle = new GUIStyle(GUI.skin.label)
        {
            fontSize = 16,
            alignment = TextAnchor.MiddleCenter,
            font = gf
        };
        _gripStyle.normal.textColor = colTextDim;

        _iconBtnStyle = new GUIStyle(GUI.skin.button)
        {
            padding = new RectOffset(3, 3, 3, 3),
            margin = new RectOffset(2, 2, 2, 2),
            font = gf,
            normal = { background = _texBtn },
            hover = { background = _texBtnHover },
            active = { background = _texBtnActive }
        };
        // Selected icon buttons keep the active background in every state.
        _iconBtnSelStyle = new GUIStyle(_iconBtnStyle)
        {
            normal = { background = _texBtnActive },
            hover = { background = _texBtnActive },
            active = { background = _texBtnActive }
        };

        _iconCapStyle = new GUIStyle(GUI.skin.label) { fontSize = 10, alignment = TextAnchor.MiddleCenter, clipping = TextClipping.Clip, font = gf };
        _iconCapStyle.normal.textColor = colTextDim;
        _iconCapSelStyle = new GUIStyle(_iconCapStyle);
        _iconCapSelStyle.normal.textColor = colGoldBright;

        _iconOnlyStyle = new GUIStyle(GUI.skin.label) { alignment = TextAnchor.MiddleCenter, padding = new RectOffset(0, 0, 0, 0), margin = new RectOffset(1, 1, 0, 0) };

        // The on-states style the selected tab, since tabs are drawn as toggles.
        _tabStyle = new GUIStyle(GUI.skin.button) { fontSize = 13, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleCenter, padding = new RectOffset(12, 12, 6, 6), font = gf, normal = { background = _texBtn, textColor = colTextDim }, hover = { background = _texBtnHover, textColor = colGold }, active = { background = _texBtnActive, textColor = colGoldBright }, onNormal = { background = _texBtnActive, textColor = colGoldBright }, onHover = { background = _texBtnActive, textColor = colGoldBright }, onActive = { background = _texBtnActive, textColor = colGoldBright }, stretchWidth = true, fixedHeight = 30f };

        _topicStyle = new GUIStyle(GUI.skin.label) { fontSize = 14, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleLeft, font = gf };
        _topicStyle.normal.textColor = colGold;

        _bodyStyle = new GUIStyle(GUI.skin.label) { fontSize = 12, alignment = TextAnchor.UpperLeft, wordWrap = true, richText = true, font = gf };
        _bodyStyle.normal.textColor = colText;

        _scrollStyle = new GUIStyle(GUI.skin.scrollView) { normal = { background = _texPanelBg }, padding = new RectOffset(0, 12, 0, 0) };
        _scrollBarStyle = new GUIStyle(GUI.skin.verticalScrollbar) { normal = { background = MakeTex(new Color(0.10f, 0.10f, 0.12f, 0.5f)) }, fixedWidth = 14f, stretchWidth = false };
        _scrollBarThumbStyle = new GUIStyle(GUI.skin.verticalScrollbarThumb) { normal = { background = MakeTex(new Color(0.3f, 0.3f, 0.35f, 0.8f)) }, hover = { background = MakeTex(new Color(0.4f, 0.4f, 0.45f, 0.9f)) }, active = { background = MakeTex(new Color(0.5f, 0.5f, 0.55f, 1f)) }, fixedWidth = 12f, stretchWidth = false, padding = new RectOffset(1, 1, 4, 4), margin = new RectOffset(0, 0, 4, 4) };
    }

    /// <summary>
    /// Hover and active text is white whatever the normal color; focused matches normal so keyboard
    /// focus looks unchanged.
    /// </summary>
    private static GUIStyle MakeButtonStyle(Font font, Texture2D normal, Texture2D hover, Texture2D active, Color text)
    {
        return new GUIStyle(GUI.skin.button)
        {
            fontSize = 14,
            alignment = TextAnchor.MiddleCenter,
            padding = new RectOffset(8, 8, 4, 4),
            font = font,
            normal = { background = normal, textColor = text },
            hover = { background = hover, textColor = Color.white },
            active = { background = active, textColor = Color.white },
            focused = { background = normal, textColor = text }
        };
    }

    /// <summary>
    /// A 1x1 texture stretched as a GUI background gives a flat color. HideAndDontSave keeps it out
    /// of the hierarchy and from being unloaded with a scene; Apply uploads the pixel.
    /// </summary>
    private static Texture2D MakeTex(Color c)
    {
        Texture2D t = new Texture2D(1, 1);
        t.hideFlags = HideFlags.HideAndDontSave;
        t.SetPixel(0, 0, c);
        t.Apply();
        return t;
    }

    /// <summary>
    /// Fires on the frame the main key or mouse button goes down while every stored modifier is
    /// held. Extra held keys are not checked, so a Ctrl+Z binding also fires with Ctrl+Shift+Z.
    /// Modifiers are matched by exact key code, and Capture stores left-hand codes.
    /// </summary>
    private static bool ShortcutDown(KeyboardShortcut s)
    {
        KeyCode main = s.MainKey;
        // An unbound shortcut never fires.
        if (main == KeyCode.None) return false;
        bool mainDown;
        switch (main)
        {
            case KeyCode.Mouse0: mainDown = Input.GetMouseButtonDown(0); break;
            case KeyCode.Mouse1: mainDown = Input.GetMouseButtonDown(1); break;
            case KeyCode.Mouse2: mainDown = Input.GetMouseButtonDown(2); break;
            default: mainDown = Input.GetKeyDown(main); break;
        }
        if (!mainDown) return false;
        var mods = s.Modifiers;
        if (mods != null)
            foreach (KeyCode m in mods) if (!Input.GetKey(m)) return false;
        return true;
    }

    /// <summary>
    /// Finds the preset whose fields all equal the current settings exactly; with no match
    /// FindIndex gives -1 and the cycle starts at the first preset. With three presets and the
    /// current one at index 2, next is (2+1)%3 = 0.
    /// </summary>
    internal static void CycleNextProfile()
    {
        TerrainForgePlugin p = TerrainForgePlugin.Instance;
        if (p == null) return;
        var profiles = TerrainPresets.Load();
        if (profiles.Count == 0) return;
        int current = profiles.FindIndex(x =>
            x.Radius == p.Radius.Value &&
            x.Softness == p.Softness.Value &&
            x.Operation == p.DefaultOperation.Value &&
            x.Shape == p.Shape.Value &&
            x.Paint == p.Paint.Value &&
            x.RampMode == p.RampMode.Value &&
            x.SlopeAngle == p.SlopeAngle.Value &&
            x.SmoothMode == p.SmoothMode.Value &&
            x.RaiseDelta == p.RaiseDelta.Value &&
            x.PaintStrength == p.PaintStrength.Value &&
            x.FalloffPower == p.FalloffPower.Value &&
            x.ShoreOffset == p.ShoreOffset.Value);
        int next = (current + 1) % profiles.Count;
        TerrainPresets.ApplyPreset(profiles[next]);
        TerrainBrush.RequestClearMarks();
        TerrainForgePlugin.Message("Perfil: " + profiles[next].Name);
    }

    /// <summary>
    /// Bind is a reference, so writing _entries[i].Bind.Value reaches the shared config entry even
    /// though indexing a List of structs returns a copy.
    /// </summary>
    private struct Entry
    {
        public string Label;
        public ConfigEntry<KeyboardShortcut> Bind;
    }
}
