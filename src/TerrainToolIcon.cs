/*
 * Paints a 64x64 icon into a pixel array, then uploads it to a texture wrapped in a sprite. Shapes
 * are built from filled discs, with Line stamping discs along a segment. Later draws overwrite
 * earlier pixels, so each shape is drawn outline first, then fill, then highlight. Any exception
 * is logged and yields null, and the caller then keeps the existing icon.
 */
using System;
using UnityEngine;

namespace TerrainForge
{
    /// <summary>
    /// Procedural 64x64 inventory icon for the TerrainForge rod: a gold rod on
    /// transparent with a head in the configured accent color (default #4FC3F7).
    /// Never throws (fallback keeps the cloned Hammer icon).
    /// </summary>
    internal static class TerrainToolIcon
    {
        /// <summary>
        /// Edge length in pixels. It also serves as the sprite's pixels-per-unit, making the sprite
        /// one unit wide.
        /// </summary>
        private const int Size = 64;
        private static readonly Color Outline = new Color(0.10f, 0.08f, 0.05f, 1f);
        private static readonly Color GoldDark = new Color(0.42f, 0.31f, 0.10f, 1f);
        private static readonly Color Gold = new Color(0.85f, 0.69f, 0.26f, 1f);
        private static readonly Color GoldLight = new Color(0.98f, 0.86f, 0.48f, 1f);

        public static Sprite Build(Color accent)
        {
            try
            {
                Texture2D tex = new Texture2D(Size, Size, TextureFormat.RGBA32, false) { hideFlags = HideFlags.HideAndDontSave, filterMode = FilterMode.Bilinear, wrapMode = TextureWrapMode.Clamp };
                Color32[] px = new Color32[Size * Size];
                // Starts fully transparent; the implicit Color to Color32 conversion turns each
                // channel from 0 into 0 to 255.
                for (int i = 0; i < px.Length; i++) { px[i] = new Color(0f, 0f, 0f, 0f); }
                // wavy band along the lower edge
                for (int x = 9; x <= 55; x++)
                {
                    // One full sine period over the band: x=9 gives cy=12, and x=21 gives
                    // sin(0.261 x 2π) ≈ 1.0, so cy=15. Rows count from the bottom, so the band
                    // sits low.
                    int cy = 12 + Mathf.RoundToInt(3f * Mathf.Sin((x - 9) / 46f * Mathf.PI * 2f));
                    Disc(px, x, cy - 2, 3, Outline);
                }
                for (int x = 10; x <= 54; x++)
                {
                    // A narrower period over x 10 to 54 keeps the fill inside the outline drawn in
                    // the previous loop.
                    int cy = 12 + Mathf.RoundToInt(3f * Mathf.Sin((x - 10) / 44f * Mathf.PI * 2f));
                    Disc(px, x, cy - 2, 2, GoldDark);
                    Disc(px, x, cy - 1, 1, Gold);
                }
                // shaft
                Line(px, 19, 15, 45, 50, 4, Outline);
                Line(px, 19, 15, 45, 50, 3, GoldDark);
                Line(px, 20, 16, 44, 49, 2, Gold);
                Line(px, 21, 17, 43, 48, 1, GoldLight);
                // butt knob
                Disc(px, 24, 21, 4, Outline);
                Disc(px, 24, 21, 3, GoldDark);
                // accent head with a lighter core
                Disc(px, 46, 51, 8, Outline);
                Disc(px, 46, 51, 6, accent);
                // Brightens each channel by 0.4, capped at 1: #4FC3F7 gives a core of about (0.71,
                // 1, 1).
                Disc(px, 46, 51, 3, new Color(Mathf.Min(1f, accent.r + 0.4f), Mathf.Min(1f, accent.g + 0.4f), Mathf.Min(1f, accent.b + 0.4f), 1f));
                tex.SetPixels32(px);
                tex.Apply();
                return Sprite.Create(tex, new Rect(0f, 0f, Size, Size), new Vector2(0.5f, 0.5f), Size);
            }
            catch (Exception e)
            {
                TerrainForgePlugin.Log?.LogWarning("TerrainToolIcon: build failed: " + e.Message);
                return null;
            }
        }

        private static void Line(Color32[] px, int x0, int y0, int x1, int y1, int half, Color c)
        {
            // Twice the longer axis plus one steps keeps discs overlapping: the shaft from (19,15)
            // to (45,50) gives 35 x 2 + 1 = 71 steps and 72 discs.
            int steps = Mathf.Max(Mathf.Abs(x1 - x0), Mathf.Abs(y1 - y0)) * 2 + 1;
            for (int i = 0; i <= steps; i++)
            {
                float t = i / (float)steps;
                Disc(px, Mathf.RoundToInt(Mathf.Lerp(x0, x1, t)), Mathf.RoundToInt(Mathf.Lerp(y0, y1, t)), half, c);
            }
        }

        private static void Disc(Color32[] px, int cx, int cy, int r, Color c)
        {
            // Pixels outside the texture are skipped, so shapes near the edge are clipped instead
            // of wrapping to another row.
            Color32 col = c;
            int rr = r * r;
            for (int y = cy - r; y <= cy + r; y++)
            {
                if (y < 0 || y >= Size) { continue; }
                int dy = y - cy;
                for (int x = cx - r; x <= cx + r; x++)
                {
                    if (x < 0 || x >= Size) { continue; }
                    int dx = x - cx;
                    // Row-major index; dx² + dy² ≤ r² fills the disc, and r=0 sets just the centre
                    // pixel.
                    if (dx * dx + dy * dy <= rr) { px[y * Size + x] = col; }
                }
            }
        }
    }
}
