// The host's part around the Transporter plugin, on the host stand-in (stubs/): what BepInEx does (a plugin folder with
// the mod's art, its config folder, the plugin's GameObject), what the game and Jotunn do (the scene singletons, the
// vanilla prefabs and items the mod asks for, the prefabs-available event, a local player), and the frames.
// Program.cs runs it in real time; tests/Transporter.Tests drive the plugin through it the same way.
using System;
using System.IO;
using System.Linq;
using Jotunn.Managers;
using Transporter;
using UnityEngine;
using Object = UnityEngine.Object;

namespace TransporterHost
{
    public sealed class HostWorld : IDisposable
    {
        public const string PiecePrefab = "ELVOTIA_Transporter";
        private static readonly string[] s_art = { "wagon.glb", "the_driver.glb", "transporter_icon.png" };
        private static readonly string[] s_items = { "FineWood", "BronzeNails", "DeerHide", "SurtlingCore", "Coal", "Wood" };

        private GameObject m_game;
        private GameObject m_vanilla;
        private bool m_disposed;

        /// <summary>Lays out root/BepInEx/plugins/Transporter with the art and root/BepInEx/config, where cfg (if given)
        /// becomes the plugin's .cfg file, and points BepInEx.Paths there.</summary>
        public HostWorld(string root, string cfg = null)
        {
            BepInEx.Paths.PluginPath = Path.Combine(root, "BepInEx", "plugins");
            BepInEx.Paths.ConfigPath = Path.Combine(root, "BepInEx", "config");
            PluginDir = Path.Combine(BepInEx.Paths.PluginPath, TransporterPlugin.PluginName);
            Directory.CreateDirectory(PluginDir);
            Directory.CreateDirectory(BepInEx.Paths.ConfigPath);
            string art = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "art");
            foreach (string file in s_art) File.Copy(Path.Combine(art, file), Path.Combine(PluginDir, file), true);
            if (cfg != null) File.WriteAllText(ConfigFile, cfg);
        }

        public string PluginDir { get; }
        public string SettingsFile => Path.Combine(PluginDir, "transporter_config.json");
        public string ConfigFile => Path.Combine(BepInEx.Paths.ConfigPath, TransporterPlugin.PluginGUID + ".cfg");
        public GameObject PluginObject { get; private set; }
        public Player Player { get; private set; }
        public TransporterVehicle Wagon { get; private set; }

        /// <summary>The registered build piece, once it is in the Hammer table.</summary>
        public GameObject BuildPiece => PieceManager.Instance.PiecesInTable("Hammer").FirstOrDefault(p => p != null && p.name == PiecePrefab);

        /// <summary>Folder, plugin, game, and a few frames: the plugin as the example host starts it.</summary>
        public static HostWorld Start(string root, string cfg = null)
        {
            HostWorld world = new HostWorld(root, cfg);
            world.LoadPlugin();
            world.StartGame();
            world.Tick(5);
            return world;
        }

        /// <summary>What BepInEx's chainloader does: the plugin's GameObject, whose Awake runs on AddComponent.</summary>
        public TransporterPlugin LoadPlugin()
        {
            PluginObject = new GameObject("BepInEx_Manager");
            return PluginObject.AddComponent<TransporterPlugin>();
        }

        /// <summary>What the game and Jotunn do: singletons, vanilla prefabs and items under an inactive holder, the
        /// prefabs-available event, then the local player at the origin facing +Z.</summary>
        public void StartGame()
        {
            m_game = new GameObject("Game");
            m_game.AddComponent<ZNet>();
            ZNetScene scene = m_game.AddComponent<ZNetScene>();
            ObjectDB db = m_game.AddComponent<ObjectDB>();
            m_game.AddComponent<ZoneSystem>();
            m_game.AddComponent<Chat>();
            m_game.AddComponent<InventoryGui>();

            m_vanilla = new GameObject("VanillaPrefabs");
            m_vanilla.SetActive(false);
            scene.m_prefabs.Add(SourcePiece("piece_chest_wood"));
            scene.m_prefabs.Add(SourcePiece("piece_cart"));
            GameObject smelter = Child("smelter", m_vanilla);
            GameObject fire = Child("_enabled", smelter);
            fire.AddComponent<ParticleSystem>();
            fire.AddComponent<Light>();
            smelter.AddComponent<Smelter>().m_enabledObject = fire;
            scene.m_prefabs.Add(smelter);
            foreach (string name in s_items) db.m_items.Add(Item(name));

            PrefabManager.RaiseVanillaPrefabsAvailable();

            Player = new GameObject("Viking").AddComponent<Player>();
            Player.m_localPlayer = Player;
        }

        /// <summary>Places the registered piece ahead of the player, as a player does with the hammer.</summary>
        public TransporterVehicle PlaceWagon(float ahead = 10f)
        {
            Transform p = Player.transform;
            Wagon = Object.Instantiate(BuildPiece, p.position + p.forward * ahead, p.rotation).GetComponent<TransporterVehicle>();
            return Wagon;
        }

        public void Tick(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Engine.Tick(0.02f);
        }

        /// <summary>Holds the keys for one frame.</summary>
        public void Press(params KeyCode[] keys)
        {
            foreach (KeyCode k in keys) Input.SetKey(k, true);
            Tick();
            foreach (KeyCode k in keys) Input.SetKey(k, false);
        }

        /// <summary>Puts count of an ObjectDB item into the player's inventory; returns its stack there.</summary>
        public ItemDrop.ItemData Give(string item, int count)
        {
            ItemDrop.ItemData data = ObjectDB.instance.GetItemPrefab(item).GetComponent<ItemDrop>().m_itemData.Clone();
            data.m_stack = count;
            Player.GetInventory().AddItem(data);
            return Player.GetInventory().GetAllItems().Last(i => i.m_shared.m_name == data.m_shared.m_name);
        }

        /// <summary>Unloads the plugin, then the world and the registered prefab, as quitting the game does.</summary>
        public void Dispose()
        {
            if (m_disposed) return;
            m_disposed = true;
            GameObject piece = PrefabManager.Instance.GetPrefab(PiecePrefab);
            Object.Destroy(PluginObject);
            if (Wagon != null) Object.Destroy(Wagon.gameObject);
            if (Player != null) Object.Destroy(Player.gameObject);
            Object.Destroy(piece);
            Object.Destroy(m_game);
            Object.Destroy(m_vanilla);
            Player.m_localPlayer = null;
        }

        private static GameObject Child(string name, GameObject parent)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        // A buildable storage piece with its own icon and a visible mesh.
        private GameObject SourcePiece(string name)
        {
            GameObject go = Child(name, m_vanilla);
            go.AddComponent<ZNetView>();
            Piece piece = go.AddComponent<Piece>();
            piece.m_name = "$" + name;
            piece.m_icon = Sprite.Create(new Texture2D(64, 64, TextureFormat.RGBA32, false), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
            go.AddComponent<Container>();
            go.AddComponent<WearNTear>();
            go.AddComponent<BoxCollider>();
            GameObject.CreatePrimitive(PrimitiveType.Sphere).transform.SetParent(go.transform, false);
            return go;
        }

        private GameObject Item(string name)
        {
            GameObject go = Child(name, m_vanilla);
            ItemDrop drop = go.AddComponent<ItemDrop>();
            drop.m_itemData.m_shared.m_name = "$item_" + name.ToLowerInvariant();
            drop.m_itemData.m_shared.m_maxStackSize = 50;
            drop.m_itemData.m_shared.m_weight = name == "Coal" || name == "Wood" ? 2f : 1f;
            drop.m_itemData.m_dropPrefab = go;
            return go;
        }
    }
}
