/*
 * BepInEx entry point that binds every setting and, only when the mod is enabled, applies Harmony
 * patches, initializes TransporterConfig, starts TransporterWebGui and hooks piece registration.
 * Unity's per-frame Update forwards to TransporterPiece.Update and watches for the lamp hotkey.
 * OnDestroy stops the web GUI, resets piece registration and removes the patches. Two helpers pick
 * the wagon and driver GLB files from a list of candidate paths.
 */
using System;
using System.IO;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;
using Jotunn.Managers;

namespace Transporter
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid, BepInDependency.DependencyFlags.HardDependency)]
    public class TransporterPlugin : BaseUnityPlugin
    {
        public const string PluginGUID = "com.elvotia.transporter";
        public const string PluginName = "Transporter";
        public const string PluginVersion = "1.0.1";

        /// <summary>
        /// Assigned at the start of Awake; the other classes log through this static field.
        /// </summary>
        internal static ManualLogSource Log;
        private Harmony m_harmony;

        private TransporterWebGui m_webGui;

        // Configuration entries
        public static ConfigEntry<bool> Enabled;
        /// <summary>
        /// Static so other classes read values directly; all are bound in Awake before the enabled
        /// check, so they exist even when the mod is off.
        /// </summary>
        public static ConfigEntry<float> FollowSpeed;
        public static ConfigEntry<float> SprintSpeed;
        public static ConfigEntry<float> TurnSpeed;
        public static ConfigEntry<float> StopDistance;
        public static ConfigEntry<KeyCode> CommandHotkey;
        /// <summary>
        /// Width and height are clamped by TransporterPiece to 4 to 10 columns and 2 to 8 rows, so
        /// values outside the stated ranges are not used as written.
        /// </summary>
        public static ConfigEntry<int> StorageWidth;
        public static ConfigEntry<int> StorageHeight;
        public static ConfigEntry<bool> AllowTeleportCatchup;
        public static ConfigEntry<float> TeleportDistance;
        public static ConfigEntry<float> WagonScale;
        public static ConfigEntry<float> DriverScale;
        public static ConfigEntry<bool> EnableExhaustVFX;
        public static ConfigEntry<string> LightMode;
        public static ConfigEntry<int> BuildFineWoodCost;
        public static ConfigEntry<int> BuildBronzeNailsCost;
        public static ConfigEntry<int> BuildDeerHideCost;
        public static ConfigEntry<int> BuildSurtlingCoreCost;

        private void Awake()
        {
            Log = Logger;

            // Config
            Enabled = Config.Bind("1 - General", "Enabled", true, "Master switch for The Transporter mod.");
            CommandHotkey = Config.Bind("1 - General", "CommandHotkey", KeyCode.V, "Global hotkey to order your nearest Transporter to Follow / Stay.");

            FollowSpeed = Config.Bind("2 - Movement", "FollowSpeed", 7.0f, "Normal driving follow speed when player is walking.");
            SprintSpeed = Config.Bind("2 - Movement", "SprintSpeed", 11.0f, "Accelerated driving follow speed when player is sprinting.");
            TurnSpeed = Config.Bind("2 - Movement", "TurnSpeed", 120.0f, "Vehicle steering turn rate in degrees per second.");
            StopDistance = Config.Bind("2 - Movement", "StopDistance", 4.5f, "Target stopping distance from player in meters.");
            AllowTeleportCatchup = Config.Bind("2 - Movement", "AllowTeleportCatchup", true, "Whether the transporter will catch up / teleport if you go through a portal or move too far away.");
            TeleportDistance = Config.Bind("2 - Movement", "TeleportDistance", 80.0f, "Distance in meters before catch-up teleport triggers.");

            StorageWidth = Config.Bind("3 - Storage", "StorageWidth", 8, "Cargo inventory grid columns (4 to 10).");
            StorageHeight = Config.Bind("3 - Storage", "StorageHeight", 4, "Cargo inventory grid rows (2 to 8). 8x4 = 32 slots.");

            WagonScale = Config.Bind("4 - Visuals", "WagonScale", 5.6f, "Scale of the wagon 3D model.");
            DriverScale = Config.Bind("4 - Visuals", "DriverScale", 0.18f, "Scale of the driver companion model.");
            EnableExhaustVFX = Config.Bind("4 - Visuals", "EnableExhaustVFX", true, "Emit active fire embers and rising smoke clouds from the smelter-powered exhaust chimney stack (tripo_part_27).");
            LightMode = Config.Bind("4 - Visuals", "LightMode", "Auto",
                new ConfigDescription("Wagon lamps. Auto is on while the boiler has fuel. Off disables them. Always keeps them lit.",
                    new AcceptableValueList<string>("Auto", "Off", "Always")));
            // Keeps TransporterConfig.Data in step with later edits to this setting. The null
            // check covers the disabled case, where TransporterConfig.Initialize never runs.
            LightMode.SettingChanged += (_, __) =>
            {
                if (TransporterConfig.Data != null) TransporterConfig.Data.LightMode = TransporterConfig.NormalizeLightMode(LightMode.Value);
            };

            BuildFineWoodCost = Config.Bind("5 - Crafting", "BuildFineWoodCost", 20, "Fine Wood required to build.");
            BuildBronzeNailsCost = Config.Bind("5 - Crafting", "BuildBronzeNailsCost", 10, "Bronze Nails required to build.");
            BuildDeerHideCost = Config.Bind("5 - Crafting", "BuildDeerHideCost", 4, "Deer Hide required to build.");
            BuildSurtlingCoreCost = Config.Bind("5 - Crafting", "BuildSurtlingCoreCost", 1, "Surtling Core required to build.");

            // Returning here skips Harmony, TransporterConfig, the web GUI and piece registration.
            // Update still runs, but TransporterPiece.Update and the lamp check both test Enabled
            // first.
            if (!Enabled.Value)
            {
                Log.LogInfo("Transporter is disabled via configuration.");
                return;
            }

            // Initialize Harmony
            m_harmony = new Harmony(PluginGUID);
            m_harmony.PatchAll();

            // Initialize Transporter Config and Web GUI
            TransporterConfig.Initialize();
            // Seeds the stored lamp mode from config once, after Initialize has created Data; the
            // handler above covers later changes.
            TransporterConfig.Data.LightMode = TransporterConfig.NormalizeLightMode(LightMode.Value);
            try
            {
                // If the web GUI fails to start, only a warning is logged and loading continues
                // with piece registration.
                m_webGui = new TransporterWebGui(8791);
                m_webGui.Start();
            }
            catch (Exception ex)
            {
                Log.LogWarning($"Failed to start Web GUI: {ex.Message}");
            }

            TransporterPiece.Initialize();

            Log.LogInfo($"{PluginName} v{PluginVersion} loaded successfully.");
        }

        private void Update()
        {
            // Called on every frame; TransporterPiece.Update checks Enabled itself.
            TransporterPiece.Update();

            if (Enabled != null && Enabled.Value)
            {
                TryCycleLamps();
            }
        }

        // Alt + L cycles the wagon lamp mode. Ignored while chat, console or
        // inventory is open.
        private static void TryCycleLamps()
        {
            if (Player.m_localPlayer == null) return;
            // Each check returns before any key is read, so typing Alt+L into chat, the console or
            // the inventory does not change the lamps.
            if (Chat.instance != null && Chat.instance.IsChatDialogWindowVisible()) return;
            if (Console.IsVisible() || InventoryGui.IsVisible()) return;

            bool modifier = Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt);
            // Fires only on the frame L goes down while either Alt key is held; holding L does not
            // cycle again.
            if (!modifier || !Input.GetKeyDown(KeyCode.L)) return;

            // CycleLightMode returns the new mode; any value other than Off or Always is shown as
            // Auto.
            string mode = TransporterConfig.CycleLightMode();
            string text = mode == "Off" ? "Lamps: Off" :
                          mode == "Always" ? "Lamps: Always on" :
                          "Lamps: Auto (on while the boiler has fuel)";
            Player.m_localPlayer.Message(MessageHud.MessageType.Center, text);
        }

        private void OnDestroy()
        {
            // Errors from stopping the web GUI are swallowed so piece shutdown and unpatching
            // still run.
            try { m_webGui?.Stop(); } catch { }
            TransporterPiece.Shutdown();
            // m_harmony is null when the mod was disabled at load, so the null-conditional call
            // skips unpatching.
            m_harmony?.UnpatchSelf();
        }

        /// <summary>
        /// Returns the first candidate file that exists. If none exists, it returns the path beside
        /// the assembly, which the caller then reports when loading fails.
        /// </summary>
        public static string GetWagonGlbPath()
        {
            string dir = Path.GetDirectoryName(typeof(TransporterPlugin).Assembly.Location) ?? "";
            string[] candidates = new[]
            {
                Path.Combine(dir, "wagon.glb"),
                Path.Combine(BepInEx.Paths.PluginPath ?? "", PluginName, "wagon.glb"),
                Path.Combine(BepInEx.Paths.PluginPath ?? "", "ELVOTIA-Transporter", "wagon.glb"),
                Path.Combine(BepInEx.Paths.PluginPath ?? "", "wagon.glb"),
                @"C:\Users\melbero\Documents\MelvoVia\Transporter\wagon.glb"
            };
            // Candidates are checked in order: beside the assembly, two plugin subfolders, the
            // plugins root, and finally a fixed absolute path.
            foreach (string c in candidates)
            {
                if (File.Exists(c)) return c;
            }
            return candidates[0];
        }

        /// <summary>
        /// Same search as GetWagonGlbPath for the driver model, with the path beside the assembly
        /// returned when no candidate exists.
        /// </summary>
        public static string GetDriverGlbPath()
        {
            string dir = Path.GetDirectoryName(typeof(TransporterPlugin).Assembly.Location) ?? "";
            string[] candidates = new[]
            {
                Path.Combine(dir, "the_driver.glb"),
                Path.Combine(BepInEx.Paths.PluginPath ?? "", PluginName, "the_driver.glb"),
                Path.Combine(BepInEx.Paths.PluginPath ?? "", "ELVOTIA-Transporter", "the_driver.glb"),
                Path.Combine(BepInEx.Paths.PluginPath ?? "", "the_driver.glb"),
                @"C:\Users\melbero\Documents\MelvoVia\Transporter\the_driver.glb"
            };
            foreach (string c in candidates)
            {
                if (File.Exists(c)) return c;
            }
            return candidates[0];
        }
    }
}
