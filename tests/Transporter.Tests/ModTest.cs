// What every Transporter test shares: a fresh plugin folder, the world started as the example host starts it
// (TransporterHost.HostWorld), unloaded after the test, and a few ways to act on it (frames, walking, the web panel).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TransporterHost;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Transporter.Tests
{
    public abstract class ModTest : IDisposable
    {
        protected const string Foreign = "http://evil.example";
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "transporter-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<HostWorld> m_worlds = new List<HostWorld>();

        protected ModTest()
        {
            MessageHud.Messages.Clear();
            Chat.NpcTexts.Clear();
        }

        public void Dispose()
        {
            foreach (HostWorld w in m_worlds) w.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        /// <summary>The plugin loaded and the world started (cfg: the plugin's .cfg text, if any).</summary>
        protected HostWorld Start(string cfg = null)
        {
            HostWorld w = HostWorld.Start(Root, cfg);
            m_worlds.Add(w);
            return w;
        }

        /// <summary>The world with a wagon placed 10 m (or ahead m) in front of the player, after its first frame.</summary>
        protected TransporterVehicle StartWithWagon(out HostWorld w, float ahead = 10f)
        {
            w = Start();
            TransporterVehicle wagon = w.PlaceWagon(ahead);
            w.Tick();
            return wagon;
        }

        protected static Transform Find(Component root, string name)
        {
            return root.GetComponentsInChildren<Transform>(true).FirstOrDefault(t => t.name == name);
        }

        protected static float Degrees(Quaternion a, Quaternion b)
        {
            float dot = Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w);
            return (float)(2.0 * Math.Acos(Math.Min(1f, dot)) * 180.0 / Math.PI);
        }

        /// <summary>The player moves at velocity (m/s) for the given time, one frame at a time.</summary>
        protected static void Walk(HostWorld w, Vector3 velocity, float seconds)
        {
            for (int i = 0; i < (int)(seconds * 50); i++)
            {
                w.Player.transform.position += velocity * 0.02f;
                w.Tick();
            }
        }

        protected static bool HasMessage(string text)
        {
            lock (MessageHud.Messages) return MessageHud.Messages.Any(m => m.Contains(text));
        }

        /// <summary>The container InventoryGui shows (the game keeps it private; the mod reads it the same way).</summary>
        protected static Container OpenContainer()
        {
            FieldInfo f = typeof(InventoryGui).GetField("m_currentContainer", BindingFlags.Instance | BindingFlags.NonPublic);
            return (Container)f.GetValue(InventoryGui.instance);
        }

        /// <summary>A request to the web panel: status code and body. Throws WebException when nothing listens. The
        /// frames go on meanwhile, as the game's do, since the panel reads the scene on the main thread.</summary>
        protected static Tuple<int, string> Http(string method, string path, string body = null, string origin = null)
        {
            Task<Tuple<int, string>> reply = Task.Run(() => Request(method, path, body, origin));
            while (!SpinWait.SpinUntil(() => reply.IsCompleted, 5)) Engine.Tick(0.02f);
            return reply.GetAwaiter().GetResult();
        }

        private static Tuple<int, string> Request(string method, string path, string body, string origin)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8791" + path);
            req.Method = method;
            req.KeepAlive = false;
            req.Timeout = 5000;
            if (origin != null) req.Headers["Origin"] = origin;
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                req.ContentType = "application/json";
                using (Stream s = req.GetRequestStream()) s.Write(data, 0, data.Length);
            }
            try
            {
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse()) return Read(res);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                using (HttpWebResponse res = (HttpWebResponse)ex.Response) return Read(res);
            }
        }

        /// <summary>A panel button: POST /command?action=… (with a body, as Mono's listener wants one on a POST).</summary>
        protected static int Command(string action, string origin = null)
        {
            return Http("POST", "/command?action=" + action, "{}", origin).Item1;
        }

        private static Tuple<int, string> Read(HttpWebResponse res)
        {
            using (StreamReader r = new StreamReader(res.GetResponseStream())) return Tuple.Create((int)res.StatusCode, r.ReadToEnd());
        }
    }
}
