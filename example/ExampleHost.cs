using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace TerrainForge.Example
{
    /// <summary>
    /// The host's part, as BepInEx and the game would do it: builds a small world from the
    /// stand-ins, loads the plug-in, starts the game objects and runs one frame per command.
    /// </summary>
    public static class ExampleHost
    {
        private static Vector3 s_mouse = new Vector3(960f, 540f, 0f);
        private static float s_wheel;
        private static string s_click;
        private static Dictionary<int, string> s_typed = new Dictionary<int, string>();
        private static Dictionary<int, float> s_slid = new Dictionary<int, float>();

        /// <summary>The base ground: near 32 m at the origin, rising 4 cm per metre east with 0.3 m ripples.</summary>
        public static float Ground(float x, float z) => 32f + 0.04f * x + 0.3f * Mathf.Sin(0.5f * x) * Mathf.Cos(0.5f * z);

        public static void Start(string[] args)
        {
            // Clears whatever an earlier run left, the same reset Stop performs, so each Start
            // begins from an empty scene.
            EngineHost.Reset();
            // Static input state outlives a run, so the cursor is put back at its starting point.
            s_mouse = new Vector3(960f, 540f, 0f);
            bool client = args.Contains("--client");
            int lang = Array.IndexOf(args, "--language");
            // "--language" takes the next argument; when the flag is missing or comes last,
            // English is used.
            Localization.instance.SetLanguage(lang >= 0 && lang + 1 < args.Length ? args[lang + 1] : "English");

            // The world: 5 x 5 tiles of 64 m around the origin, water at 30 m, a ward at (60, 0).
            WorldGenerator.instance = new WorldGenerator(Ground);
            var world = new GameObject("_GameMain");
            world.AddComponent<ZoneSystem>();
            // Without "--client" this process acts as the server.
            world.AddComponent<ZNet>().m_isServer = !client;
            world.AddComponent<MessageHud>();
            world.AddComponent<InventoryGui>();
            // Tile (i, j) sits at (64 i, 0, 64 j), so tile origins run from -128 m to 128 m on
            // each axis.
            for (int i = -2; i <= 2; i++)
                for (int j = -2; j <= 2; j++)
                {
                    var tile = new GameObject("Terrain " + i + "," + j);
                    tile.transform.position = new Vector3(i * 64f, 0f, j * 64f);
                    tile.AddComponent<Heightmap>();
                }
            var ward = new GameObject("guard_stone");
            // Set on the base ground: 32 + 0.04 x 60 + 0.3 sin(30) cos(0) comes to about 34.1 m.
            ward.transform.position = new Vector3(60f, Ground(60f, 0f), 0f);
            PrivateArea area = ward.AddComponent<PrivateArea>();
            area.m_radius = 10f;
            area.m_owner = "Someone";
            var camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<GameCamera>();
            BuildMenu();

            // BepInEx loads the plug-in before the game objects start.
            new GameObject("BepInEx_Manager").AddComponent<TerrainForgePlugin>();

            List<GameObject> items = BuildItems();
            var dbObject = new GameObject("ObjectDB");
            // Added while inactive so ObjectDB's Awake runs only at SetActive(true), after m_items
            // is filled.
            dbObject.SetActive(false);
            ObjectDB db = dbObject.AddComponent<ObjectDB>();
            db.m_items = items;
            dbObject.SetActive(true);
            db.CopyOtherDB(db);
            var sceneObject = new GameObject("_NetScene");
            sceneObject.SetActive(false);
            // A copy of the list, so the scene's prefabs and the database's items are separate
            // lists holding the same objects.
            sceneObject.AddComponent<ZNetScene>().m_prefabs = new List<GameObject>(items);
            sceneObject.SetActive(true);

            var playerObject = new GameObject("Player");
            playerObject.transform.position = new Vector3(0f, Ground(0f, 0f), 0f);
            Player player = playerObject.AddComponent<Player>();
            // Set before Aim, which reads Player.m_localPlayer.
            Player.m_localPlayer = player;
            // These names must match the prefab names given in BuildItems.
            foreach (string name in new[] { "Hammer", "Hoe", "PickaxeAntler" }) player.GetInventory().AddItem(db.GetItemPrefab(name), 1);
            Aim(0f, 10f);
        }

        private static void BuildMenu()
        {
            var menuObject = new GameObject("Menu");
            Menu menu = menuObject.AddComponent<Menu>();
            menu.m_root = new GameObject("MenuRoot");
            menu.m_root.transform.SetParent(menuObject.transform);
            var entries = new GameObject("MenuEntries");
            entries.transform.SetParent(menu.m_root.transform);
            menu.menuEntriesParent = entries.transform;
            foreach (string label in new[] { "Continue", "Settings", "Logout" })
            {
                var go = new GameObject(label);
                go.transform.SetParent(entries.transform);
                Button button = go.AddComponent<Button>();
                var text = new GameObject("Text");
                text.transform.SetParent(go.transform);
                text.AddComponent<Text>().text = label;
                // Each pass of foreach has its own label, so every listener prints its own entry.
                button.onClick.AddListener(() => System.Console.WriteLine("[game] menu " + label));
                if (label == "Settings") menu.m_settingsButton = button;
            }
            // The menu starts closed.
            menu.m_root.SetActive(false);
        }

        private static GameObject Item(string prefab, string name, ItemDrop.ItemData.ItemType type)
        {
            var go = new GameObject(prefab);
            // Prefabs are made inactive and stay so here, so they never run as live scene objects.
            go.SetActive(false);
            ItemDrop drop = go.AddComponent<ItemDrop>();
            drop.m_itemData.m_shared.m_name = name;
            drop.m_itemData.m_shared.m_itemType = type;
            drop.m_itemData.m_dropPrefab = go;
            return go;
        }

        private static GameObject BuildPiece(string prefab, string name, PieceTable table)
        {
            var go = new GameObject(prefab);
            go.SetActive(false);
            go.AddComponent<Piece>().m_name = name;
            table.m_pieces.Add(go);
            return go;
        }

        /// <summary>Hammer (terrain-hit effect, a piece costing 2 Wood), Hoe (a TerrainOp piece), pickaxe, Wood.</summary>
        private static List<GameObject> BuildItems()
        {
            GameObject wood = Item("Wood", "Wood", ItemDrop.ItemData.ItemType.Material);
            wood.GetComponent<ItemDrop>().m_itemData.m_shared.m_maxStackSize = 50;

            GameObject hammer = Item("Hammer", "Hammer", ItemDrop.ItemData.ItemType.Tool);
            ItemDrop.ItemData.SharedData hs = hammer.GetComponent<ItemDrop>().m_itemData.m_shared;
            hs.m_attack = new Attack();
            hs.m_secondaryAttack = new Attack();
            hs.m_buildPieces = hammer.AddComponent<PieceTable>();
            GameObject bench = BuildPiece("piece_workbench", "Workbench", hs.m_buildPieces);
            bench.GetComponent<Piece>().m_resources = new[] { new Piece.Requirement { m_resItem = wood.GetComponent<ItemDrop>(), m_amount = 2 } };
            // The effect prefab is kept out of the hierarchy and out of saves; the next line also
            // keeps it inactive as a template.
            hs.m_hitTerrainEffect.m_effectPrefabs = new[] { new EffectList.EffectData { m_prefab = new GameObject("vfx_hit_terrain") { hideFlags = HideFlags.HideAndDontSave } } };
            hs.m_hitTerrainEffect.m_effectPrefabs[0].m_prefab.SetActive(false);
            var material = new Material(Shader.Find("Standard")) { name = "hammer_mat" };
            material.SetColor("_EmissionColor", Color.black);
            hammer.AddComponent<MeshRenderer>().sharedMaterials = new[] { material };

            GameObject hoe = Item("Hoe", "Hoe", ItemDrop.ItemData.ItemType.Tool);
            ItemDrop.ItemData.SharedData ho = hoe.GetComponent<ItemDrop>().m_itemData.m_shared;
            ho.m_buildPieces = hoe.AddComponent<PieceTable>();
            TerrainOp op = BuildPiece("raise_ground", "Level ground", ho.m_buildPieces).AddComponent<TerrainOp>();
            op.m_settings.m_level = true;
            op.m_settings.m_levelRadius = 2f;
            op.m_settings.m_smooth = true;
            op.m_settings.m_smoothRadius = 3f;

            GameObject pickaxe = Item("PickaxeAntler", "Antler pickaxe", ItemDrop.ItemData.ItemType.OneHandedWeapon);
            ItemDrop.ItemData.SharedData ps = pickaxe.GetComponent<ItemDrop>().m_itemData.m_shared;
            ps.m_skillType = Skills.SkillType.Pickaxes;
            ps.m_damages.m_pickaxe = 20f;
            return new List<GameObject> { hammer, hoe, pickaxe, wood };
        }

        /// <summary>Ends the run: every object is destroyed, so the plug-in unpatches the game.</summary>
        public static void Stop() => EngineHost.Reset();

        private static void Aim(float x, float z)
        {
            // Ground gives the base surface only; the next line replaces y with the height the
            // zone system reports.
            Vector3 target = new Vector3(x, Ground(x, z), z);
            target.y = ZoneSystem.instance.GetGroundHeight(target);
            // In free-fly the camera itself turns; otherwise the player's look direction does.
            if (GameCamera.InFreeFly())
                GameCamera.instance.transform.rotation = Quaternion.LookRotation(target - GameCamera.instance.transform.position);
            else
            {
                // The view follows the look at once, as the mouse moves the game camera.
                Player.m_localPlayer.SetLookDir(target - Player.m_localPlayer.GetEyePoint());
                // Reached through HarmonyLib reflection; a delta of 0 applies the look without
                // advancing time.
                HarmonyLib.AccessTools.Method(typeof(GameCamera), "UpdateCamera").Invoke(GameCamera.instance, new object[] { 0f });
            }
        }

        private static void Frame(IEnumerable<KeyCode> keys)
        {
            EngineHost.Frame(keys, s_mouse, s_wheel, s_click, s_typed, s_slid);
            // Wheel, click, typing and slider input last one frame only; the mouse position
            // carries over.
            s_wheel = 0f;
            s_click = null;
            // New dictionaries rather than Clear(), so the ones just passed to that frame are left
            // untouched.
            s_typed = new Dictionary<int, string>();
            s_slid = new Dictionary<int, float>();
        }

        /// <summary>The terrain's paint mask at the vertex nearest the point.</summary>
        private static Color Paint(Vector3 p)
        {
            Heightmap hm = Heightmap.FindHeightmap(p);
            // No heightmap there, or no Texture2D mask on its material, reads as Color.clear.
            if (hm == null || !(hm.m_material.GetTexture("_ClearedMaskTex") is Texture2D mask)) return Color.clear;
            Vector3 local = (p - hm.transform.position) / hm.m_scale;
            // Offsetting by half the width indexes from the tile corner: width 64 and scale 1 put
            // the tile's centre at pixel (32, 32).
            return mask.GetPixel(Mathf.RoundToInt(local.x + hm.m_width * 0.5f), Mathf.RoundToInt(local.z + hm.m_width * 0.5f));
        }

        /// <summary>
        /// Invariant culture, so "1.5" parses the same under any system locale.
        /// </summary>
        private static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        /// <summary>Runs one command line (syntax in README.md).</summary>
        public static void Execute(string line)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped.
            if (line.Length == 0 || line.StartsWith("#")) return;
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            // rest keeps everything from the second word on, inner spacing included; the search
            // starts past the first word so it cannot match inside it. "click Main Menu" gives
            // "Main Menu".
            string rest = w.Length > 1 ? line.Substring(line.IndexOf(w[1], w[0].Length, StringComparison.Ordinal)) : "";
            // Key names ignore case; an unknown name throws.
            KeyCode[] Keys(int from) => w.Skip(from).Select(k => (KeyCode)Enum.Parse(typeof(KeyCode), k, true)).ToArray();
            switch (w[0])
            {
                case "frame": Frame(Keys(1)); break;
                case "hold":
                    KeyCode[] held = Keys(2);
                    // "hold 3 W" runs three frames with W down; a count of 0 or less runs none.
                    for (int i = int.Parse(w[1]); i > 0; i--) Frame(held);
                    break;
                case "aim": Aim(F(w[1]), F(w[2])); break;
                case "goto":
                    Vector3 p = new Vector3(F(w[1]), 0f, F(w[2]));
                    // goto puts the player on the ground at (x, z).
                    p.y = ZoneSystem.instance.GetGroundHeight(p);
                    Player.m_localPlayer.transform.position = p;
                    break;
                case "mouse": s_mouse = new Vector3(F(w[1]), F(w[2]), 0f); break;
                case "wheel": s_wheel = F(w[1]); break;
                case "click": s_click = rest; break;
                // "type 2 hello  world" stores "hello  world" under 2; "type 2" alone stores an
                // empty string.
                case "type": s_typed[int.Parse(w[1])] = w.Length > 2 ? rest.Substring(w[1].Length).Trim() : ""; break;
                case "slider": s_slid[int.Parse(w[1])] = F(w[2]); break;
                case "screen":
                    foreach (string drawn in EngineHost.Drawn.Concat(EngineHost.Renderers())) System.Console.WriteLine("[screen] " + drawn);
                    break;
                case "height":
                    Vector3 at = new Vector3(F(w[1]), 0f, F(w[2]));
                    float h = ZoneSystem.instance.GetGroundHeight(at);
                    System.Console.WriteLine($"[height] {w[1]} {w[2]} = {h.ToString("0.00", CultureInfo.InvariantCulture)} paint {Paint(at)}");
                    break;
                default: System.Console.WriteLine("[host] unknown command: " + line); break;
            }
        }
    }
}
