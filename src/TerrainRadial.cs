/*
 * Runs a hold-to-open radial picker for the terrain tool. Update checks the plugin state, the
 * local player, open game panels and the equipped tool. While the radial key is held, it tracks
 * the selection from mouse direction or the scroll wheel, and applies it on confirm or on key
 * release. OnGUI draws the wheel each frame from a cached ring texture that is rebuilt only when
 * the selection, page or paint changes, then adds icons, labels and a hub disc on top. Opening
 * saves the cursor visibility and lock mode, and Close puts them back, so each open must end in
 * Close.
 */
using System;
using UnityEngine;

namespace TerrainForge
{
    // Radial tool menu: holding the radial key opens a pie wheel at the screen centre. Pointing
    // at a segment or scrolling selects it; releasing the key or pressing confirm applies it.
    // Two pages: terrain operations and stamp/history tools.
    internal sealed class TerrainRadial : MonoBehaviour
    {
        /// <summary>
        /// Which list the wheel shows. Switching pages resets the selection: the Operations page
        /// starts on the configured default, the Tools page on its first entry.
        /// </summary>
        private enum Page
        {
            Operations,
            Tools,
        }

        /// <summary>
        /// Declaration order here is the clockwise segment order on the Tools page, because s_tools
        /// comes from Enum.GetValues, which returns members sorted by value (0 to 5).
        /// </summary>
        private enum ToolAction
        {
            Copy,
            Paste,
            Undo,
            Redo,
            PreviousStamp,
            NextStamp,
        }

        private static readonly ToolAction[] s_tools = (ToolAction[])Enum.GetValues(typeof(ToolAction));

        /// <summary>
        /// True from the frame the radial key is first seen held until Close runs; OnGUI draws
        /// nothing while it is false.
        /// </summary>
        public static bool Open { get; private set; }

        // ---- geometry ------------------------------------------------------------
        private const int TexSize = 384;
        /// <summary>
        /// Centre offset inside the baked texture, 192 px.
        /// </summary>
        private static float Half => TexSize / 2f;
        /// <summary>
        /// Ring radii in pixels, used both to bake the texture and to hit-test the mouse, so the
        /// drawn ring and the hover area match.
        /// </summary>
        private static float InnerR => 0.32f * TexSize;    // 122.88
        private static float OuterR => 0.49f * TexSize;    // 188.16

        /// <summary>
        /// Array order is the clockwise segment order starting straight up; nine entries give 40°
        /// segments. If the configured default is not in this list, opening falls back to index 0.
        /// </summary>
        private static readonly TerrainOperation[] s_ops =
        {
            TerrainOperation.Flatten,
            TerrainOperation.Raise,
            TerrainOperation.Lower,
            TerrainOperation.Smooth,
            TerrainOperation.Paint,
            TerrainOperation.Restore,
            TerrainOperation.Ramp,
            TerrainOperation.Shore,
            TerrainOperation.CopyPaste,
        };

        /// <summary>
        /// Sector colours feed BuildWheel; the text colours feed the GUIStyles built in
        /// EnsureStyle.
        /// </summary>
        private static readonly Color SectorDark = TerrainTheme.SectorDark;
        private static readonly Color SectorGold = TerrainTheme.SectorGold;
        private static readonly Color HubColor = TerrainTheme.Hub;
        private static readonly Color GoldText = TerrainTheme.TextGold;
        private static readonly Color WarmWhite = TerrainTheme.TextWhite;
        private static readonly Color DarkText = TerrainTheme.DarkText;
        private static readonly Color DimText = TerrainTheme.TextDim;

        /// <summary>
        /// Index into the current page's array; -1 counts as nothing selected, which blocks
        /// ApplySel and makes the hub show the default operation.
        /// </summary>
        private int _sel = -1;
        /// <summary>
        /// Latched once the cancel key is pressed; the wheel stays open, but release or confirm
        /// then closes it without applying anything.
        /// </summary>
        private bool _cancel;
        /// <summary>
        /// Cursor state captured on open and restored by Close.
        /// </summary>
        private bool _cursorWasVisible;
        private CursorLockMode _cursorLock;
        private Page _page = Page.Operations;
        /// <summary>
        /// Set when scrolling changes the selection, so hover does not override it at once; cleared
        /// when the mouse moves more than 3 px between frames.
        /// </summary>
        private bool _scrollSelectionActive;
        private Vector2 _lastMousePosition;

        private Texture2D _wheel;
        private int _wheelSel = int.MinValue;   // selection the wheel was baked for
        private TerrainPaint _wheelPaint;
        /// <summary>
        /// Built once in EnsureStyle together with the label styles; a non-null _labelStyle means
        /// both exist.
        /// </summary>
        private Texture2D _hubTex;
        private GUIStyle _labelStyle;
        private GUIStyle _labelSelStyle;
        private GUIStyle _centerLabelStyle;
        private GUIStyle _hintStyle;

        /// <summary>
        /// Each early return closes an open wheel first, so the cursor is restored whenever the
        /// plugin is off, the keybind menu is open, there is no local player, the console,
        /// inventory or a text input is visible, or the tool is not equipped.
        /// </summary>
        private void Update()
        {
            TerrainForgePlugin p = TerrainForgePlugin.Instance;
            if (p == null || !p.Enabled.Value || TerrainKeybinds.MenuOpen)
            {
                if (Open)
                {
                    Close();
                }

                return;
            }

            Player player = Player.m_localPlayer;
            if (player == null)
            {
                if (Open)
                {
                    Close();
                }

                return;
            }

            if (Console.IsVisible() || InventoryGui.IsVisible() || TextInput.IsVisible())
            {
                if (Open)
                {
                    Close();
                }

                return;
            }

            ItemDrop.ItemData held = TerrainBrush.GetHeldItem(player);
            if (!TerrainBrush.IsToolEquipped(p, held))
            {
                if (Open)
                {
                    Close();
                }

                return;
            }

            if (!Open)
            {
                if (TerrainBrush.Held(p.RadialKey.Value))
                {
                    Open = true;
                    _page = Page.Operations;
                    // Starting on the configured operation means opening and releasing without
                    // moving keeps it; IndexOf gives -1 when the operation is not in s_ops.
                    _sel = Array.IndexOf(s_ops, p.DefaultOperation.Value);
                    if (_sel < 0)
                    {
                        _sel = 0;
                    }

                    _cancel = false;
                    _scrollSelectionActive = false;
                    _lastMousePosition = Input.mousePosition;
                    // Give the cursor back so the player can see the wheel; restore on close.
                    _cursorWasVisible = Cursor.visible;
                    _cursorLock = Cursor.lockState;
                    Cursor.visible = true;
                    Cursor.lockState = CursorLockMode.None;
                    // Drops any IMGUI control that holds mouse or keyboard focus, so the wheel
                    // starts with no active widget.
                    GUIUtility.hotControl = 0;
                    GUIUtility.keyboardControl = 0;
                }

                // The opening frame returns before reading input, so selection, confirm and
                // release are first checked on the next frame.
                return;
            }

            // ---------------------------------------------------------------- visible
            if (TerrainBrush.Pressed(p.RadialCancelKey.Value))
            {
                _cancel = true;
            }

            if (TerrainBrush.Pressed(p.RadialToolsKey.Value))
            {
                _page = _page == Page.Operations ? Page.Tools : Page.Operations;
                _sel = _page == Page.Operations
                    ? Mathf.Max(0, Array.IndexOf(s_ops, p.DefaultOperation.Value))
                    : 0;
                _scrollSelectionActive = false;
            }

            int count = _page == Page.Operations ? s_ops.Length : s_tools.Length;
            Vector2 m = Input.mousePosition;
            float wheel = TerrainBrush.WheelDelta();
            if (Mathf.Abs(wheel) > 0.01f)
            {
                // Positive scroll steps counter-clockwise and negative steps clockwise. The double
                // modulo wraps negatives: with _sel 0, dir -1 and count 9, ((-1 % 9) + 9) % 9 = 8.
                int dir = wheel > 0f ? -1 : 1;
                _sel = ((_sel + dir) % count + count) % count;
                _scrollSelectionActive = true;
            }
            else
            {
                if (_scrollSelectionActive)
                {
                    Vector2 mouseDelta = m - _lastMousePosition;
                    // 9 is 3 px squared.
                    if (mouseDelta.sqrMagnitude > 9f)
                    {
                        _scrollSelectionActive = false;
                    }
                }

                if (!_scrollSelectionActive)
                {
                    // Hover is -1 inside the hub or past the ring, so moving back to the centre
                    // keeps the last selection.
                    int hover = HoverFromMouse(m, count);
                    if (hover >= 0)
                    {
                        _sel = hover;
                    }
                }
            }

            _lastMousePosition = m;

            // Confirm applies and closes at once, without waiting for the radial key to be
            // released.
            if (TerrainBrush.Pressed(p.RadialConfirmKey.Value) && !_cancel && _sel >= 0)
            {
                ApplySel(p);
                Close();
                return;
            }

            // Releasing the radial key is the normal commit path; with cancel latched it only
            // closes.
            if (!TerrainBrush.Held(p.RadialKey.Value))
            {
                if (!_cancel && _sel >= 0)
                {
                    ApplySel(p);
                }

                Close();
            }
        }

        /// <summary>
        /// On the Tools page this sends one TerrainBrush request. On the Operations page it writes
        /// the choice to DefaultOperation and asks for marks to be cleared only when the value
        /// actually changes, so re-picking the current operation does nothing.
        /// </summary>
        private void ApplySel(TerrainForgePlugin p)
        {
            if (_page == Page.Tools)
            {
                if (_sel < 0 || _sel >= s_tools.Length)
                {
                    return;
                }

                switch (s_tools[_sel])
                {
                    case ToolAction.Copy:
                        TerrainBrush.RequestCopyStamp();
                        break;
                    case ToolAction.Paste:
                        TerrainBrush.RequestPasteStamp();
                        break;
                    case ToolAction.Undo:
                        TerrainBrush.RequestUndo();
                        break;
                    case ToolAction.Redo:
                        TerrainBrush.RequestRedo();
                        break;
                    case ToolAction.PreviousStamp:
                        TerrainBrush.RequestCycleStampBack();
                        break;
                    case ToolAction.NextStamp:
                        TerrainBrush.RequestCycleStamp();
                        break;
                }

                return;
            }

            if (_sel < 0 || _sel >= s_ops.Length)
            {
                return;
            }

            if (p.DefaultOperation.Value != s_ops[_sel])
            {
                p.DefaultOperation.Value = s_ops[_sel];
                TerrainBrush.RequestClearMarks();
            }
        }

        /// <summary>
        /// Restores the cursor captured on open; OnGUI forces the cursor free on every GUI event
        /// while the wheel is open.
        /// </summary>
        private void Close()
        {
            Open = false;
            Cursor.visible = _cursorWasVisible;
            Cursor.lockState = _cursorLock;
        }

        /// <summary>
        /// Hover segment from the cursor position; -1 while it sits inside the hub or outside
        /// the ring (the caller keeps the previous selection).
        /// </summary>
        private static int HoverFromMouse(Vector2 mouse, int count)
        {
            // Offsets are measured from the screen centre, where OnGUI draws the wheel.
            // Input.mousePosition has y pointing up, so dy is positive above the centre.
            float dx = mouse.x - Screen.width * 0.5f;
            float dy = mouse.y - Screen.height * 0.5f;
            float d2 = dx * dx + dy * dy;
            float inner = InnerR;
            // 6 px of slack past the drawn rim makes the outer edge easier to hit.
            float outer = OuterR + 6f;
            if (d2 < inner * inner || d2 > outer * outer)
            {
                return -1;
            }

            return SectorFromDirection(dx, dy, count);
        }

        /// <summary>Segment index of the direction (dx, dy) — mouse offset, or texel offset.</summary>
        private static int SectorFromDirection(float dx, float dy, int count)
        {
            // The direction becomes a clockwise angle from straight up, shifted by half a segment
            // so each segment is centred on its direction. With count 9 (40°), 15° right of up
            // gives floor((15 + 20) / 40) = 0, and 25° gives 1. For 350°, floor(370 / 40) = 9, and
            // % count folds that back to 0.
            float mathAngle = Mathf.Atan2(dy, dx) * Mathf.Rad2Deg;  // east = 0, CCW
            float clockwise = Mathf.Repeat(90f - mathAngle, 360f);  // up = 0, clockwise
            float sector = 360f / count;
            return Mathf.FloorToInt((clockwise + sector * 0.5f) / sector) % count;
        }

        // ---- drawing -------------------------------------------------------------
        private void OnGUI()
        {
            if (!Open)
            {
                return;
            }

            TerrainForgePlugin p = TerrainForgePlugin.Instance;
            if (p == null)
            {
                return;
            }

            EnsureStyle();
            // keep the cursor around the wheel while picking with the mouse
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;

            TerrainPaint paint = p.Paint.Value;
            int count = _page == Page.Operations ? s_ops.Length : s_tools.Length;
            // Rebuilds the ring texture only when the selection, page or paint differs from the
            // cached ones.
            EnsureWheel(paint, count);

            float cx = Screen.width * 0.5f;
            float cy = Screen.height * 0.5f;
            const float size = TexSize;

            GUI.DrawTexture(new Rect(cx - Half, cy - Half, size, size), _wheel, ScaleMode.StretchToFill, true);

            for (int i = 0; i < count; i++)
            {
                // Uses the same clockwise-from-top layout as SectorFromDirection: segment i is
                // centred at 90° - i·sector in math angles. GUI y grows downward, so the sine is
                // subtracted. Icons and labels sit at the ring's mid-radius.
                float angle = (90f - i * (360f / count)) * Mathf.Deg2Rad;
                float r = (InnerR + OuterR) * 0.5f;
                float ix = cx + Mathf.Cos(angle) * r;
                float iy = cy - Mathf.Sin(angle) * r;
                GUI.color = Color.white;
                GUI.DrawTexture(new Rect(ix - 15f, iy - 36f + 8f, 30f, 30f), IconAt(i), ScaleMode.ScaleToFit, true);
                GUI.Label(new Rect(ix - 54f, iy + 3f, 108f, 20f), NameAt(i), i == _sel ? _labelSelStyle : _labelStyle);
            }

            // centre hub on top (also swallows the deadzone area of the baked wheel)
            GUI.DrawTexture(new Rect(cx - InnerR, cy - InnerR, InnerR * 2f, InnerR * 2f), _hubTex);
            string centerName;
            Texture centerIcon;
            // After a page switch _sel is at least 0; the default-operation branch covers a -1
            // selection.
            if (_sel >= 0)
            {
                centerName = NameAt(_sel);
                centerIcon = IconAt(_sel);
            }
            else
            {
                centerName = Loc.OpName(p.DefaultOperation.Value);
                centerIcon = TerrainUiIcons.Op(p.DefaultOperation.Value);
            }

            GUI.color = Color.white;
            GUI.DrawTexture(new Rect(cx - 19f, cy - 50f, 38f, 38f), centerIcon, ScaleMode.ScaleToFit, true);
            GUI.Label(new Rect(cx - InnerR, cy - 9f, InnerR * 2f, 28f), centerName, _centerLabelStyle);

            string pageLabel = _page == Page.Operations ? Loc.T("radial.page.ops") : Loc.T("radial.page.tools");
            GUI.Label(new Rect(cx - 100f, cy - 100f - 4f, 200f, 22f), pageLabel, _centerLabelStyle);

            // Once cancel is latched, the key hint is replaced by the cancel message until the
            // wheel closes.
            string hint = _cancel
                ? Loc.T("radial.cancel")
                : Loc.F(
                    "radial.hint",
                    p.RadialKey.Value,
                    p.RadialToolsKey.Value,
                    p.RadialConfirmKey.Value,
                    p.RadialCancelKey.Value);
            GUI.Label(new Rect(cx - OuterR, cy + OuterR - 26f, OuterR * 2f, 22f), hint, _hintStyle);
        }

        /// <summary>
        /// i must be a valid index into the current page's array; callers pass loop indices below
        /// count or a non-negative _sel.
        /// </summary>
        private Texture IconAt(int i)
        {
            return _page == Page.Operations
                ? TerrainUiIcons.Op(s_ops[i])
                : TerrainUiIcons.Tool(ToolId(s_tools[i]));
        }

        private string NameAt(int i)
        {
            return _page == Page.Operations ? Loc.OpName(s_ops[i]) : Loc.T("radial.tool." + ToolId(s_tools[i]));
        }

        /// <summary>
        /// These ids serve both as icon keys and as the suffix of the radial.tool.* localisation
        /// keys; any action not listed maps to next.
        /// </summary>
        private static string ToolId(ToolAction action)
        {
            switch (action)
            {
                case ToolAction.Copy:
                    return "copy";
                case ToolAction.Paste:
                    return "paste";
                case ToolAction.Undo:
                    return "undo";
                case ToolAction.Redo:
                    return "redo";
                case ToolAction.PreviousStamp:
                    return "prev";
                default:
                    return "next";
            }
        }

        private void EnsureWheel(TerrainPaint paint, int count)
        {
            // The page is folded into the cache key by adding 100, so selection 2 bakes as 2 on
            // Operations and as 102 on Tools. Keys stay distinct while indices are below 100.
            int key = _sel + (_page == Page.Tools ? 100 : 0);
            if (_wheel != null && _wheelSel == key && _wheelPaint == paint)
            {
                return;
            }

            if (_wheel != null)
            {
                // The old texture is destroyed before it is replaced, because HideAndDontSave
                // textures are not unloaded with scenes.
                Destroy(_wheel);
            }

            _wheel = BuildWheel(_sel, paint, count, _page);
            _wheelSel = key;
            _wheelPaint = paint;
        }

        /// <summary>
        /// Bakes the ring. Pixels outside [InnerR, OuterR] are transparent, the segment matching
        /// sel is gold and the rest are dark. Sampling at pixel centres (+0.5) keeps the ring
        /// symmetric about the texture's middle. Unity texture rows start at the bottom, matching
        /// the y-up direction SectorFromDirection expects.
        /// </summary>
        private static Texture2D BuildWheel(int sel, TerrainPaint paint, int count, Page page)
        {
            int size = TexSize;
            var tex = new Texture2D(size, size, TextureFormat.RGBA32, false) { hideFlags = HideFlags.HideAndDontSave };
            var px = new Color32[size * size];

            float half = size / 2f;
            float inner = InnerR;
            float outer = OuterR;
            float sector = 360f / count;
            for (int y = 0; y < size; y++)
            {
                float dy = y - half + 0.5f;
                for (int x = 0; x < size; x++)
                {
                    float dx = x - half + 0.5f;
                    float m = Mathf.Sqrt(dx * dx + dy * dy);
                    int index = y * size + x;
                    if (m < inner || m > outer)
                    {
                        px[index] = new Color(0f, 0f, 0f, 0f);
                        continue;
                    }

                    float clockwise = Mathf.Repeat(90f - Mathf.Atan2(dy, dx) * Mathf.Rad2Deg, 360f);
                    Color col = SectorFromDirection(dx, dy, count) == sel ? SectorGold : SectorDark;

                    // segment divider: a thin dark line on each segment boundary
                    float div = Mathf.Repeat(clockwise + sector * 0.5f, sector);
                    if (Mathf.Min(div, sector - div) < 1.2f)
                    {
                        col = Color.Lerp(col, new Color(0f, 0f, 0f, col.a), 0.55f);
                    }

                    px[index] = new Color(col.r, col.g, col.b, col.a);
                }
            }

            tex.SetPixels32(px);
            tex.Apply();
            return tex;
        }

        /// <summary>
        /// Builds a filled circle of the given diameter with transparent corners. OnGUI scales it
        /// to 2·InnerR, so it covers the ring's empty middle.
        /// </summary>
        private static Texture2D BuildDisc(int size, Color c)
        {
            var tex = new Texture2D(size, size, TextureFormat.RGBA32, false) { hideFlags = HideFlags.HideAndDontSave };
            var px = new Color32[size * size];
            float half = size / 2f;
            for (int y = 0; y < size; y++)
            {
                float dy = y - half + 0.5f;
                for (int x = 0; x < size; x++)
                {
                    float dx = x - half + 0.5f;
                    bool inside = dx * dx + dy * dy <= half * half;
                    px[y * size + x] = inside ? (Color32)c : new Color32(0, 0, 0, 0);
                }
            }

            tex.SetPixels32(px);
            tex.Apply();
            return tex;
        }

        /// <summary>
        /// Built lazily inside OnGUI because GUI.skin can only be read during GUI calls.
        /// </summary>
        private void EnsureStyle()
        {
            if (_labelStyle != null)
            {
                return;
            }

            Font font = TerrainBrush.GameFont();
            _hubTex = BuildDisc(TexSize, HubColor);
            _labelStyle = new GUIStyle(GUI.skin.label)
            {
                fontSize = 13,
                fontStyle = FontStyle.Bold,
                alignment = TextAnchor.MiddleCenter,
                font = font,
            };
            _labelStyle.normal.textColor = WarmWhite;
            // Copies the base label and changes only the colour: dark text over the gold selected
            // segment.
            _labelSelStyle = new GUIStyle(_labelStyle);
            _labelSelStyle.normal.textColor = DarkText;
            _centerLabelStyle = new GUIStyle(GUI.skin.label)
            {
                fontSize = 15,
                fontStyle = FontStyle.Bold,
                alignment = TextAnchor.MiddleCenter,
                wordWrap = true,
                font = font,
            };
            _centerLabelStyle.normal.textColor = GoldText;
            _hintStyle = new GUIStyle(GUI.skin.label)
            {
                fontSize = 12,
                alignment = TextAnchor.MiddleCenter,
                font = font,
            };
            _hintStyle.normal.textColor = DimText;
        }

        /// <summary>
        /// Releases both generated textures, which use HideAndDontSave and would otherwise outlive
        /// this component.
        /// </summary>
        private void OnDestroy()
        {
            if (_wheel != null)
            {
                Destroy(_wheel);
            }

            if (_hubTex != null)
            {
                Destroy(_hubTex);
            }
        }
    }
}
