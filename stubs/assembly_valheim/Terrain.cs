// Stand-in for the game's terrain: the world's ground function, heightmap tiles with their
// collider and paint mask, the per-tile terrain compiler (TerrainComp) that stores edits, the
// zone system's ground height and water level, wards and the network's admin check.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class WorldGenerator
{
    public static WorldGenerator instance;
    private readonly System.Func<float, float, float> m_ground;
    public WorldGenerator(System.Func<float, float, float> ground) => m_ground = ground;
    public float GetHeight(float wx, float wy) => m_ground(wx, wy);
}

/// <summary>A square terrain tile of m_width x m_width cells, centred on its position.</summary>
public class Heightmap : MonoBehaviour
{
    public enum Biome { Meadows = 1, Ocean = 256 }

    private static readonly List<Heightmap> s_heightmaps = new List<Heightmap>();
    public int m_width = 64;
    public float m_scale = 1f;
    public Material m_material;
    private readonly List<float> m_heights = new List<float>();
    private float[] m_baseHeights;
    private Texture2D m_paintMask;
    private TerrainComp m_terrainCompiler;

    private void Awake()
    {
        s_heightmaps.Add(this);
        m_material = new Material(Shader.Find("Custom/Heightmap")) { name = "HeightmapMaterial" };
        m_material.SetTexture("_DiffuseTex0", new Texture2D(1, 1) { name = "grass_d" });
        gameObject.AddComponent<HeightmapCollider>().bounds = new Bounds(transform.position, new Vector3(m_width * m_scale, 2000f, m_width * m_scale));
        Regenerate();
    }

    private void OnDestroy() => s_heightmaps.Remove(this);

    public static List<Heightmap> GetAllHeightmaps() => s_heightmaps;

    public static Heightmap FindHeightmap(Vector3 point) => s_heightmaps.Find(h => h.Distance(point) <= 0f);

    public static void FindHeightmap(Vector3 point, float radius, List<Heightmap> heightmaps)
    {
        foreach (Heightmap h in s_heightmaps)
            if (h.Distance(point) <= radius) heightmaps.Add(h);
    }

    /// <summary>Horizontal distance from the point to this tile, 0 inside.</summary>
    internal float Distance(Vector3 p)
    {
        float half = m_width * m_scale * 0.5f;
        Vector3 c = transform.position;
        float dx = Mathf.Max(0f, Mathf.Abs(p.x - c.x) - half), dz = Mathf.Max(0f, Mathf.Abs(p.z - c.z) - half);
        return Mathf.Sqrt(dx * dx + dz * dz);
    }

    public TerrainComp GetAndCreateTerrainCompiler()
    {
        if (m_terrainCompiler != null) return m_terrainCompiler;
        m_terrainCompiler = TerrainComp.FindTerrainCompiler(transform.position);
        if (m_terrainCompiler == null)
        {
            var go = new GameObject("_TerrainCompiler");
            go.transform.position = transform.position;
            m_terrainCompiler = go.AddComponent<TerrainComp>();
        }
        return m_terrainCompiler;
    }

    public void Poke(bool delayed) => Regenerate();

    /// <summary>Rebuilds the final heights from the world's base heights and the tile's edits.</summary>
    private void Regenerate()
    {
        int n = m_width + 1;
        Vector3 c = transform.position;
        m_baseHeights = new float[n * n];
        for (int y = 0; y < n; y++)
            for (int x = 0; x < n; x++)
                m_baseHeights[y * n + x] = WorldGenerator.instance.GetHeight(c.x + (x - m_width * 0.5f) * m_scale, c.z + (y - m_width * 0.5f) * m_scale);
        m_heights.Clear();
        m_heights.AddRange(m_baseHeights);
        m_paintMask = new Texture2D(n, n) { name = "paintmask" };
        m_material.SetTexture("_ClearedMaskTex", m_paintMask);
        if (m_terrainCompiler == null) m_terrainCompiler = TerrainComp.FindTerrainCompiler(c);
        m_terrainCompiler?.ApplyToHeightmap(m_paintMask, m_heights, m_baseHeights, (float[])m_baseHeights.Clone(), this);
    }

    /// <summary>Bilinear height at a world position inside the tile.</summary>
    internal float GetHeight(float wx, float wz)
    {
        int n = m_width + 1;
        float fx = Mathf.Clamp((wx - transform.position.x) / m_scale + m_width * 0.5f, 0f, m_width);
        float fz = Mathf.Clamp((wz - transform.position.z) / m_scale + m_width * 0.5f, 0f, m_width);
        int x0 = Mathf.Min(Mathf.FloorToInt(fx), m_width - 1), z0 = Mathf.Min(Mathf.FloorToInt(fz), m_width - 1);
        float tx = fx - x0, tz = fz - z0;
        float a = Mathf.Lerp(m_heights[z0 * n + x0], m_heights[z0 * n + x0 + 1], tx);
        float b = Mathf.Lerp(m_heights[(z0 + 1) * n + x0], m_heights[(z0 + 1) * n + x0 + 1], tx);
        return Mathf.Lerp(a, b, tz);
    }

    public Biome GetBiome(Vector3 point, float oceanLevel = 0.02f) =>
        GetHeight(point.x, point.z) < ZoneSystem.instance.m_waterLevel ? Biome.Ocean : Biome.Meadows;
}

/// <summary>The tile's collider: rays hit the tile's surface.</summary>
internal sealed class HeightmapCollider : Collider
{
    public override bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
    {
        hit = default;
        Heightmap hm = GetComponent<Heightmap>();
        float prev = 0f;
        for (float t = 0f; t <= maxDistance; t += 0.25f)
        {
            Vector3 p = ray.GetPoint(t);
            if (hm.Distance(p) > 0f) { prev = t; continue; }
            if (p.y > hm.GetHeight(p.x, p.z)) { prev = t; continue; }
            float lo = prev, hi = t;
            for (int i = 0; i < 10; i++)
            {
                float mid = (lo + hi) * 0.5f;
                Vector3 q = ray.GetPoint(mid);
                if (q.y > hm.GetHeight(q.x, q.z)) lo = mid; else hi = mid;
            }
            hit.point = ray.GetPoint(hi);
            hit.point.y = hm.GetHeight(hit.point.x, hit.point.z);
            hit.distance = hi;
            return true;
        }
        return false;
    }
}

/// <summary>Stores one tile's edits: level and smooth deltas, paint, and their modified flags.</summary>
public class TerrainComp : MonoBehaviour
{
    private static readonly List<TerrainComp> s_instances = new List<TerrainComp>();
    private int m_width;
    private float m_size;
    private float[] m_levelDelta;
    private float[] m_smoothDelta;
    private bool[] m_modifiedHeight;
    private Color[] m_paintMask;
    private bool[] m_modifiedPaint;
    private Heightmap m_hmap;

    private void Awake()
    {
        m_hmap = Heightmap.FindHeightmap(transform.position);
        m_width = m_hmap.m_width;
        m_size = m_width * m_hmap.m_scale;
        int n = (m_width + 1) * (m_width + 1);
        m_levelDelta = new float[n];
        m_smoothDelta = new float[n];
        m_modifiedHeight = new bool[n];
        m_paintMask = new Color[n];
        m_modifiedPaint = new bool[n];
        s_instances.Add(this);
    }

    private void OnDestroy() => s_instances.Remove(this);

    public static TerrainComp FindTerrainCompiler(Vector3 pos) =>
        s_instances.Find(c => c.m_hmap != null && c.m_hmap.Distance(pos) <= 0f);

    /// <summary>The game sends the data to the other players here; the stand-in keeps it in memory.</summary>
    private void Save() { }

    /// <summary>The game's own pass: edited heights are held within 8 m of the base height.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ApplyToHeightmap(Texture2D clearedMask, List<float> heights, float[] baseHeights, float[] levelOnlyHeights, Heightmap hm)
    {
        int n = m_width + 1;
        for (int i = 0; i < n * n; i++)
        {
            if (!m_modifiedHeight[i]) continue;
            heights[i] = Mathf.Clamp(baseHeights[i] + m_levelDelta[i] + m_smoothDelta[i], baseHeights[i] - 8f, baseHeights[i] + 8f);
            levelOnlyHeights[i] = Mathf.Clamp(baseHeights[i] + m_levelDelta[i], baseHeights[i] - 8f, baseHeights[i] + 8f);
        }
        for (int y = 0; y < n; y++)
            for (int x = 0; x < n; x++)
                if (m_modifiedPaint[y * n + x]) clearedMask.SetPixel(x, y, m_paintMask[y * n + x]);
    }
}

public class ZoneSystem : MonoBehaviour
{
    public static ZoneSystem instance;
    public float m_waterLevel = 30f;

    private void Awake() => instance = this;

    public float GetGroundHeight(Vector3 p)
    {
        Heightmap hm = Heightmap.FindHeightmap(p);
        return hm != null ? hm.GetHeight(p.x, p.z) : WorldGenerator.instance.GetHeight(p.x, p.z);
    }
}

/// <summary>A ward: only its owner may build or edit within its radius.</summary>
public class PrivateArea : MonoBehaviour
{
    private static readonly List<PrivateArea> s_allAreas = new List<PrivateArea>();
    public float m_radius = 10f;
    public string m_owner = "";

    private void Awake() => s_allAreas.Add(this);
    private void OnDestroy() => s_allAreas.Remove(this);

    public static bool CheckAccess(Vector3 point, float radius = 0f, bool flash = true, bool wardCheck = false)
    {
        string me = Player.m_localPlayer != null ? Player.m_localPlayer.name : "";
        foreach (PrivateArea a in s_allAreas)
        {
            Vector3 d = a.transform.position - point;
            if (a.m_owner == me || new Vector3(d.x, 0f, d.z).magnitude > a.m_radius + radius) continue;
            if (flash) Game.Say("ward of " + a.m_owner + " flashes");
            return false;
        }
        return true;
    }
}

public class ZNet : MonoBehaviour
{
    public static ZNet instance;
    public bool m_isServer = true;

    private void Awake() => instance = this;

    /// <summary>The host is always an admin; the stand-in's clients are not.</summary>
    public bool LocalPlayerIsAdminOrHost() => m_isServer;
}
