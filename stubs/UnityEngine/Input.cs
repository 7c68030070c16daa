// A plain stand-in for UnityEngine.Input, written from the callers in src/Transporter. There is no keyboard: the host
// sets the key state with Input.SetKey (host hook). A key set down counts for GetKeyDown during the next Engine.Tick
// only, and for GetKey until it is set up again.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();

        /// <summary>Presses (down = true) or releases a key (host hook).</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            lock (s_held)
            {
                if (down && s_held.Add(key)) s_down.Add(key);
                if (!down) s_held.Remove(key);
            }
        }

        public static bool GetKey(KeyCode key)
        {
            lock (s_held) return s_held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            lock (s_held) return s_down.Contains(key);
        }

        internal static void EndFrame()
        {
            lock (s_held) s_down.Clear();
        }
    }

    /// <summary>The keys the mod names, and the letter keys a config may set (Unity's values).</summary>
    public enum KeyCode
    {
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        E = 101,
        F = 102,
        G = 103,
        H = 104,
        I = 105,
        J = 106,
        K = 107,
        L = 108,
        M = 109,
        N = 110,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        U = 117,
        V = 118,
        W = 119,
        X = 120,
        Y = 121,
        Z = 122,
        RightShift = 303,
        LeftShift = 304,
        RightAlt = 307,
        LeftAlt = 308
    }
}
