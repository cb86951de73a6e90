/*
 * Builds a tool item by copying the Hammer prefab, giving the copy its own shallow-copied
 * SharedData with new name, type, weight and zero-stamina attacks, and adding it to ObjectDB and
 * to ZNetScene's named-prefab table. EnsureRegistered is the entry: it calls Register only while
 * ObjectDB cannot resolve PrefabName, then runs the network patch's registration. The static
 * Shared and Registered carry the outcome. Register sets them, and every failure path clears them.
 * IsEquipped, Has, Give and Equip then find the tool by that shared reference or by PrefabName,
 * and Give ends by calling Equip.
 */
using System;
using System.Collections.Generic;
using BepInEx.Configuration;
using UnityEngine;

namespace TerrainForge
{
    /// <summary>
    /// The TerrainForge rod: a Hammer clone registered in ObjectDB as its own
    /// item. It has its own SharedData (every instance shares it), a procedural
    /// icon and an optional tint on the dropped model. Equip checks go through
    /// SharedData identity, with the prefab name as a fallback.
    /// </summary>
    internal static class TerrainTool
    {
        // Internal ASCII id for the clone.
        public const string PrefabName = "TerrainForgeTool";
        /// <summary>
        /// Written into the cloned SharedData's m_name during Register.
        /// </summary>
        public const string DisplayName = "TerrainForge Rod";
        /// <summary>
        /// Matched by exact GameObject name against ObjectDB's item list, and the first match is
        /// copied.
        /// </summary>
        private const string BasePrefabName = "Hammer";
        /// <summary>
        /// Set inside Register before the clone is indexed and reset to null on any failure, so
        /// IsEquipped's reference test only matches after a registration that got that far.
        /// </summary>
        public static ItemDrop.ItemData.SharedData Shared { get; private set; }
        /// <summary>
        /// True only when ObjectDB resolves PrefabName after registration, or when it already did
        /// on entry.
        /// </summary>
        public static bool Registered { get; private set; }

        // ------------------------------------------------------------------
        // Registration
        // ------------------------------------------------------------------
        /// <summary>Guarded idempotent hook for ObjectDB.Awake Postfix.</summary>
        internal static void EnsureRegistered()
        {
            ObjectDB db = ObjectDB.instance;
            if (db == null)
                return;
            // When the prefab already resolves, nothing is rebuilt and Shared is left as it is, so
            // repeated calls never add a second clone.
            if (db.GetItemPrefab(PrefabName) == null) // not in the hash yet
                Register(db);
            else
                Registered = true;
            // Runs even when the item was already present, so the network side can catch up on a
            // later call.
            TerrainToolNetworkPrefabPatch.EnsureRegistered();
        }

        /// <summary>Seeds the clone into ObjectDB and replays UpdateRegisters().</summary>
        internal static void Register(ObjectDB db)
        {
            if (db == null)
                return;
            // Repeated here because Register is internal and may be called without going through
            // EnsureRegistered.
            if (db.GetItemPrefab(PrefabName) != null)
            {
                Registered = true;
                return;
            }

            GameObject clone = null;
            bool added = false;
            try
            {
                // Drop null item prefab entries before the UpdateRegisters replay.
                int removedNulls = db.m_items.RemoveAll(delegate (GameObject item) { return item == null; });
                // The message is pluralised by count: 1 gives "entry", 3 gives "entries".
                if (removedNulls > 0)
                    LogWarning("removed " + removedNulls + " invalid item prefab entr" + (removedNulls == 1 ? "y" : "ies") + " before ObjectDB registration.");

                GameObject hammer = null;
                foreach (GameObject item in db.m_items)
                {
                    if (item != null && item.name == BasePrefabName)
                    {
                        hammer = item;
                        break;
                    }
                }
                if (hammer == null)
                {
                    LogWarning("could not find the vanilla 'Hammer' prefab; tool unavailable.");
                    return;
                }

                // Instantiate copies the Hammer GameObject, but the SharedData it points to stays
                // the Hammer's own until it is replaced below. The Hammer is inactive while it is
                // copied, so the clone's Awake methods never run and the copy stays in the scene
                // only as a template for spawning.
                bool hammerActive = hammer.activeSelf;
                // The Hammer's own active state is saved just above and restored right after
                // Instantiate, so the original prefab ends as it began.
                hammer.SetActive(false);
                clone = UnityEngine.Object.Instantiate(hammer);
                hammer.SetActive(hammerActive);
                clone.name = PrefabName;
                // The clone inherits the inactive state from its source; setting it again keeps
                // the template inactive whatever the Hammer's state was.
                clone.SetActive(false); // kept inactive as a template
                ItemDrop drop = clone.GetComponent<ItemDrop>();
                // Without a usable ItemDrop and SharedData nothing can be customised, so the clone
                // is destroyed rather than left behind.
                if (drop == null || drop.m_itemData == null || drop.m_itemData.m_shared == null)
                {
                    UnityEngine.Object.Destroy(clone);
                    LogWarning("Hammer clone has no valid ItemDrop; tool unavailable.");
                    return;
                }

                // Own SharedData so Hammer remains untouched; shared by every
                // item instance of the clone.
                ItemDrop.ItemData.SharedData shared = CloneSharedData(drop.m_itemData.m_shared);
                drop.m_itemData.m_shared = shared;
                // Points the template's item data at the clone itself; IsEquipped's name fallback
                // reads this drop prefab's name.
                drop.m_itemData.m_dropPrefab = clone;

                shared.m_name = DisplayName;
                shared.m_description = "A rod attuned to the earth. Equip it to shape the terrain with TerrainForge.";
                shared.m_itemType = ItemDrop.ItemData.ItemType.Tool;
                shared.m_buildPieces = null;   // not a hammer build tool
                shared.m_weight = 2f;
                // One rod per stack and a single quality level.
                shared.m_maxStackSize = 1;
                shared.m_maxQuality = 1;
                shared.m_value = 0;
                shared.m_teleportable = true;
                shared.m_equipDuration = 0.2f;
                // The memberwise copy still references the Hammer's Attack objects, so each one is
                // copied before stamina is zeroed; writing to the shared reference would change
                // the Hammer as well.
                if (shared.m_attack != null)
                {
                    shared.m_attack = CloneAttack(shared.m_attack);
                    shared.m_attack.m_attackStamina = 0f; // never consume stamina
                }
                if (shared.m_secondaryAttack != null)
                {
                    shared.m_secondaryAttack = CloneAttack(shared.m_secondaryAttack);
                    shared.m_secondaryAttack.m_attackStamina = 0f;
                }

                // Published before the ObjectDB add so ApplyIcon and later checks see it; cleared
                // again if indexing fails or an exception is thrown.
                Shared = shared;
                // Assigns a new icon array to the copied SharedData, which replaces the array
                // reference it still shares with the Hammer.
                ApplyIcon(shared);

                db.m_items.Add(clone);
                added = true;
                // UpdateRegisters is called through reflection; if the method cannot be found the
                // call is skipped, and the lookup that follows alone decides success.
                HarmonyLib.AccessTools.Method(typeof(ObjectDB), "UpdateRegisters", Type.EmptyTypes)?.Invoke(db, null);
                // Success is judged by the lookup, not by the list add, since the add alone does
                // not make the prefab resolvable.
                Registered = db.GetItemPrefab(PrefabName) != null;
                if (!Registered)
                {
                    // Undoes the list add, destroys the clone and clears Shared, so a failed
                    // attempt leaves ObjectDB as it was and a later call can retry.
                    db.m_items.Remove(clone);
                    added = false;
                    UnityEngine.Object.Destroy(clone);
                    clone = null;
                    Shared = null;
                    LogWarning("ObjectDB did not index the registered tool; tool unavailable.");
                    return;
                }

                // Tinting happens only after indexing succeeded, so a rolled-back clone is never
                // tinted.
                ApplyTint(clone);
                LogInfo("tool registered as '" + PrefabName + "'.");
            }
            catch (Exception e)
            {
                // Removes the clone only if it had reached the list, then destroys it and clears
                // both statics so the next call starts fresh.
                if (added && db.m_items != null)
                    db.m_items.Remove(clone);
                if (clone != null)
                    UnityEngine.Object.Destroy(clone);
                Shared = null;
                Registered = false;
                LogError("registration failed: " + e);
            }
        }

        /// <summary>
        /// Shallow-copies the shared data through the reflected MemberwiseClone.
        /// </summary>
        private static ItemDrop.ItemData.SharedData CloneSharedData(ItemDrop.ItemData.SharedData source)
        {
            // MemberwiseClone is protected on object, so it is reached by reflection; reference
            // fields such as the attacks and icon array still point at the Hammer's objects until
            // Register replaces them.
            return (ItemDrop.ItemData.SharedData)HarmonyLib.AccessTools.Method(source.GetType(), "MemberwiseClone")
                .Invoke(source, null);
        }

        private static Attack CloneAttack(Attack source)
        {
            // Same shallow copy as CloneSharedData; Register then changes stamina on the copy
            // only.
            return (Attack)HarmonyLib.AccessTools.Method(source.GetType(), "MemberwiseClone")?.Invoke(source, null);
        }

        /// <summary>
        /// Looked up live on each access; null when there is no ObjectDB or the tool is not
        /// indexed.
        /// </summary>
        internal static GameObject Prefab
        {
            get { return ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(PrefabName) : null; }
        }

        /// <summary>
        /// Adds the cloned prefab to ZNetScene's prefab list and named-prefab
        /// table so instances of the tool synchronize over the network.
        /// </summary>
        internal static void RegisterNetworkPrefab(ZNetScene scene)
        {
            // Needs both a scene and an indexed item prefab; otherwise it returns without touching
            // the scene.
            if (scene == null)
                return;
            GameObject prefab = Prefab;
            if (prefab == null)
                return;

            // Key into m_namedPrefabs: the stable hash of PrefabName, which clone.name also
            // carries.
            int hash = PrefabName.GetStableHashCode();
            // Read by reflection; null when the field is missing or holds a different type, and
            // then nothing is registered.
            var named = HarmonyLib.AccessTools.Field(typeof(ZNetScene), "m_namedPrefabs")
                ?.GetValue(scene) as Dictionary<int, GameObject>;
            if (named == null)
            {
                LogWarning("network prefab registry is unavailable; tool will not synchronize.");
                return;
            }
            if (named.TryGetValue(hash, out GameObject known))
            {
                // A live entry under our hash with our name means registration already happened,
                // so only the prefab list is brought back in line.
                if (known != null)
                {
                    if (known.name == PrefabName)
                    {
                        if (!scene.m_prefabs.Contains(known))
                            scene.m_prefabs.Add(known);
                        return;
                    }
                    // A different prefab owns the hash; it is left in place and the tool stays
                    // unregistered on the network side.
                    LogWarning("network prefab hash collision for '" + PrefabName + "' with '" + known.name + "'.");
                    return;
                }
                // The entry points at a destroyed object, so the key and any null list entries are
                // dropped before registering anew.
                named.Remove(hash);
                scene.m_prefabs.RemoveAll(delegate (GameObject item) { return item == null; });
            }

            // A prefab already findable by name wins over adding ours; only the list is synced.
            GameObject existing = scene.GetPrefab(PrefabName);
            if (existing != null)
            {
                if (!scene.m_prefabs.Contains(existing))
                    scene.m_prefabs.Add(existing);
                return;
            }

            // Records whether this call added to m_prefabs, so the list add is undone if the
            // dictionary Add throws, for example on a duplicate key.
            bool addedPrefab = false;
            try
            {
                if (!scene.m_prefabs.Contains(prefab))
                {
                    scene.m_prefabs.Add(prefab);
                    addedPrefab = true;
                }
                named.Add(hash, prefab);
                LogInfo("network prefab registered as '" + PrefabName + "'.");
            }
            catch (Exception e)
            {
                if (addedPrefab)
                    scene.m_prefabs.Remove(prefab);
                // Only the innermost exception's message is logged.
                LogWarning("network prefab registration failed: " + e.GetBaseException().Message);
            }
        }

        /// <summary>True when the held item carries our shared data (singleton keys).</summary>
        public static bool IsEquipped(ItemDrop.ItemData item)
        {
            if (item == null || item.m_shared == null)
                return false;
            // Fast path: reference equality with the SharedData created by Register.
            if (Shared != null && item.m_shared == Shared)
                return true;
            // Matches items whose drop prefab carries the clone's name even when Shared is null or
            // points elsewhere.
            if (item.m_dropPrefab != null && item.m_dropPrefab.name == PrefabName)
                return true;
            // Compares with the SharedData of the prefab ObjectDB currently indexes, which covers
            // items created from it when the static Shared does not match.
            GameObject registered = ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(PrefabName) : null;
            if (registered != null)
            {
                ItemDrop registeredDrop = registered.GetComponent<ItemDrop>();
                if (registeredDrop != null && registeredDrop.m_itemData != null && registeredDrop.m_itemData.m_shared == item.m_shared)
                    return true;
            }
            return false;
        }

        /// <summary>Fail-open fallback: if the attack path holds our item unexpectedly, check all equipped items too.</summary>
        public static bool IsEquipped(Player player, ItemDrop.ItemData heldItem)
        {
            // The held item is checked first, then every equipped item; any exception while
            // reading the equipped list yields false.
            if (IsEquipped(heldItem))
                return true;
            if (player == null)
                return false;
            Inventory inv = player.GetInventory();
            if (inv == null)
                return false;
            try
            {
                List<ItemDrop.ItemData> equipped = inv.GetEquippedItems();
                if (equipped == null)
                    return false;
                for (int i = 0; i < equipped.Count; i++)
                {
                    if (IsEquipped(equipped[i]))
                        return true;
                }
            }
            catch { /* diagnostics path: never break the caller */ }
            return false;
        }

        public static bool Has(Player player)
        {
            if (player == null)
                return false;
            Inventory inv = player.GetInventory();
            // Looks the item up by prefab name only; the shared-data tests of IsEquipped are not
            // used here.
            return inv != null && inv.GetItem(PrefabName, -1, true) != null;
        }

        public static void Give(Player player)
        {
            // Requires a successful registration so a half-built or rolled-back prefab is never
            // handed out.
            if (player == null || !Registered || ObjectDB.instance == null)
                return;
            GameObject prefab = ObjectDB.instance.GetItemPrefab(PrefabName);
            if (prefab == null)
                { LogWarning("registered tool is missing from the active ObjectDB; skipping handout."); return; }
            Inventory inv = player.GetInventory();
            if (inv == null)
                return;
            // The message appears only when the add succeeds, but Equip is still called, so a rod
            // already in the inventory gets equipped even if the add failed.
            if (inv.AddItem(prefab, 1))
                TerrainForgePlugin.Message("Herramienta anadida al inventario.");
            Equip(player);
        }

        public static void Equip(Player player)
        {
            if (player == null)
                return;
            Inventory inv = player.GetInventory();
            if (inv == null)
                return;
            // Equips the first inventory item found under PrefabName; nothing happens when none is
            // present.
            ItemDrop.ItemData current = inv.GetItem(PrefabName, -1, true);
            if (current == null)
                return;
            // Any exception from equipping is swallowed, so Give never fails because of it.
            try { player.EquipItem(current, false); }
            catch { /* fail-open: equipping is best effort */ }
        }

        // ------------------------------------------------------------------
        // Visual tint (#4FC3F7 by default) to tell it apart from the hammer.
        // Applied to the dropped world GameObject's materials; the inventory
        // icon is built separately by ApplyIcon. Every site try-guarded,
        // must not throw.
        // ------------------------------------------------------------------
        private static void ApplyTint(GameObject prefab)
        {
            TerrainForgePlugin cfg = TerrainForgePlugin.Instance;
            // Tinting stays off unless the config entry exists and is enabled.
            if (cfg == null || cfg.ToolTint == null || !cfg.ToolTint.Value)
                return;

            // Prefers the prefab ObjectDB currently indexes over the argument; when called from
            // Register both are the same clone.
            GameObject live = ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(PrefabName) : null;
            if (live != null)
                prefab = live;
            // The default, TerrainTheme.Accent, is #4FC3F7; an empty or unparsable config value
            // falls back to it.
            Color tint = ParseColor(cfg.ToolTintColor != null ? cfg.ToolTintColor.Value : null, TerrainTheme.Accent);
            // Dropped model renderers.
            int n = TintRenderers(prefab, tint, out string shaderName);

            // Logs the tint as hex, the number of materials tinted and the first shader seen.
            LogInfo("tint " + ColorUtility.ToHtmlStringRGB(tint) + ": mats=" + n + " shader=" + shaderName);
        }

        /// <summary>Procedural 64x64 icon: gold rod with a head in the configured accent color.</summary>
        private static void ApplyIcon(ItemDrop.ItemData.SharedData shared)
        {
            if (shared == null)
                return;
            TerrainForgePlugin cfg = TerrainForgePlugin.Instance;
            // Uses the same colour parsing as the tint, so the icon head matches the model; if
            // Build returns null the copied Hammer icons stay.
            Sprite icon = TerrainToolIcon.Build(ParseColor(
                cfg != null && cfg.ToolTintColor != null ? cfg.ToolTintColor.Value : null,
                TerrainTheme.Accent));
            if (icon != null)
            {
                shared.m_icons = new[] { icon };
                LogInfo("custom icon applied.");
            }
        }

        private static Color ParseColor(string hex, Color fallback)
        {
            if (!string.IsNullOrEmpty(hex))
            {
                // A bare hex value is accepted: "4FC3F7" becomes "#4FC3F7" and parses, while "xyz"
                // becomes "#xyz", fails and returns the fallback.
                if (hex[0] != '#')
                    hex = "#" + hex;
                if (ColorUtility.TryParseHtmlString(hex, out Color c))
                    return c;
            }
            return fallback;
        }

        private static int TintRenderers(GameObject prefab, Color tint, out string shaderName)
        {
            shaderName = "(none)";
            if (prefab == null)
                return 0;
            int mats = 0;
            try
            {
                // Includes inactive children, since the template itself is inactive.
                foreach (Renderer r in prefab.GetComponentsInChildren<Renderer>(true))
                {
                    // Each renderer gets a new array of tinted copies; null slots stay null and
                    // are not counted.
                    Material[] shared = r.sharedMaterials;
                    if (shared == null || shared.Length == 0)
                        continue;
                    Material[] tinted = new Material[shared.Length];
                    for (int i = 0; i < shared.Length; i++)
                    {
                        tinted[i] = TintMaterial(shared[i], tint);
                        if (tinted[i] != null)
                            mats++;
                    }
                    // Records the shader of the first renderer whose first material is non-null
                    // once any material has been tinted.
                    if (mats > 0 && shared[0] != null && shared[0].shader != null && shaderName == "(none)")
                        shaderName = shared[0].shader.name;
                    r.sharedMaterials = tinted;
                }
            }
            catch (Exception e) { LogWarning("model tint failed: " + e.Message); }
            return mats;
        }

        /// <summary>Clones a material albedo-multiplied by tint + faint emission (no shader/texture replacement).</summary>
        private static Material TintMaterial(Material src, Color tint)
        {
            if (src == null)
                return src;
            // Works on a copy so the source material, which the Hammer may share, keeps its
            // colour.
            Material m = new Material(src);
            if (m.HasProperty("_Color"))
                m.color = m.color * tint;
            else if (m.HasProperty("_BaseColor"))
                m.SetColor("_BaseColor", m.GetColor("_BaseColor") * tint);
            if (m.HasProperty("_EmissionColor"))
            {
                m.EnableKeyword("_EMISSION");
                m.globalIlluminationFlags = MaterialGlobalIlluminationFlags.RealtimeEmissive;
                // Color times 0.5 halves alpha as well, so #4FC3F7 gives an emission of about
                // (0.15, 0.38, 0.48, 0.5).
                m.SetColor("_EmissionColor", tint * 0.5f);
            }
            return m;
        }

        private static void LogInfo(string msg)
        {
            // Prefixes every message; when no logger is set the call is skipped.
            TerrainForgePlugin.Log?.LogInfo("TerrainForgeTool: " + msg);
        }

        private static void LogWarning(string msg)
        {
            TerrainForgePlugin.Log?.LogWarning("TerrainForgeTool: " + msg);
        }

        private static void LogError(string msg)
        {
            TerrainForgePlugin.Log?.LogError("TerrainForgeTool: " + msg);
        }
    }
}
