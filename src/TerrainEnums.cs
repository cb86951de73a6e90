/*
 * Declares the option sets the terrain tools choose from: edit operations, brush shapes, falloff
 * curves, interface language, tool requirements, smoothing, ramp and shore modes, stamp tool modes
 * and paint finishes.
 */
using UnityEngine;

namespace TerrainForge
{
    /// <summary>
    /// TerrainUiIcons caches operation icons under a key built from each member's numeric value, so
    /// each member gets its own icon slot.
    /// </summary>
    public enum TerrainOperation
    {
        /// <summary>
        /// TerrainUiIcons.Glyph has no case for Flatten, so its icon shows the default filled disc.
        /// </summary>
        Flatten,
        Raise,
        Lower,
        Smooth,
        Paint,
        Restore,
        Ramp,
        Shore,
        Snow,
        CopyPaste,
    }

    /// <summary>
    /// TerrainUiIcons.Shape has a drawing case for each of these five members.
    /// </summary>
    public enum TerrainShape
    {
        Circle,
        Square,
        Line,
        Rect,
        Poly,
    }

    public enum FalloffMode
    {
        Pointy,
        Flat,
        Smooth,
        Linear,
    }

    public enum ModLanguage
    {
        Auto,
        English,
        Español,
        Français,
        Deutsch,
        Русский,
        中文,
        繁體中文,
        日本語,
        한국어,
        Polski,
        Português,
        Türkçe,
        Українська,
        Italiano,
    }

    public enum ToolRequirement
    {
        Any,
        Pickaxe,
        TerrainForgeTool,
    }

    public enum SmoothMode
    {
        Full,
        Bumps,
        Dips,
    }

    public enum RampMode
    {
        TwoPoint,
        FixedAngle,
        Path,
    }

    public enum ShoreFalloffMode
    {
        Linear,
        Smooth,
        Flat,
        Pointy,
    }

    public enum StampToolMode
    {
        MainTool,
        Any,
        Pickaxe,
        TerrainForgeTool,
    }

    /// <summary>
    /// A paintable ground finish.
    /// </summary>
    public enum TerrainPaint
    {
        Dirt,
        Cultivated,
        Paved,
        ClearVegetation,
        DeepSnow,
        Reset,
    }
}
