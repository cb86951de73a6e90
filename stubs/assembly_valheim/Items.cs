// Stand-in for the game's items, pieces, terrain tools, inventory, effects and the two prefab
// registries (ObjectDB, ZNetScene). Plain data and the lookups the plug-in uses.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

internal static class Game
{
    /// <summary>What the game shows a player, printed as "[game] ...".</summary>
    public static void Say(string text) => System.Console.WriteLine("[game] " + text);
}

public static class StringExtensionMethods
{
    public static int GetStableHashCode(this string str)
    {
        unchecked
        {
            int h1 = 5381, h2 = h1;
            for (int i = 0; i < str.Length && str[i] != '\0'; i += 2)
            {
                h1 = ((h1 << 5) + h1) ^ str[i];
                if (i == str.Length - 1 || str[i + 1] == '\0') break;
                h2 = ((h2 << 5) + h2) ^ str[i + 1];
            }
            return h1 + h2 * 1566083941;
        }
    }
}

public struct ZDOID { }

public class Skills
{
    public enum SkillType { None = 0, Pickaxes = 12 }
}

public class HitData
{
    [Serializable]
    public struct DamageTypes { public float m_pickaxe; }
}

[Serializable]
public class Attack
{
    public float m_attackStamina = 10f;
}

[Serializable]
public class EffectList
{
    public EffectData[] m_effectPrefabs = new EffectData[0];

    [Serializable]
    public class EffectData
    {
        public GameObject m_prefab;
        public bool m_enabled = true;
    }

    public GameObject[] Create(Vector3 basePos, Quaternion baseRot, Transform baseParent = null, float scale = 1f, int variant = -1, ZDOID parent = default)
    {
        var made = new List<GameObject>();
        foreach (EffectData e in m_effectPrefabs)
        {
            if (!e.m_enabled || e.m_prefab == null) continue;
            made.Add(UnityEngine.Object.Instantiate(e.m_prefab, basePos, baseRot));
            Game.Say("effect " + e.m_prefab.name + " at " + basePos);
        }
        return made.ToArray();
    }
}

public class PieceTable : MonoBehaviour
{
    public List<GameObject> m_pieces = new List<GameObject>();
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new ItemData();

    [Serializable]
    public class ItemData
    {
        public SharedData m_shared = new SharedData();
        public GameObject m_dropPrefab;
        public int m_stack = 1;
        public bool m_equipped;

        public HitData.DamageTypes GetDamage() => m_shared.m_damages;

        public enum ItemType { None = 0, OneHandedWeapon = 3, Material = 1, Tool = 19 }

        [Serializable]
        public class SharedData
        {
            public string m_name = "";
            public string m_description = "";
            public ItemType m_itemType = ItemType.Material;
            public Sprite[] m_icons = new Sprite[0];
            public PieceTable m_buildPieces;
            public float m_weight = 1f;
            public int m_maxStackSize = 1;
            public int m_maxQuality = 1;
            public int m_value;
            public bool m_teleportable = true;
            public float m_equipDuration = 0.5f;
            public Attack m_attack;
            public Attack m_secondaryAttack;
            public Skills.SkillType m_skillType = Skills.SkillType.None;
            public HitData.DamageTypes m_damages;
            public EffectList m_hitTerrainEffect = new EffectList();
        }
    }
}

public class Piece : MonoBehaviour
{
    public string m_name = "";
    public Requirement[] m_resources = new Requirement[0];

    [Serializable]
    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
    }
}

public class TerrainOp : MonoBehaviour
{
    public Settings m_settings = new Settings();

    [Serializable]
    public class Settings
    {
        public bool m_level, m_raise, m_smooth, m_paintCleared;
        public float m_levelRadius = 2f, m_raiseRadius = 2f, m_smoothRadius = 2f, m_paintRadius = 2f;

        public float GetRadius()
        {
            float r = 0f;
            if (m_level) r = Mathf.Max(r, m_levelRadius);
            if (m_raise) r = Mathf.Max(r, m_raiseRadius);
            if (m_smooth) r = Mathf.Max(r, m_smoothRadius);
            if (m_paintCleared) r = Mathf.Max(r, m_paintRadius);
            return r;
        }
    }
}

public class TerrainModifier : MonoBehaviour
{
    public bool m_level, m_smooth, m_paintCleared;
    public float m_levelRadius = 2f, m_smoothRadius = 2f, m_paintRadius = 2f;

    public float GetRadius()
    {
        float r = 0f;
        if (m_level) r = Mathf.Max(r, m_levelRadius);
        if (m_smooth) r = Mathf.Max(r, m_smoothRadius);
        if (m_paintCleared) r = Mathf.Max(r, m_paintRadius);
        return r;
    }
}

/// <summary>A list of item stacks; the list order is the hotbar order.</summary>
public class Inventory
{
    private readonly List<ItemDrop.ItemData> m_inventory = new List<ItemDrop.ItemData>();

    public ItemDrop.ItemData GetItem(string name, int quality = -1, bool isPrefabName = false) =>
        m_inventory.Find(i => (isPrefabName ? i.m_dropPrefab?.name : i.m_shared.m_name) == name);

    public ItemDrop.ItemData GetItemAt(int slot) => slot < m_inventory.Count ? m_inventory[slot] : null;

    public bool AddItem(GameObject prefab, int amount)
    {
        ItemDrop drop = prefab.GetComponent<ItemDrop>();
        if (drop == null) return false;
        ItemDrop.ItemData stack = m_inventory.Find(i => i.m_shared == drop.m_itemData.m_shared && i.m_stack + amount <= i.m_shared.m_maxStackSize);
        if (stack != null) { stack.m_stack += amount; return true; }
        m_inventory.Add(new ItemDrop.ItemData { m_shared = drop.m_itemData.m_shared, m_dropPrefab = prefab, m_stack = amount });
        return true;
    }

    public List<ItemDrop.ItemData> GetEquippedItems() => m_inventory.FindAll(i => i.m_equipped);

    public int CountItems(string name)
    {
        int n = 0;
        foreach (ItemDrop.ItemData i in m_inventory) if (i.m_shared.m_name == name) n += i.m_stack;
        return n;
    }

    public void RemoveItem(string name, int amount)
    {
        foreach (ItemDrop.ItemData i in m_inventory.ToArray())
        {
            if (amount <= 0 || i.m_shared.m_name != name) continue;
            int take = Mathf.Min(amount, i.m_stack);
            i.m_stack -= take;
            amount -= take;
            if (i.m_stack <= 0) m_inventory.Remove(i);
        }
    }
}

/// <summary>The item prefab registry, looked up by the stable hash of the prefab name.</summary>
public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;
    public List<GameObject> m_items = new List<GameObject>();
    private readonly Dictionary<int, GameObject> m_itemByHash = new Dictionary<int, GameObject>();

    private void Awake()
    {
        instance = this;
        UpdateRegisters();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CopyOtherDB(ObjectDB other)
    {
        m_items = new List<GameObject>(other.m_items);
        UpdateRegisters();
    }

    private void UpdateRegisters()
    {
        m_itemByHash.Clear();
        foreach (GameObject item in m_items)
            if (item != null) m_itemByHash[item.name.GetStableHashCode()] = item;
    }

    public GameObject GetItemPrefab(string name) => m_itemByHash.TryGetValue(name.GetStableHashCode(), out GameObject go) ? go : null;
}

/// <summary>The network prefab registry.</summary>
public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;
    public List<GameObject> m_prefabs = new List<GameObject>();
    private readonly Dictionary<int, GameObject> m_namedPrefabs = new Dictionary<int, GameObject>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        instance = this;
        foreach (GameObject prefab in m_prefabs) m_namedPrefabs[prefab.name.GetStableHashCode()] = prefab;
    }

    public GameObject GetPrefab(string name) => m_namedPrefabs.TryGetValue(name.GetStableHashCode(), out GameObject go) ? go : null;
}
