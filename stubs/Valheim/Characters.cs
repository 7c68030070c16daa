// A plain stand-in for the game's characters (Character, Humanoid, Player) and the Hoverable / Interactable
// interfaces, written from the callers in src/Transporter. The host sets Player.m_localPlayer, makes a player run
// with SetRun and names the player through its GameObject; Player.Message prints and records in MessageHud.Messages.
using System.Collections.Generic;
using UnityEngine;

public interface Hoverable
{
}

public interface Interactable
{
    bool Interact(Humanoid user, bool hold, bool alt);

    bool UseItem(Humanoid user, ItemDrop.ItemData item);
}

public class Character : MonoBehaviour
{
    private bool m_run;

    /// <summary>Sprinting on or off (host hook for the player's input).</summary>
    public void SetRun(bool run)
    {
        m_run = run;
    }

    public bool IsRunning()
    {
        return m_run;
    }

    /// <summary>Eye height of a standing viking above the character's feet.</summary>
    public Vector3 GetHeadPoint()
    {
        return transform.position + Vector3.up * 1.8f;
    }
}

public class Humanoid : Character
{
    private Inventory m_inventory;

    protected virtual void Awake()
    {
        m_inventory = new Inventory("Inventory", null, 8, 4);
    }

    public Inventory GetInventory()
    {
        return m_inventory;
    }
}

public class Player : Humanoid
{
    public static Player m_localPlayer;

    private static readonly List<Player> s_players = new List<Player>();
    private static long s_nextId = 1;

    private readonly HashSet<string> m_knownRecipes = new HashSet<string>();
    private long m_playerID;

    protected override void Awake()
    {
        base.Awake();
        m_playerID = s_nextId++;
        s_players.Add(this);
    }

    private void OnDestroy()
    {
        s_players.Remove(this);
    }

    public static List<Player> GetAllPlayers()
    {
        return s_players;
    }

    public long GetPlayerID()
    {
        return m_playerID;
    }

    public string GetPlayerName()
    {
        return gameObject.name;
    }

    public void Message(MessageHud.MessageType type, string msg, int amount = 0, Sprite icon = null)
    {
        MessageHud.Show(type, msg);
    }

    public bool IsRecipeKnown(string name)
    {
        return m_knownRecipes.Contains(name);
    }

    private void AddKnownPiece(Piece piece)
    {
        m_knownRecipes.Add(piece.m_name);
    }

    /// <summary>Rebuilds the build menu in the game; there is no menu here.</summary>
    private void UpdateAvailablePiecesList()
    {
    }
}
