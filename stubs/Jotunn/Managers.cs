// A plain stand-in for Jotunn.Managers (PrefabManager, PieceManager), written from the callers in src/Transporter.
// PrefabManager: the host raises OnVanillaPrefabsAvailable with RaiseVanillaPrefabsAvailable (host hook); prefabs are
// cloned under an inactive holder object, so their components do not wake, and AddPrefab puts them in ZNetScene
// (the host creates ZNetScene before raising the event). PieceManager keeps categories, pieces and piece tables by
// name; PiecesInTable (host hook) lists a table. RefreshCategories is private, as the mod finds it by reflection.
using System;
using System.Collections.Generic;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn.Managers
{
    public class PrefabManager
    {
        private readonly Dictionary<string, GameObject> m_prefabs = new Dictionary<string, GameObject>();
        private GameObject m_holder;

        public static PrefabManager Instance { get; } = new PrefabManager();

        public static event Action OnVanillaPrefabsAvailable;

        /// <summary>Raises OnVanillaPrefabsAvailable, as Jotunn does once the game's prefabs are loaded (host hook).</summary>
        public static void RaiseVanillaPrefabsAvailable()
        {
            OnVanillaPrefabsAvailable?.Invoke();
        }

        /// <summary>A prefab added here first, else the game's network prefab of that name.</summary>
        public GameObject GetPrefab(string name)
        {
            GameObject prefab;
            if (m_prefabs.TryGetValue(name, out prefab) && prefab != null) return prefab;
            return ZNetScene.instance != null ? ZNetScene.instance.GetPrefab(name) : null;
        }

        public GameObject CreateClonedPrefab(string name, GameObject baseObject)
        {
            if (m_holder == null)
            {
                m_holder = new GameObject("Prefabs");
                m_holder.SetActive(false);
            }
            GameObject clone = UnityEngine.Object.Instantiate(baseObject, m_holder.transform, false);
            clone.name = name;
            return clone;
        }

        public void AddPrefab(GameObject prefab)
        {
            m_prefabs[prefab.name] = prefab;
            if (ZNetScene.instance != null && !ZNetScene.instance.m_prefabs.Contains(prefab))
            {
                ZNetScene.instance.m_prefabs.Add(prefab);
            }
        }
    }

    public class PieceManager
    {
        private readonly Dictionary<string, Piece.PieceCategory> m_categories = new Dictionary<string, Piece.PieceCategory>();
        private readonly List<CustomPiece> m_pieces = new List<CustomPiece>();
        private readonly Dictionary<string, List<GameObject>> m_tables = new Dictionary<string, List<GameObject>>();

        public static PieceManager Instance { get; } = new PieceManager();

        public Piece.PieceCategory AddPieceCategory(string name)
        {
            Piece.PieceCategory category;
            if (!m_categories.TryGetValue(name, out category))
            {
                category = (Piece.PieceCategory)((int)Piece.PieceCategory.Max + m_categories.Count);
                m_categories[name] = category;
            }
            return category;
        }

        public bool AddPiece(CustomPiece customPiece)
        {
            if (customPiece == null || customPiece.PiecePrefab == null || m_pieces.Contains(customPiece)) return false;
            m_pieces.Add(customPiece);
            return true;
        }

        public void RegisterPieceInPieceTable(GameObject prefab, string pieceTable, string category = null)
        {
            List<GameObject> table;
            if (!m_tables.TryGetValue(pieceTable, out table))
            {
                table = new List<GameObject>();
                m_tables[pieceTable] = table;
            }
            if (!table.Contains(prefab)) table.Add(prefab);
            Piece piece = prefab.GetComponent<Piece>();
            if (piece != null && !string.IsNullOrEmpty(category)) piece.m_category = AddPieceCategory(category);
        }

        /// <summary>The piece prefabs registered in a piece table (host hook).</summary>
        public List<GameObject> PiecesInTable(string pieceTable)
        {
            List<GameObject> table;
            return m_tables.TryGetValue(pieceTable, out table) ? new List<GameObject>(table) : new List<GameObject>();
        }

        /// <summary>Rebuilds the build menu's tabs in the game; there is no menu here.</summary>
        private void RefreshCategories()
        {
        }
    }
}
