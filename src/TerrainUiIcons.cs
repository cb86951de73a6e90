/*
 * Draws small icons pixel by pixel into 44x44 RGBA textures and caches them by string key. Each
 * public builder (Op, Shape, Tool) first checks the cache, then registers a new texture through
 * NewTex before drawing into a cleared pixel buffer: a dark disc, an accent ring on its edge, then
 * a glyph. Finish uploads the buffer. Every shape is built from Disc: Line stamps discs along a
 * segment, and RectOutline, Poly and Wave chain Lines. Clear destroys the cached textures and
 * empties the cache, so the next request draws them again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TerrainForge
{
    /// <summary>
    /// Procedurally-generated icons for the tool UI. Tool, operation and shape icons are drawn
    /// into a 44x44 Texture2D and cached by key.
    /// </summary>
    internal static class TerrainUiIcons
    {
        /// <summary>
        /// N is the side length of every icon, and Px drops any coordinate outside 0..N-1, so
        /// shapes that reach past the edge are clipped rather than throwing.
        /// </summary>
        private const int N = 44;
        /// <summary>
        /// The builders test cached != null, which is false for a texture Unity has destroyed, so a
        /// destroyed entry is drawn again instead of being returned.
        /// </summary>
        private static readonly Dictionary<string, Texture2D> Cache = new Dictionary<string, Texture2D>();
        private static readonly Color Bg = new Color(0.10f, 0.10f, 0.12f, 1f);

        public static Texture2D Op(TerrainOperation op)
        {
            string key = "op:" + (int)op;
            if (Cache.TryGetValue(key, out Texture2D cached) && cached != null) return cached;
            // The paint argument is fixed, and the texture is cached after the first call, so the
            // icon colour never follows the selected paint.
            Color accent = TerrainBrush.OpColor(op, TerrainPaint.Cultivated, false);
            Texture2D tex = NewTex(key);
            Color32[] px = Blank();
            // A disc of radius 19 centred at 22 leaves a transparent margin of about three pixels.
            // The ring then covers the band from radius 16.5 to 19 over the disc's edge.
            Disc(px, 22, 22, 19, Bg);
            Ring(px, 22, 22, 19, 2.5f, accent);
            Glyph(px, op, accent);
            Finish(tex, px);
            return tex;
        }

        /// <summary>Brush-shape silhouette for a shape.</summary>
        public static Texture2D Shape(TerrainShape shape)
        {
            string key = "shape:" + (int)shape;
            if (Cache.TryGetValue(key, out Texture2D cached) && cached != null) return cached;
            Color accent = TerrainTheme.TextGold;
            Texture2D tex = NewTex(key);
            Color32[] px = Blank();
            Disc(px, 22, 22, 19, Bg);
            Ring(px, 22, 22, 19, 2.5f, accent);
            float cx = 22, cy = 22;
            switch (shape)
            {
                case TerrainShape.Circle: Ring(px, cx, cy, 11, 3f, accent); break;
                case TerrainShape.Square: RectOutline(px, cx - 11, cy - 11, cx + 11, cy + 11, 3f, accent); break;
                // Besides the bar, the Line shape gets a round dot at each end, at x = 10 and x =
                // 34.
                case TerrainShape.Line:
                    Line(px, cx - 12, cy, cx + 12, cy, 3f, accent);
                    Disc(px, cx - 12, cy, 3f, accent); Disc(px, cx + 12, cy, 3f, accent); break;
                case TerrainShape.Rect: RectOutline(px, cx - 13, cy - 8, cx + 13, cy + 8, 3f, accent); break;
                // The six-sided outline has its vertices at radius 12 and starts on the right of
                // the centre.
                case TerrainShape.Poly: Poly(px, cx, cy, 12f, 6, 3f, accent); break;
            }
            Finish(tex, px);
            return tex;
        }

        public static Texture2D Tool(string id)
        {
            string key = "tool:" + id;
            if (Cache.TryGetValue(key, out Texture2D cached) && cached != null) return cached;
            Color accent = TerrainTheme.TextGold;
            Texture2D tex = NewTex(key);
            Color32[] px = Blank();
            Disc(px, 22, 22, 19, Bg);
            Ring(px, 22, 22, 19, 2.5f, accent);
            float cx = 22, cy = 22;
            // Unknown ids fall through to the default case, so they get the forward arrow.
            switch (id)
            {
                case "copy": // sheet with two text lines
                    RectOutline(px, cx - 9, cy - 8, cx + 6, cy + 9, 2f, accent);
                    Line(px, cx - 5, cy + 3, cx + 2, cy + 3, 1.5f, accent);
                    Line(px, cx - 5, cy - 1, cx + 2, cy - 1, 1.5f, accent); break;
                case "paste": // sheet + small tab
                    RectOutline(px, cx - 8, cy - 9, cx + 8, cy + 8, 2f, accent);
                    RectOutline(px, cx - 4, cy + 5, cx + 4, cy + 11, 2f, accent); break;
                // With a centre of 22, the shaft runs from (13,26) to (27,26) and both head
                // strokes leave from (13,26), forming a left-pointing arrow. Redo mirrors it.
                case "undo":
                    Line(px, cx - 9, cy + 4, cx + 5, cy + 4, 3f, accent);
                    Line(px, cx - 9, cy + 4, cx - 3, cy + 10, 3f, accent);
                    Line(px, cx - 9, cy + 4, cx - 3, cy - 2, 3f, accent); break;
                case "redo":
                    Line(px, cx + 9, cy + 4, cx - 5, cy + 4, 3f, accent);
                    Line(px, cx + 9, cy + 4, cx + 3, cy + 10, 3f, accent);
                    Line(px, cx + 9, cy + 4, cx + 3, cy - 2, 3f, accent); break;
                case "prev":
                    // In sideways mode, up = false gives a left-pointing triangle and up = true a
                    // right-pointing one.
                    Tri(px, cx, cy, 9f, 10f, false, accent, true); break;
                default: // "next"
                    Tri(px, cx, cy, 9f, 10f, true, accent, true); break;
            }
            Finish(tex, px);
            return tex;
        }

        public static void Clear()
        {
            // Object here resolves to UnityEngine.Object. The textures carry HideAndDontSave, so
            // scene loads do not free them, and this loop destroys them.
            foreach (Texture2D t in Cache.Values) if (t != null) Object.Destroy(t);
            Cache.Clear();
        }

        // ---- glyphs ----

        private static void Glyph(Color32[] px, TerrainOperation op, Color c)
        {
            float cx = 22, cy = 22;
            switch (op)
            {
                case TerrainOperation.Raise: Tri(px, cx, cy, 9f, 9f, true, c); break;
                case TerrainOperation.Lower: Tri(px, cx, cy, 9f, 9f, false, c); break;
                case TerrainOperation.Smooth:
                    Line(px, cx - 9, cy + 3, cx + 9, cy + 3, 2f, c);
                    Line(px, cx - 9, cy - 3, cx + 9, cy - 3, 2f, c); break;
                case TerrainOperation.Restore:
                    Ring(px, cx, cy, 8f, 3f, c);
                    Disc(px, cx + 8, cy + 6, 2.5f, c); break;
                case TerrainOperation.Ramp:
                    Line(px, cx - 9, cy - 8, cx + 8, cy + 8, 3f, c); break;
                case TerrainOperation.Shore:
                    Line(px, cx - 10, cy + 4, cx + 10, cy + 4, 2f, c);
                    Wave(px, cx, cy - 4, 10f, c); break;
                case TerrainOperation.Snow:
                    Line(px, cx - 8, cy, cx + 8, cy, 2f, c);
                    Line(px, cx, cy - 8, cx, cy + 8, 2f, c);
                    Line(px, cx - 6, cy - 6, cx + 6, cy + 6, 2f, c);
                    Line(px, cx - 6, cy + 6, cx + 6, cy - 6, 2f, c); break;
                case TerrainOperation.CopyPaste:
                    RectOutline(px, cx - 10, cy - 8, cx + 5, cy + 9, 2f, c);
                    RectOutline(px, cx - 4, cy - 11, cx + 11, cy + 6, 2f, c); break;
                case TerrainOperation.Paint:
                    Disc(px, cx - 2, cy - 2, 7f, c);
                    Line(px, cx + 3, cy + 3, cx + 9, cy + 9, 3f, c); break;
                default: Disc(px, cx, cy, 6f, c); break;
            }
        }

        private static void Wave(Color32[] px, float cx, float cy, float w, Color c)
        {
            // Sixteen segments span the width 2w and trace one full sine period with amplitude 4.
            // For i = 4, t = 0.25, so x = cx - w/2 and y = cy + 4.
            float prevX = cx - w, prevY = cy;
            for (int i = 1; i <= 16; i++)
            {
                float t = i / 16f;
                float x = cx - w + t * 2f * w;
                float y = cy + Mathf.Sin(t * Mathf.PI * 2f) * 4f;
                Line(px, prevX, prevY, x, y, 2f, c);
                prevX = x; prevY = y;
            }
        }

        // ---- pixel helpers ----

        private static Color32[] Blank()
        {
            Color32[] px = new Color32[N * N];
            // Each pixel starts as fully transparent black, so anything not drawn stays
            // see-through around the round badge.
            for (int i = 0; i < px.Length; i++) px[i] = new Color(0, 0, 0, 0);
            return px;
        }

        private static Texture2D NewTex(string key)
        {
            // There are no mipmaps. Bilinear filtering with clamped wrap keeps the scaled edges
            // from picking up colour from the opposite side.
            Texture2D tex = new Texture2D(N, N, TextureFormat.RGBA32, false)
            {
                hideFlags = HideFlags.HideAndDontSave,
                filterMode = FilterMode.Bilinear,
                wrapMode = TextureWrapMode.Clamp,
            };
            // The texture is cached here before any drawing, so a builder's early return can never
            // find a key without a texture.
            Cache[key] = tex;
            return tex;
        }

        private static void Finish(Texture2D t, Color32[] px)
        {
            // Apply uploads the pixels to the GPU. Without it the texture would keep its
            // uninitialised contents on screen.
            t.SetPixels32(px);
            t.Apply();
        }

        private static void Px(Color32[] px, int x, int y, Color c)
        {
            if (x < 0 || y < 0 || x >= N || y >= N) return;
            // The buffer is row-major, with row 0 at the bottom of the texture, as SetPixels32
            // expects.
            px[y * N + x] = c;
        }

        private static void Disc(Color32[] px, float cx, float cy, float r, Color c)
        {
            for (int y = Mathf.FloorToInt(cy - r); y <= Mathf.CeilToInt(cy + r); y++)
                for (int x = Mathf.FloorToInt(cx - r); x <= Mathf.CeilToInt(cx + r); x++)
                {
                    // The test uses pixel centres (x + 0.5), so a disc of radius 3 centred at 22
                    // covers pixels 19 to 24 on each axis.
                    float dx = x + 0.5f - cx, dy = y + 0.5f - cy;
                    if (dx * dx + dy * dy <= r * r) Px(px, x, y, c);
                }
        }

        private static void Ring(Color32[] px, float cx, float cy, float r, float th, Color c)
        {
            // The scan box is one pixel larger than the radius on each side, so no pixel in the
            // band is missed after rounding.
            for (int y = Mathf.FloorToInt(cy - r - 1); y <= Mathf.CeilToInt(cy + r + 1); y++)
                for (int x = Mathf.FloorToInt(cx - r - 1); x <= Mathf.CeilToInt(cx + r + 1); x++)
                {
                    float dx = x + 0.5f - cx, dy = y + 0.5f - cy;
                    float d = Mathf.Sqrt(dx * dx + dy * dy);
                    // Only pixels whose centre lies between radius r - th and r are set. For r =
                    // 19 and th = 2.5, that is 16.5 to 19.
                    if (d <= r && d >= r - th) Px(px, x, y, c);
                }
        }

        private static void Line(Color32[] px, float x0, float y0, float x1, float y1, float th, Color c)
        {
            // Sampling twice per pixel along the longer axis keeps the stamped discs half a pixel
            // apart. A 24-pixel horizontal line gets 48 steps, which means 49 discs.
            int steps = Mathf.Max(1, Mathf.RoundToInt(Mathf.Max(Mathf.Abs(x1 - x0), Mathf.Abs(y1 - y0)) * 2f));
            for (int i = 0; i <= steps; i++)
            {
                float t = i / (float)steps;
                // The thickness th is a diameter, so each disc gets radius th/2.
                Disc(px, Mathf.Lerp(x0, x1, t), Mathf.Lerp(y0, y1, t), th * 0.5f, c);
            }
        }

        private static void RectOutline(Color32[] px, float x0, float y0, float x1, float y1, float th, Color c)
        {
            Line(px, x0, y0, x1, y0, th, c); Line(px, x1, y0, x1, y1, th, c);
            Line(px, x1, y1, x0, y1, th, c); Line(px, x0, y1, x0, y0, th, c);
        }

        private static void Poly(Color32[] px, float cx, float cy, float r, int sides, float th, Color c)
        {
            // The first vertex is at angle zero, directly to the right of the centre.
            float startX = cx + Mathf.Cos(0) * r, startY = cy + Mathf.Sin(0) * r;
            float prevX = startX, prevY = startY;
            for (int i = 1; i <= sides; i++)
            {
                float a = i / (float)sides * Mathf.PI * 2f;
                float x = cx + Mathf.Cos(a) * r, y = cy + Mathf.Sin(a) * r;
                Line(px, prevX, prevY, x, y, th, c);
                prevX = x; prevY = y;
            }
            Line(px, prevX, prevY, startX, startY, th, c);
        }

        /// <summary>
        /// Sideways mirrors the triangle about the centre's diagonal, so up points right and down
        /// points left.
        /// </summary>
        private static void Tri(Color32[] px, float cx, float cy, float w, float h, bool up, Color c, bool sideways = false)
        {
            for (int y = Mathf.FloorToInt(cy - h); y <= Mathf.CeilToInt(cy + h); y++)
            {
                // Texture rows start at the bottom, so t falls from 1 at the bottom row to 0 at the
                // top row when up is true, and the reverse otherwise. The row's half-width is w*t,
                // so the apex is a single pixel.
                float t = up ? 1f - (y - (cy - h)) / (2f * h) : (y - (cy - h)) / (2f * h);
                t = Mathf.Clamp01(t);
                // With w = 9, the widest row has t = 1, so half = 9 and the row spans 19 pixels.
                // The apex row has t = 0 and is one pixel wide.
                int half = Mathf.RoundToInt(w * t);
                for (int x = Mathf.RoundToInt(cx) - half; x <= Mathf.RoundToInt(cx) + half; x++)
                {
                    // With a centre of (22,22) this writes pixel (y, x). The apex row at y = 32 of
                    // an upward triangle with h = 10 therefore becomes column 32, so the triangle
                    // points right.
                    if (sideways) Px(px, Mathf.RoundToInt(cx - cy) + y, Mathf.RoundToInt(cy - cx) + x, c);
                    else Px(px, x, y, c);
                }
            }
        }
    }
}
