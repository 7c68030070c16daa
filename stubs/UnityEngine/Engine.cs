// A plain stand-in for Unity's player loop and Time, written from the callers in src/Transporter (Engine is no Unity
// type: it is the host's side of the engine). A host calls Engine.Tick(dt) once per frame (host hook): it advances
// Time, then calls Start (once, before a behaviour's first update), FixedUpdate (per fixed step of
// Time.fixedDeltaTime, with Time.deltaTime reading the step), Update and OnGUI on every live, enabled behaviour whose
// GameObject is active in the hierarchy, found by reflection as Unity finds its messages. Awake and OnDestroy are
// called from AddComponent / SetActive / SetParent / Instantiate and Destroy. A message that throws is logged and the
// loop goes on, as in Unity. As in Unity, the thread that runs the frames and the Awake messages has a
// SynchronizationContext: work sent to it from another thread runs in the next frame, after Update.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        private static float s_fixedAccumulator;
        private static readonly MainThreadContext s_mainThread = new MainThreadContext();

        /// <summary>Runs one frame of dt seconds (host hook).</summary>
        public static void Tick(float dt = 0.02f)
        {
            s_mainThread.Enter();
            Time.time += dt;
            Time.deltaTime = dt;

            foreach (MonoBehaviour b in Live())
            {
                if (!b.m_started && Runs(b))
                {
                    b.m_started = true;
                    SendMessage(b, "Start");
                }
            }

            s_fixedAccumulator += dt;
            while (s_fixedAccumulator >= Time.fixedDeltaTime - 1e-5f)
            {
                s_fixedAccumulator -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Run("FixedUpdate");
            }
            Time.deltaTime = dt;

            Run("Update");
            s_mainThread.RunSent();

            GUI.BeginFrame();
            Run("OnGUI");

            Input.EndFrame();
        }

        private static void Run(string message)
        {
            foreach (MonoBehaviour b in Live())
            {
                if (b.m_started && Runs(b)) SendMessage(b, message);
            }
        }

        private static bool Runs(MonoBehaviour b)
        {
            return !b.m_destroyed && b.m_awoken && b.enabled && b.gameObject.activeInHierarchy;
        }

        private static MonoBehaviour[] Live()
        {
            lock (s_behaviours) return s_behaviours.ToArray();
        }

        internal static void Register(MonoBehaviour b)
        {
            lock (s_behaviours) s_behaviours.Add(b);
        }

        internal static void Unregister(MonoBehaviour b)
        {
            lock (s_behaviours) s_behaviours.Remove(b);
        }

        internal static void Awake(MonoBehaviour b)
        {
            if (b.m_awoken) return;
            b.m_awoken = true;
            s_mainThread.Enter();
            SendMessage(b, "Awake");
        }

        /// <summary>Awake on every component, not yet awoken, of the active part of go's tree.</summary>
        internal static void Activate(GameObject go)
        {
            if (go.m_destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null && !b.m_destroyed) Awake(b);
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                Activate(child.gameObject);
            }
        }

        internal static void SendMessage(MonoBehaviour b, string message)
        {
            MethodInfo m = Find(b.GetType(), message);
            if (m == null) return;
            try
            {
                m.Invoke(b, null);
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine("[Engine] " + b.GetType().Name + "." + message + " threw: " + ex.InnerException);
            }
        }

        private static MethodInfo Find(Type type, string message)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, message);
            lock (s_methods)
            {
                MethodInfo m;
                if (s_methods.TryGetValue(key, out m)) return m;
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                s_methods[key] = m;
                return m;
            }
        }
    }

    internal sealed class MainThreadContext : SynchronizationContext
    {
        private readonly Queue<Action> m_sent = new Queue<Action>();
        private Thread m_thread;

        internal void Enter()
        {
            m_thread = Thread.CurrentThread;
            if (Current != this) SetSynchronizationContext(this);
        }

        // On the main thread the work runs at once; from another thread, Send waits until a frame has run it.
        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == m_thread)
            {
                d(state);
                return;
            }
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                lock (m_sent) m_sent.Enqueue(() =>
                {
                    try { d(state); }
                    finally { done.Set(); }
                });
                done.WaitOne();
            }
        }

        internal void RunSent()
        {
            while (true)
            {
                Action work;
                lock (m_sent)
                {
                    if (m_sent.Count == 0) return;
                    work = m_sent.Dequeue();
                }
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("[Engine] work sent to the main thread threw: " + ex);
                }
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float fixedDeltaTime { get; } = 0.02f;
    }
}
