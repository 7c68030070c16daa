// A plain stand-in for BepInEx.Configuration (ConfigFile, ConfigEntry<T>, ConfigDescription, AcceptableValueList),
// written from the callers in src/Transporter. ConfigFile reads "[Section]" / "Key = value" lines from its .cfg file,
// Bind returns one entry per section and key (taking the value found in the file), and the file is written back in
// BepInEx's layout on Bind and on each change. Setting Value clamps it to the acceptable values and raises
// SettingChanged when it changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly object m_lock = new object();
        private readonly BepInPlugin m_owner;
        private readonly List<ConfigEntryBase> m_entries = new List<ConfigEntryBase>();
        private readonly Dictionary<string, string> m_fileValues = new Dictionary<string, string>();

        public ConfigFile(string configPath, bool saveOnInit, BepInPlugin ownerMetadata)
        {
            ConfigFilePath = configPath;
            m_owner = ownerMetadata;
            if (File.Exists(configPath))
            {
                string section = "";
                foreach (string raw in File.ReadAllLines(configPath))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("#") || line.Length == 0) continue;
                    if (line.StartsWith("[") && line.EndsWith("]")) { section = line.Substring(1, line.Length - 2).Trim(); continue; }
                    int eq = line.IndexOf('=');
                    if (eq > 0) m_fileValues[section + "\n" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            if (saveOnInit) Save();
        }

        public string ConfigFilePath { get; }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            return Bind(section, key, defaultValue, new ConfigDescription(description));
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            lock (m_lock)
            {
                ConfigEntryBase existing = m_entries.FirstOrDefault(e => e.Section == section && e.Key == key);
                if (existing != null) return (ConfigEntry<T>)existing;

                ConfigEntry<T> entry = new ConfigEntry<T>(this, section, key, defaultValue, configDescription ?? new ConfigDescription(""));
                string text;
                if (m_fileValues.TryGetValue(section + "\n" + key, out text))
                {
                    try { entry.SetSilently((T)ConfigEntryBase.Parse(text, typeof(T))); }
                    catch (Exception) { }
                }
                m_entries.Add(entry);
                Save();
                return entry;
            }
        }

        internal void Save()
        {
            lock (m_lock)
            {
                StringBuilder sb = new StringBuilder();
                if (m_owner != null)
                {
                    sb.AppendLine("## Settings file was created by plugin " + m_owner.Name + " v" + m_owner.Version);
                    sb.AppendLine("## Plugin GUID: " + m_owner.GUID);
                    sb.AppendLine();
                }
                foreach (IGrouping<string, ConfigEntryBase> group in m_entries.GroupBy(e => e.Section).OrderBy(g => g.Key, StringComparer.Ordinal))
                {
                    sb.AppendLine("[" + group.Key + "]");
                    sb.AppendLine();
                    foreach (ConfigEntryBase e in group)
                    {
                        e.WriteDescription(sb);
                        sb.AppendLine(e.Key + " = " + ConfigEntryBase.Format(e.BoxedValue));
                        sb.AppendLine();
                    }
                }
                string dir = Path.GetDirectoryName(ConfigFilePath);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(ConfigFilePath, sb.ToString());
            }
        }
    }

    public abstract class ConfigEntryBase
    {
        internal ConfigEntryBase(ConfigFile file, string section, string key, Type settingType, object defaultValue, ConfigDescription description)
        {
            ConfigFile = file;
            Section = section;
            Key = key;
            SettingType = settingType;
            DefaultValue = defaultValue;
            Description = description;
        }

        public ConfigFile ConfigFile { get; }
        public string Section { get; }
        public string Key { get; }
        public Type SettingType { get; }
        public object DefaultValue { get; }
        public ConfigDescription Description { get; }
        public abstract object BoxedValue { get; }

        internal void WriteDescription(StringBuilder sb)
        {
            if (!string.IsNullOrEmpty(Description.Description)) sb.AppendLine("## " + Description.Description.Replace("\n", "\n## "));
            sb.AppendLine("# Setting type: " + SettingType.Name);
            sb.AppendLine("# Default value: " + Format(DefaultValue));
            if (Description.AcceptableValues != null) sb.AppendLine(Description.AcceptableValues.ToDescriptionString());
        }

        internal static string Format(object value)
        {
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value != null ? value.ToString() : "";
        }

        internal static object Parse(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type == typeof(bool)) return bool.Parse(text);
            if (type.IsEnum) return Enum.Parse(type, text, true);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T m_value;

        internal ConfigEntry(ConfigFile file, string section, string key, T defaultValue, ConfigDescription description)
            : base(file, section, key, typeof(T), defaultValue, description)
        {
            m_value = Clamp(defaultValue);
        }

        public event EventHandler SettingChanged;

        public override object BoxedValue => m_value;

        public T Value
        {
            get { return m_value; }
            set
            {
                T v = Clamp(value);
                if (Equals(v, m_value)) return;
                m_value = v;
                ConfigFile.Save();
                SettingChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void SetSilently(T value)
        {
            m_value = Clamp(value);
        }

        private T Clamp(T value)
        {
            AcceptableValueBase acceptable = Description.AcceptableValues;
            return acceptable != null ? (T)acceptable.Clamp(value) : value;
        }
    }

    public sealed class ConfigDescription
    {
        /// <summary>
        /// The tags are ignored in this stub, while BepInEx's ConfigDescription keeps them in its
        /// Tags property.
        /// </summary>
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null, params object[] tags)
        {
            Description = description ?? "";
            AcceptableValues = acceptableValues;
        }

        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);

        public abstract string ToDescriptionString();
    }

    /// <summary>Only the listed values are accepted; any other becomes the first of them.</summary>
    public sealed class AcceptableValueList<T> : AcceptableValueBase where T : IEquatable<T>
    {
        /// <summary>
        /// This stub takes a null or empty list without a check, while BepInEx's constructor throws
        /// for either. Here an empty list only fails later, when Clamp reads AcceptableValues[0].
        /// </summary>
        public AcceptableValueList(params T[] acceptableValues)
        {
            AcceptableValues = acceptableValues;
        }

        public T[] AcceptableValues { get; }

        public override object Clamp(object value)
        {
            return value is T && AcceptableValues.Any(v => v.Equals((T)value)) ? value : AcceptableValues[0];
        }

        public override string ToDescriptionString()
        {
            return "# Acceptable values: " + string.Join(", ", AcceptableValues.Select(v => ConfigEntryBase.Format(v)).ToArray());
        }
    }
}
