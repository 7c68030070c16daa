/*
 * Serves a local HTTP control panel for the transporter vehicle, bound to 127.0.0.1. A background
 * thread accepts requests one at a time and routes them by path. The page itself and a JSON
 * snapshot of settings and live vehicle state can be read freely. Posted settings and vehicle
 * commands first pass an origin check, then write into the shared TransporterConfig.Data, save it
 * and push it to vehicles. Start must run on the Unity main thread because it captures that
 * thread's synchronization context. Stop clears the running flag and closes the listener, which
 * ends the loop.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using UnityEngine;

namespace Transporter
{
    /// <summary>
    /// Embeds a web-driven live settings and control panel.
    /// Creates an HttpListener on a background thread on port 8791, enabling
    /// real-time slider tuning and status checks without requiring a restart.
    /// </summary>
    public class TransporterWebGui
    {
        /// <summary>
        /// Used both in the listener prefix and in the exact Origin string that IsSameOriginRequest
        /// expects, so the two always agree.
        /// </summary>
        private readonly int m_port;
        private HttpListener m_listener;
        private Thread m_thread;
        /// <summary>
        /// Volatile because Start and Stop write it on the caller's thread while Loop reads it on
        /// the listener thread.
        /// </summary>
        private volatile bool m_running;
        /// <summary>
        /// HandleState passes work to this context with Send, so the listener thread blocks until
        /// the main thread has run the delegate.
        /// </summary>
        private SynchronizationContext m_mainContext;

        public TransporterWebGui(int port = 8791)
        {
            m_port = port;
        }

        public void Start()
        {
            try
            {
                m_listener = new HttpListener();
                // Only requests addressed to the loopback IP match this prefix. HttpListener
                // requires the trailing slash.
                m_listener.Prefixes.Add($"http://127.0.0.1:{m_port}/");
                m_listener.Start();
                
                // Set before the thread starts so that Loop's condition holds on its first check.
                m_running = true;
                // Captured on the Unity main thread so scene objects can be read there.
                m_mainContext = SynchronizationContext.Current;
                // A background thread does not keep the process alive when the game exits.
                m_thread = new Thread(Loop) { IsBackground = true };
                m_thread.Start();
                
                TransporterPlugin.Log.LogInfo($"[Transporter] Web manager available at http://127.0.0.1:{m_port}/");
            }
            catch (Exception ex)
            {
                // On any startup failure the web panel is simply absent. The loop thread was never
                // started, and m_listener may remain a non-listening instance.
                m_running = false;
                TransporterPlugin.Log.LogWarning($"[Transporter] Could not start web manager on port {m_port}: {ex.Message}");
            }
        }

        public void Stop()
        {
            // Clearing the flag first matters. Stopping the listener makes a blocked GetContext
            // throw, Loop swallows that, and its condition then fails and the thread exits.
            m_running = false;
            try
            {
                if (m_listener != null)
                {
                    m_listener.Stop();
                    m_listener.Close();
                }
            }
            catch {}
            // Nulling the field makes later Stop calls skip the listener calls entirely.
            m_listener = null;
        }

        private void Loop()
        {
            // Requests are handled serially on this one thread. A slow handler, including the
            // main-thread wait in HandleState, delays every later request.
            while (m_running && m_listener != null && m_listener.IsListening)
            {
                try
                {
                    // Blocks until a request arrives or the listener is stopped.
                    var context = m_listener.GetContext();
                    Handle(context);
                }
                catch {}
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                // AbsolutePath excludes the query string, so "/command?action=refuel" routes as
                // "/command".
                string path = context.Request.Url.AbsolutePath;
                
                if (path == "/" || path == "/index.html")
                {
                    Write(context, "text/html; charset=utf-8", TransporterWebPage.Html);
                }
                else if (path == "/state")
                {
                    HandleState(context);
                }
                else if ((path == "/apply" || path == "/command") && !IsSameOriginRequest(context))
                {
                    context.Response.StatusCode = 403;
                    Write(context, "text/plain", "Forbidden");
                }
                else if (path == "/apply")
                {
                    HandleApply(context);
                }
                else if (path == "/command")
                {
                    HandleCommand(context);
                }
                else
                {
                    context.Response.StatusCode = 404;
                    Write(context, "text/plain", "Not Found");
                }
            }
            catch (Exception ex)
            {
                // Write may already have closed the output stream before the exception. A second
                // write then fails, and the inner catch discards that.
                try
                {
                    context.Response.StatusCode = 500;
                    Write(context, "text/plain", "Internal Error: " + ex.Message);
                }
                catch {}
            }
        }

        private void HandleState(HttpListenerContext context)
        {
            var veh = TransporterVehicle.NearestInstance;
            bool hasVehicle = veh != null;
            bool following = hasVehicle && veh.IsFollowing();
            float speed = hasVehicle ? veh.CurrentSpeed : 0f;
            float distance = 0f;
            // Positions are read inside Send on the main thread. Without a vehicle or a local
            // player, distance stays 0.
            m_mainContext.Send(_ => distance = (hasVehicle && Player.m_localPlayer != null)
                ? Vector3.Distance(veh.transform.position, Player.m_localPlayer.transform.position)
                : 0f, null);
            // With no vehicle, fuel and health report the configured maximums rather than zero.
            float fuel = hasVehicle ? veh.CurrentFuel : TransporterConfig.Data.MaxFuel;
            float fuelCap = TransporterConfig.Data.MaxFuel;
            float health = hasVehicle ? veh.Health : TransporterConfig.Data.MaxVehicleHealth;
            float healthCap = TransporterConfig.Data.MaxVehicleHealth;
            int cargoItems = (hasVehicle && veh.CargoContainer != null && veh.CargoContainer.GetInventory() != null) ? veh.CargoContainer.GetInventory().NrOfItems() : 0;
            float cargoWeight = (hasVehicle && veh.CargoContainer != null && veh.CargoContainer.GetInventory() != null) ? veh.CargoContainer.GetInventory().GetTotalWeight() : 0f;

            // Example: fuel 2.5 with SecondsPerFuelUnit 60 gives 150 s, so mm = 2, ss = 30 and the
            // text is "2m 30s left". Both parts are truncated, not rounded.
            float totalSeconds = fuel * TransporterConfig.Data.SecondsPerFuelUnit;
            int mm = (int)(totalSeconds / 60f);
            int ss = (int)(totalSeconds % 60f);
            string fuelRangeText = $"{mm}m {ss}s left";

            // The JSON has two top-level keys. "config" holds the whole settings object and "live"
            // holds the snapshot; "hasWagon" and "cargoSlots" are the names the page reads.
            string payload = JsonConvert.SerializeObject(new
            {
                config = TransporterConfig.Data,
                live = new
                {
                    hasWagon = hasVehicle,
                    isFollowing = following,
                    speed = speed,
                    distance = distance,
                    fuel = fuel,
                    maxFuel = fuelCap,
                    fuelTimeLeft = fuelRangeText,
                    health = health,
                    maxHealth = healthCap,
                    cargoSlots = cargoItems,
                    cargoWeight = cargoWeight
                }
            });
            Write(context, "application/json", payload);
        }

        private void HandleApply(HttpListenerContext context)
        {
            // Only POST may change settings. Any other method gets 405 and the body is never read.
            if (context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 405;
                Write(context, "text/plain", "Method Not Allowed");
                return;
            }

            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                string body = reader.ReadToEnd();
                // Newtonsoft builds a fresh TransporterSettingsData, so properties missing from
                // the body keep that constructor's values and are then copied over the current
                // ones. A body of "null" yields null and changes nothing. Malformed JSON throws
                // and Handle answers 500.
                var updated = JsonConvert.DeserializeObject<TransporterSettingsData>(body);
                if (updated != null)
                {
                    // Only the fields listed below are copied, and LightMode goes through
                    // ApplyLightMode. Other posted values, such as MaxFuel, are ignored.
                    var current = TransporterConfig.Data;
                    current.WagonScale = updated.WagonScale;
                    current.DriverScale = updated.DriverScale;
                    current.DriverOffsetX = updated.DriverOffsetX;
                    current.DriverOffsetY = updated.DriverOffsetY;
                    current.DriverOffsetZ = updated.DriverOffsetZ;
                    current.DriverRotX = updated.DriverRotX;
                    current.DriverRotY = updated.DriverRotY;
                    current.DriverRotZ = updated.DriverRotZ;
                    current.WaistRotX = updated.WaistRotX;
                    current.WaistRotY = updated.WaistRotY;
                    current.WaistRotZ = updated.WaistRotZ;
                    current.SpineRotX = updated.SpineRotX;
                    current.SpineRotY = updated.SpineRotY;
                    current.SpineRotZ = updated.SpineRotZ;
                    current.ThighRotX = updated.ThighRotX;
                    current.ThighRotY = updated.ThighRotY;
                    current.ThighRotZ = updated.ThighRotZ;
                    current.CalfRotX = updated.CalfRotX;
                    current.CalfRotY = updated.CalfRotY;
                    current.CalfRotZ = updated.CalfRotZ;
                    current.ArmLeftRotX = updated.ArmLeftRotX;
                    current.ArmLeftRotY = updated.ArmLeftRotY;
                    current.ArmLeftRotZ = updated.ArmLeftRotZ;
                    current.ArmRightRotX = updated.ArmRightRotX;
                    current.ArmRightRotY = updated.ArmRightRotY;
                    current.ArmRightRotZ = updated.ArmRightRotZ;
                    current.ElbowBend = updated.ElbowBend;
                    current.MaxVehicleHealth = updated.MaxVehicleHealth;
                    current.EnableDriverVoiceLines = updated.EnableDriverVoiceLines;
                    current.SpeechInterval = updated.SpeechInterval;
                    current.FollowSpeed = updated.FollowSpeed;
                    current.SprintSpeed = updated.SprintSpeed;
                    current.TurnSpeed = updated.TurnSpeed;
                    current.StopDistance = updated.StopDistance;
                    current.SecondsPerFuelUnit = updated.SecondsPerFuelUnit;
                    current.HudPositionX = updated.HudPositionX;
                    current.HudPositionY = updated.HudPositionY;

                    TransporterConfig.ApplyLightMode(updated.LightMode);

                    // Saving happens after every field is assigned. ApplyLiveSettings then pushes
                    // the finished settings to vehicles.
                    TransporterConfig.Save();
                    TransporterVehicle.ApplyLiveSettings();
                }
            }
            // Reached after a successful apply and also when the body deserialized to null, so
            // "ok" does not prove anything changed.
            Write(context, "application/json", "{\"status\":\"ok\"}");
        }

        private void HandleCommand(HttpListenerContext context)
        {
            // A missing or unknown action, or a vehicle action with no vehicle nearby, falls
            // through without effect and still returns "ok".
            string action = context.Request.QueryString["action"];
            var veh = TransporterVehicle.NearestInstance;
            if (action == "refuel" && veh != null)
            {
                // Adds the full configured capacity, not the amount needed to fill the tank.
                veh.AddFuel(TransporterConfig.Data.MaxFuel);
            }
            else if (action == "repair" && veh != null)
            {
                veh.Repair();
            }
            else if (action == "speak" && veh != null)
            {
                veh.DriverSay(null);
            }
            else if (action == "toggle_follow" && veh != null && Player.m_localPlayer != null)
            {
                veh.ToggleFollow(Player.m_localPlayer);
            }
            else if (action == "reset_defaults")
            {
                // Defaults come from a freshly constructed settings object.
                var defaults = new TransporterSettingsData();
                // Resets exactly the fields HandleApply copies, plus LightMode. This action works
                // even when no vehicle exists.
                var current = TransporterConfig.Data;
                
                current.WagonScale = defaults.WagonScale;
                current.DriverScale = defaults.DriverScale;
                current.DriverOffsetX = defaults.DriverOffsetX;
                current.DriverOffsetY = defaults.DriverOffsetY;
                current.DriverOffsetZ = defaults.DriverOffsetZ;
                current.DriverRotX = defaults.DriverRotX;
                current.DriverRotY = defaults.DriverRotY;
                current.DriverRotZ = defaults.DriverRotZ;
                current.WaistRotX = defaults.WaistRotX;
                current.WaistRotY = defaults.WaistRotY;
                current.WaistRotZ = defaults.WaistRotZ;
                current.SpineRotX = defaults.SpineRotX;
                current.SpineRotY = defaults.SpineRotY;
                current.SpineRotZ = defaults.SpineRotZ;
                current.ThighRotX = defaults.ThighRotX;
                current.ThighRotY = defaults.ThighRotY;
                current.ThighRotZ = defaults.ThighRotZ;
                current.CalfRotX = defaults.CalfRotX;
                current.CalfRotY = defaults.CalfRotY;
                current.CalfRotZ = defaults.CalfRotZ;
                current.ArmLeftRotX = defaults.ArmLeftRotX;
                current.ArmLeftRotY = defaults.ArmLeftRotY;
                current.ArmLeftRotZ = defaults.ArmLeftRotZ;
                current.ArmRightRotX = defaults.ArmRightRotX;
                current.ArmRightRotY = defaults.ArmRightRotY;
                current.ArmRightRotZ = defaults.ArmRightRotZ;
                current.ElbowBend = defaults.ElbowBend;
                current.MaxVehicleHealth = defaults.MaxVehicleHealth;
                current.EnableDriverVoiceLines = defaults.EnableDriverVoiceLines;
                current.SpeechInterval = defaults.SpeechInterval;
                current.HudPositionX = defaults.HudPositionX;
                current.HudPositionY = defaults.HudPositionY;
                current.FollowSpeed = defaults.FollowSpeed;
                current.SprintSpeed = defaults.SprintSpeed;
                current.TurnSpeed = defaults.TurnSpeed;
                current.StopDistance = defaults.StopDistance;
                current.SecondsPerFuelUnit = defaults.SecondsPerFuelUnit;

                TransporterConfig.ApplyLightMode(defaults.LightMode);

                TransporterConfig.Save();
                TransporterVehicle.ApplyLiveSettings();
            }
            Write(context, "application/json", "{\"status\":\"ok\"}");
        }

        /// <summary>
        /// A missing header passes its check. Requests without Origin or Sec-Fetch-Site, as from
        /// non-browser clients, are accepted. "none" marks a user-initiated navigation.
        /// </summary>
        private bool IsSameOriginRequest(HttpListenerContext context)
        {
            string origin = context.Request.Headers["Origin"];
            if (origin != null && !string.Equals(origin, $"http://127.0.0.1:{m_port}", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string fetchSite = context.Request.Headers["Sec-Fetch-Site"];
            if (fetchSite != null && fetchSite != "same-origin" && fetchSite != "none")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The content length is the UTF-8 byte count, not the character count; "é" counts as 2.
        /// Closing the stream completes the response, so each request path calls Write once.
        /// </summary>
        private void Write(HttpListenerContext context, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.OutputStream.Close();
        }
    }
}
