// A plain stand-in for the game's network objects (ZNetView, ZDO, ZPackage, ZNet, ZNetScene), written from the
// callers in src/Transporter. One peer and no network: a ZNetView gets its own ZDO (a key-value store) on Awake and
// is its owner; ZNetScene holds the prefabs the host puts in m_prefabs.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ZNetView : MonoBehaviour
{
    public bool m_persistent = true;

    private ZDO m_zdo;

    private void Awake()
    {
        m_zdo = new ZDO { Persistent = m_persistent };
    }

    public ZDO GetZDO()
    {
        return m_zdo;
    }

    public bool IsValid()
    {
        return m_zdo != null;
    }

    /// <summary>The only peer owns every object.</summary>
    public bool IsOwner()
    {
        return IsValid();
    }

    public void ClaimOwnership()
    {
    }
}

/// <summary>An object's stored data: values by key. Thread-safe, as the web panel writes from its own thread.</summary>
public class ZDO
{
    private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

    public bool Persistent { get; set; }

    private void SetValue(string name, object value)
    {
        lock (m_values) m_values[name] = value;
    }

    private T GetValue<T>(string name, T defaultValue)
    {
        lock (m_values)
        {
            object v;
            return m_values.TryGetValue(name, out v) && v is T ? (T)v : defaultValue;
        }
    }

    public void Set(string name, float value) => SetValue(name, value);
    public void Set(string name, bool value) => SetValue(name, value);
    public void Set(string name, long value) => SetValue(name, value);
    public void Set(string name, byte[] bytes) => SetValue(name, bytes);

    public float GetFloat(string name, float defaultValue = 0f) => GetValue(name, defaultValue);
    public bool GetBool(string name, bool defaultValue = false) => GetValue(name, defaultValue);
    public long GetLong(string name, long defaultValue = 0L) => GetValue(name, defaultValue);
    public byte[] GetByteArray(string name, byte[] defaultValue = null) => GetValue(name, defaultValue);
}

/// <summary>A byte package; Inventory.Save and Load write and read it.</summary>
public class ZPackage
{
    private readonly MemoryStream m_stream;
    internal readonly BinaryWriter m_writer;
    internal readonly BinaryReader m_reader;

    public ZPackage()
    {
        m_stream = new MemoryStream();
        m_writer = new BinaryWriter(m_stream);
        m_reader = new BinaryReader(m_stream);
    }

    public ZPackage(byte[] data)
    {
        m_stream = new MemoryStream(data);
        m_writer = new BinaryWriter(m_stream);
        m_reader = new BinaryReader(m_stream);
    }

    public byte[] GetArray()
    {
        m_writer.Flush();
        return m_stream.ToArray();
    }
}

public class ZNet : MonoBehaviour
{
    public static ZNet instance { get; private set; }

    private void Awake()
    {
        instance = this;
    }
}

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance { get; private set; }

    /// <summary>The network prefabs by GameObject name; the host fills it, Jotunn's AddPrefab adds to it.</summary>
    public List<GameObject> m_prefabs = new List<GameObject>();

    private void Awake()
    {
        instance = this;
    }

    public GameObject GetPrefab(string name)
    {
        foreach (GameObject prefab in m_prefabs)
        {
            if (prefab != null && prefab.name == name) return prefab;
        }
        return null;
    }
}
