// A plain stand-in for the game's build pieces (Piece, CraftingStation, WearNTear, Smelter), written from the callers
// in src/Transporter. WearNTear keeps its health in the ZDO key "health", as the game does; there is no wear.
using UnityEngine;

public class Piece : MonoBehaviour
{
    public string m_name = "";
    public string m_description = "";
    public Sprite m_icon;
    public PieceCategory m_category;
    public bool m_canBeRemoved = true;
    public bool m_groundPiece;
    public bool m_groundOnly;
    public bool m_clipGround;
    public bool m_waterPiece;
    public bool m_noInWater;
    public CraftingStation m_craftingStation;
    public Requirement[] m_resources = new Requirement[0];

    /// <summary>The build menu's tabs; Jotunn numbers its own categories from Max on.</summary>
    public enum PieceCategory
    {
        Misc = 0,
        Max = 5
    }

    [System.Serializable]
    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
        public bool m_recover = true;
    }
}

public class CraftingStation : MonoBehaviour
{
}

public class WearNTear : MonoBehaviour
{
    public float m_health = 100f;
    public bool m_noRoofWear = true;
    public bool m_noSupportWear = true;
    public bool m_staticPosition = true;
    public bool m_supports = true;
    public GameObject m_new;
    public GameObject m_worn;
    public GameObject m_broken;
    public GameObject m_wet;
    public GameObject m_snow;
    public GameObject m_snowWorn;
    public GameObject m_snowBroken;

    private ZNetView m_nview;

    private void Awake()
    {
        m_nview = GetComponent<ZNetView>();
    }

    public float GetHealthPercentage()
    {
        if (m_nview == null || !m_nview.IsValid()) return 1f;
        return Mathf.Clamp01(m_nview.GetZDO().GetFloat("health", m_health) / m_health);
    }

    public bool Repair()
    {
        if (m_nview == null || !m_nview.IsValid()) return false;
        m_nview.GetZDO().Set("health", m_health);
        return true;
    }
}

public class Smelter : MonoBehaviour
{
    public GameObject m_enabledObject;
}
