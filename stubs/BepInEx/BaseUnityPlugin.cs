// A plain stand-in for BepInEx's plugin side (BaseUnityPlugin, BepInPlugin, BepInDependency, Paths), written from the
// callers in src/Transporter. A plugin is a MonoBehaviour; its constructor reads [BepInPlugin] and opens its log
// and its config file <Paths.ConfigPath>/<GUID>.cfg, as BepInEx does. Paths are settable by the host (host hook).
using System;
using System.IO;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            BepInPlugin meta = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            string guid = meta != null ? meta.GUID : GetType().FullName;
            Logger = new ManualLogSource(meta != null ? meta.Name : GetType().Name);
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, guid + ".cfg"), false, meta);
        }

        public ConfigFile Config { get; }

        protected ManualLogSource Logger { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = Version;
        }

        public string GUID { get; }
        public string Name { get; }
        public string Version { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class BepInDependency : Attribute
    {
        [Flags]
        public enum DependencyFlags
        {
            HardDependency = 1
        }

        public BepInDependency(string DependencyGUID, DependencyFlags Flags = DependencyFlags.HardDependency)
        {
        }
    }

    public static class Paths
    {
        /// <summary>BepInEx/plugins (settable by the host).</summary>
        public static string PluginPath { get; set; } = Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "BepInEx"), "plugins");

        /// <summary>BepInEx/config (settable by the host).</summary>
        public static string ConfigPath { get; set; } = Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "BepInEx"), "config");
    }
}
