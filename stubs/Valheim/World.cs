// A plain stand-in for the game's world queries (ZoneSystem, Floating, WaterVolume, Utils), written from the callers
// in src/Transporter. The world is flat ground at height 0 with no water.
using UnityEngine;

public class ZoneSystem : MonoBehaviour
{
    public static ZoneSystem instance { get; private set; }

    private void Awake()
    {
        instance = this;
    }

    public bool GetGroundHeight(Vector3 p, out float height)
    {
        height = 0f;
        return true;
    }
}

public class WaterVolume : MonoBehaviour
{
}

public static class Floating
{
    /// <summary>No water anywhere: the game's "no water" level, and no volume.</summary>
    public static float GetWaterLevel(Vector3 p, ref WaterVolume previousAndOut)
    {
        return -10000f;
    }
}

public static class Utils
{
    /// <summary>The name up to the first '(' or space, so "piece(Clone)" gives "piece".</summary>
    public static string GetPrefabName(GameObject gameObject)
    {
        string name = gameObject.name;
        int cut = name.IndexOfAny(new[] { '(', ' ' });
        return cut >= 0 ? name.Substring(0, cut) : name;
    }
}
