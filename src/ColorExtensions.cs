using UnityEngine;
using System.Runtime.CompilerServices;

namespace TerrainForge
{
    /// <summary>
    /// Internal extension methods.
    /// </summary>
    internal static class ColorExtensions
    {
        /// <summary>
        /// Returns a copy of <paramref name="c"/> with its alpha channel replaced by <paramref name="a"/>.
        /// </summary>
        public static Color WithAlpha(this Color c, float a)
        {
            // Color is a struct passed by value, so this changes only the local copy, never the
            // caller's colour.
            c.a = a;
            return c;
        }
    }
}
