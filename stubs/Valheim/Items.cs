// A plain stand-in for the game's items and storage (ObjectDB, ItemDrop, Inventory, Container, InventoryGui), written
// from the callers in src/Transporter. An inventory is a grid of width x height stacks; Save/Load write each stack's
// item prefab name, name, stack, stack size and weight, and Load finds the item again in ObjectDB. A Container builds
// its inventory on Awake from m_name, m_width and m_height; Interact opens it in InventoryGui (Hide closes it).
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance { get; private set; }

    /// <summary>The item prefabs (each with an ItemDrop); the host fills it.</summary>
    public List<GameObject> m_items = new List<GameObject>();

    private void Awake()
    {
        instance = this;
    }

    public GameObject GetItemPrefab(string name)
    {
        foreach (GameObject item in m_items)
        {
            if (item != null && item.name == name) return item;
        }
        return null;
    }
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new ItemData();

    [Serializable]
    public class ItemData
    {
        public int m_stack = 1;
        public GameObject m_dropPrefab;
        public SharedData m_shared = new SharedData();

        public ItemData Clone()
        {
            return (ItemData)MemberwiseClone();
        }

        [Serializable]
        public class SharedData
        {
            public string m_name = "";
            public int m_maxStackSize = 1;
            public float m_weight = 1f;
        }
    }
}

public class Inventory
{
    private readonly List<ItemDrop.ItemData> m_inventory = new List<ItemDrop.ItemData>();
    private readonly int m_width;
    private readonly int m_height;

    public Action m_onChanged;

    /// <summary>
    /// The name and bkg arguments are ignored in this stub, unlike the game, which keeps the
    /// inventory's name and background.
    /// </summary>
    public Inventory(string name, Sprite bkg, int w, int h)
    {
        m_width = w;
        m_height = h;
    }

    private void Changed()
    {
        m_onChanged?.Invoke();
    }

    /// <summary>Fills the stacks of the same item first, then empty slots; false (and nothing added) when it does not fit.</summary>
    public bool AddItem(ItemDrop.ItemData item)
    {
        int max = Math.Max(1, item.m_shared.m_maxStackSize);
        int room = (m_width * m_height - m_inventory.Count) * max;
        foreach (ItemDrop.ItemData s in m_inventory)
        {
            if (s.m_shared.m_name == item.m_shared.m_name) room += Math.Max(0, max - s.m_stack);
        }
        if (room < item.m_stack) return false;

        int left = item.m_stack;
        foreach (ItemDrop.ItemData s in m_inventory)
        {
            if (left == 0) break;
            if (s.m_shared.m_name != item.m_shared.m_name || s.m_stack >= max) continue;
            int n = Math.Min(left, max - s.m_stack);
            s.m_stack += n;
            left -= n;
        }
        while (left > 0)
        {
            ItemDrop.ItemData s = item.Clone();
            s.m_stack = Math.Min(left, max);
            left -= s.m_stack;
            m_inventory.Add(s);
        }
        Changed();
        return true;
    }

    public bool RemoveOneItem(ItemDrop.ItemData item)
    {
        if (!m_inventory.Contains(item)) return false;
        if (item.m_stack > 1) item.m_stack--;
        else m_inventory.Remove(item);
        Changed();
        return true;
    }

    public void RemoveAll()
    {
        m_inventory.Clear();
        Changed();
    }

    public List<ItemDrop.ItemData> GetAllItems()
    {
        return m_inventory;
    }

    public int NrOfItems()
    {
        return m_inventory.Count;
    }

    public float GetTotalWeight()
    {
        float w = 0f;
        foreach (ItemDrop.ItemData s in m_inventory) w += s.m_shared.m_weight * s.m_stack;
        return w;
    }

    /// <summary>
    /// The stub writes its own layout with no version number, item grid position or durability.
    /// Data saved by the game therefore cannot be read by this Load, nor the reverse.
    /// </summary>
    public void Save(ZPackage pkg)
    {
        pkg.m_writer.Write(m_inventory.Count);
        foreach (ItemDrop.ItemData s in m_inventory)
        {
            pkg.m_writer.Write(s.m_dropPrefab != null ? s.m_dropPrefab.name : "");
            pkg.m_writer.Write(s.m_shared.m_name);
            pkg.m_writer.Write(s.m_stack);
            pkg.m_writer.Write(s.m_shared.m_maxStackSize);
            pkg.m_writer.Write(s.m_shared.m_weight);
        }
    }

    public void Load(ZPackage pkg)
    {
        m_inventory.Clear();
        int count = pkg.m_reader.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            string prefabName = pkg.m_reader.ReadString();
            string name = pkg.m_reader.ReadString();
            int stack = pkg.m_reader.ReadInt32();
            int maxStack = pkg.m_reader.ReadInt32();
            float weight = pkg.m_reader.ReadSingle();

            GameObject prefab = ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(prefabName) : null;
            ItemDrop drop = prefab != null ? prefab.GetComponent<ItemDrop>() : null;
            ItemDrop.ItemData s;
            if (drop != null)
            {
                s = drop.m_itemData.Clone();
                s.m_dropPrefab = prefab;
            }
            else
            {
                s = new ItemDrop.ItemData();
                s.m_shared = new ItemDrop.ItemData.SharedData { m_name = name, m_maxStackSize = maxStack, m_weight = weight };
            }
            s.m_stack = stack;
            m_inventory.Add(s);
        }
        Changed();
    }
}

public class Container : MonoBehaviour
{
    public string m_name = "Container";
    public Sprite m_bkg;
    public int m_width = 3;
    public int m_height = 2;
    public PrivacySetting m_privacy = PrivacySetting.Public;
    public bool m_checkGuardStone;
    public bool m_autoDestroyEmpty;
    public GameObject m_open;
    public GameObject m_closed;

    private Inventory m_inventory;

    public enum PrivacySetting
    {
        Public = 2
    }

    private void Awake()
    {
        m_inventory = new Inventory(m_name, m_bkg, m_width, m_height);
    }

    public Inventory GetInventory()
    {
        return m_inventory;
    }

    /// <summary>
    /// The stub ignores character and alt and checks neither privacy nor the guard stone before
    /// opening. The game checks access first.
    /// </summary>
    public bool Interact(Humanoid character, bool hold, bool alt)
    {
        if (hold || m_inventory == null || InventoryGui.instance == null) return false;
        InventoryGui.instance.Show(this);
        return true;
    }
}

public class InventoryGui : MonoBehaviour
{
    public static InventoryGui instance { get; private set; }

    private Container m_currentContainer;

    private void Awake()
    {
        instance = this;
    }

    public static bool IsVisible()
    {
        return instance != null && instance.m_currentContainer != null;
    }

    public bool IsContainerOpen()
    {
        return m_currentContainer != null;
    }

    internal void Show(Container container)
    {
        m_currentContainer = container;
        System.Console.WriteLine("[InventoryGui] opened " + container.m_name);
    }

    /// <summary>Closes the open container.</summary>
    public void Hide()
    {
        m_currentContainer = null;
    }
}
