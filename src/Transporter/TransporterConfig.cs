/*
 * Holds the Transporter tunables as a plain-data object persisted as indented JSON in
 * transporter_config.json. `Initialize` must run first: it picks the folder, fixes the file path
 * and calls `Load`. `Load` replaces `Data` with the file's contents, or falls back to defaults and
 * writes them out with `Save`. The light-mode helpers reduce free-form strings to Auto, Off or
 * Always, decide lamp power from that mode, and push a chosen mode into both `Data` and the
 * plugin's config entry.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using BepInEx;

namespace Transporter
{
    /// <summary>
    /// Plain-data class for all Transporter tunable settings, serialized as JSON.
    /// </summary>
    public class TransporterSettingsData
    {
        // --- Wagon scale ---
        public float WagonScale { get; set; } = 7.5f;

        // --- Driver body settings ---
        public float DriverScale { get; set; } = 0.44f;
        /// <summary>
        /// Each initializer is the default used when `Load` falls back, and also what a property
        /// absent from the JSON keeps after deserialization.
        /// </summary>
        public float DriverOffsetX { get; set; } = 0f;
        public float DriverOffsetY { get; set; } = -0.16f;
        public float DriverOffsetZ { get; set; } = 0.01f;

        // --- Driver bone rotations ---
        public float DriverRotX { get; set; } = 0f;
        public float DriverRotY { get; set; } = 0f;
        public float DriverRotZ { get; set; } = 0f;

        public float WaistRotX { get; set; } = -32f;
        public float WaistRotY { get; set; } = -22f;
        public float WaistRotZ { get; set; } = 72f;

        public float SpineRotX { get; set; } = 0f;
        public float SpineRotY { get; set; } = 0f;
        public float SpineRotZ { get; set; } = -81f;

        public float ThighRotX { get; set; } = -37f;
        public float ThighRotY { get; set; } = 37f;
        public float ThighRotZ { get; set; } = 3f;

        public float CalfRotX { get; set; } = 18f;
        public float CalfRotY { get; set; } = 0f;
        public float CalfRotZ { get; set; } = 16f;

        public float ArmLeftRotX { get; set; } = -11f;
        public float ArmLeftRotY { get; set; } = 0f;
        public float ArmLeftRotZ { get; set; } = -48f;

        public float ArmRightRotX { get; set; } = -4f;
        public float ArmRightRotY { get; set; } = 0f;
        public float ArmRightRotZ { get; set; } = -87f;

        public float ElbowBend { get; set; } = -69f;

        // --- Driver behavior settings ---
        public float FollowSpeed { get; set; } = 7.0f;
        public float SprintSpeed { get; set; } = 11.0f;
        public float TurnSpeed { get; set; } = 120.0f;
        public float StopDistance { get; set; } = 4.5f;

        // --- Fuel system ---
        public bool EnableFuelSystem { get; set; } = true;
        /// <summary>
        /// Fuel amounts and the per-item values below share one unit, e.g. a default coal item is
        /// worth 10 of the 50 maximum.
        /// </summary>
        public float MaxFuel { get; set; } = 50f;
        public float SecondsPerFuelUnit { get; set; } = 12f;
        public float CoalFuelValue { get; set; } = 10f;
        public float WoodFuelValue { get; set; } = 3f;
        public float SurtlingCoreFuelValue { get; set; } = 50f;

        // --- Vehicle health ---
        public float MaxVehicleHealth { get; set; } = 2500f;

        // --- Voice lines ---
        public bool EnableDriverVoiceLines { get; set; } = true;
        public float SpeechInterval { get; set; } = 75f;

        // --- Fuel HUD ---
        public bool ShowFuelHud { get; set; } = true;
        public float HudPositionX { get; set; } = 25f;
        public float HudPositionY { get; set; } = 160f;

        /// <summary>
        /// Vehicle lights: "Auto" (on while fueled), "Off", or "Always" (default Auto).
        /// </summary>
        public string LightMode { get; set; } = "Auto";
    }

    /// <summary>
    /// Manages loading and saving Transporter settings as a JSON file in the plugin folder.
    /// </summary>
    public static class TransporterConfig
    {
        /// <summary>
        /// Starts as defaults, so readers before `Initialize` see default values; only `Load`
        /// replaces the instance.
        /// </summary>
        public static TransporterSettingsData Data { get; private set; } = new TransporterSettingsData();

        /// <summary>
        /// Null until `Initialize` sets it, so `Load` and `Save` have no real file to use before
        /// then.
        /// </summary>
        private static string s_configPath;

        public static void Initialize()
        {
            // Resolve the plugin folder at runtime.
            string pluginDir = System.IO.Path.Combine(Paths.PluginPath ?? "", "Transporter");
            // The folder is chosen in order: "Transporter", then "ELVOTIA-Transporter", then the
            // folder of this assembly. Only the last candidate is used without an existence check.
            if (!Directory.Exists(pluginDir))
            {
                pluginDir = System.IO.Path.Combine(Paths.PluginPath ?? "", "ELVOTIA-Transporter"); // dev folder fallback
            }
            if (!Directory.Exists(pluginDir))
            {
                pluginDir = System.IO.Path.GetDirectoryName(typeof(TransporterConfig).Assembly.Location) ?? "";
            }

            // The JSON file lives directly in whichever folder was chosen above.
            s_configPath = System.IO.Path.Combine(pluginDir, "transporter_config.json");
            Load();
        }

        public static void Load()
        {
            try
            {
                // A missing file skips to the fallback below, so the first run writes a file full
                // of defaults.
                if (File.Exists(s_configPath))
                {
                    string json = File.ReadAllText(s_configPath);
                    var loaded = JsonConvert.DeserializeObject<TransporterSettingsData>(json);
                    // Deserializing the JSON literal null yields null, which is treated like a
                    // missing file.
                    if (loaded != null)
                    {
                        Data = loaded;
                        TransporterPlugin.Log.LogInfo("TransporterConfig: loaded settings from " + s_configPath);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // A read or parse error also reaches the fallback, so `Save` overwrites the
                // unreadable file with defaults.
                TransporterPlugin.Log.LogWarning("TransporterConfig: error loading config: " + ex.Message);
            }

            Data = new TransporterSettingsData();
            Save();
        }

        public static void Save()
        {
            try
            {
                string dir = System.IO.Path.GetDirectoryName(s_configPath);
                // An empty directory part, as for a bare file name, skips folder creation.
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                string json = JsonConvert.SerializeObject(Data, Formatting.Indented);
                File.WriteAllText(s_configPath, json);
                TransporterPlugin.Log.LogInfo("TransporterConfig: saved settings to " + s_configPath);
            }
            catch (Exception ex)
            {
                // Failures are only logged; `Data` in memory is kept, and the file simply stays as
                // it was.
                TransporterPlugin.Log.LogWarning("TransporterConfig: error saving config: " + ex.Message);
            }
        }

        public static string NormalizeLightMode(string mode)
        {
            // Null or empty becomes Auto, and so does any unrecognised text, e.g. "sometimes".
            if (string.IsNullOrEmpty(mode)) return "Auto";
            if (string.Equals(mode, "Off", StringComparison.OrdinalIgnoreCase)) return "Off";
            // Comparisons ignore case, so "on", "ALWAYSON" and "always" all map to Always.
            if (string.Equals(mode, "Always", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(mode, "AlwaysOn", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(mode, "On", StringComparison.OrdinalIgnoreCase)) return "Always";
            return "Auto";
        }

        /// <summary>
        /// Lamp-on decision for a trolley: Off -> never, Always -> always, Auto -> on while fueled.
        /// </summary>
        public static bool LampsPowered(bool fueled)
        {
            // Guards against a null `Data` by treating the mode as Auto.
            string m = NormalizeLightMode(Data != null ? Data.LightMode : "Auto");
            if (m == "Off") return false;
            if (m == "Always") return true;
            // In Auto mode the lamps simply follow the fuel state.
            return fueled;
        }

        /// <summary>
        /// Pushes a light mode into both the settings data and the config-manager entry,
        /// keeping them in sync.
        /// </summary>
        public static void ApplyLightMode(string mode)
        {
            // Normalizing first means only one of the three canonical strings is ever stored.
            string m = NormalizeLightMode(mode);
            if (Data != null) Data.LightMode = m;
            // The config entry is written only when it exists and its value differs from the
            // normalized mode.
            if (TransporterPlugin.LightMode != null && TransporterPlugin.LightMode.Value != m)
                TransporterPlugin.LightMode.Value = m;
        }

        /// <summary>Cycles Auto -> Off -> Always -> Auto; returns the new mode.</summary>
        public static string CycleLightMode()
        {
            string cur = NormalizeLightMode(Data != null ? Data.LightMode : "Auto");
            // The cycle order is Auto, Off, Always. For example, a stored "On" normalizes to
            // Always, so the next mode is Auto.
            string next = cur == "Auto" ? "Off" : (cur == "Off" ? "Always" : "Auto");
            ApplyLightMode(next);
            return next;
        }
    }
}
