// A plain stand-in for the game's text output (MessageHud, Chat, Console, Localization), written from the callers in
// src/Transporter. Nothing is drawn: messages and speech bubbles are printed and recorded in MessageHud.Messages and
// Chat.NpcTexts (host hooks). The console and the chat input are never open here.
using System.Collections.Generic;
using UnityEngine;

public class MessageHud : MonoBehaviour
{
    /// <summary>Every message shown, as "Center: text" or "TopLeft: text" (host hook).</summary>
    public static readonly List<string> Messages = new List<string>();

    public enum MessageType
    {
        TopLeft = 1,
        Center = 2
    }

    internal static void Show(MessageType type, string text)
    {
        string line = type + ": " + text;
        lock (Messages) Messages.Add(line);
        System.Console.WriteLine("[MessageHud] " + line);
    }
}

public class Chat : MonoBehaviour
{
    public static Chat instance { get; private set; }

    /// <summary>Every speech bubble shown, as "topic: text" (host hook).</summary>
    public static readonly List<string> NpcTexts = new List<string>();

    private void Awake()
    {
        instance = this;
    }

    public bool IsChatDialogWindowVisible()
    {
        return false;
    }

    public void SetNpcText(GameObject talker, Vector3 offset, float cullDistance, float ttl, string topic, string text, bool large)
    {
        string line = topic + ": " + text;
        lock (NpcTexts) NpcTexts.Add(line);
        System.Console.WriteLine("[Chat] " + line);
    }
}

public class Console : MonoBehaviour
{
    public static bool IsVisible()
    {
        return false;
    }
}

public class Localization
{
    public static Localization instance { get; } = new Localization();

    /// <summary>Replaces the key tokens the mod uses with the default key names.</summary>
    public string Localize(string text)
    {
        return text.Replace("$KEY_Use", "E");
    }
}
