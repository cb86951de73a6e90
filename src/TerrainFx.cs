using UnityEngine;

namespace TerrainForge;

// Plays the game's own terrain-hit effect via the tool's shared reference.
internal static class TerrainFx
{
    private static float _last;

    public static void Play(Vector3 pos, bool force)
    {
        var cfg = TerrainForgePlugin.Instance;
        // A missing plugin or setting counts as effects enabled.
        if (cfg != null && cfg.PlayEffects != null && !cfg.PlayEffects.Value) return;
        // Unforced calls within 0.6 seconds of the last play are dropped; forced calls always play
        // and also restart the window.
        if (!force && Time.time - _last < 0.6f) return;
        _last = Time.time;
        try
        {
            var eff = TerrainTool.Shared?.m_hitTerrainEffect;
            if (eff == null) return;
            // Raised 0.3 units so the effect sits above the hit point.
            eff.Create(pos + new Vector3(0f, 0.3f, 0f), Quaternion.identity, null, 1f, -1, default(ZDOID));
        }
        catch { /* never break the build loop */ }
    }
}
