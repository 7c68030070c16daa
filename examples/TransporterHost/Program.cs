// The Transporter mod's example host: lays out a plugin folder (the first argument, default ./.data/transporter-host),
// loads the plugin, starts a small world, places the registered wagon ahead of the player, and runs 50 frames a second
// with the web panel on http://127.0.0.1:8791/ until Ctrl+C or SIGTERM. The mod's log, messages and driver
// lines are printed as they come; lines typed on stdin walk the player and press keys ("help" lists them).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Threading;
using Transporter;
using UnityEngine;

namespace TransporterHost
{
    internal static class Program
    {
        private const string Help = "commands: walk [m/s] | run | stop | turn <deg> | tp <m> | v (follow/stay) | lamps (Alt+L) | "
            + "e (cargo) | boiler (Shift+E) | close | coal [n] | wood [n] | status | quit";

        /// <summary>
        /// Filled by the stdin thread and drained only by the frame loop, so every command touches
        /// the world on the loop's own thread.
        /// </summary>
        private static readonly ConcurrentQueue<string> s_commands = new ConcurrentQueue<string>();
        /// <summary>
        /// Keys pressed down by Hold during a command; the loop releases them right after the next
        /// Tick, so each press lasts one frame.
        /// </summary>
        private static readonly List<KeyCode> s_held = new List<KeyCode>();
        /// <summary>
        /// Written by the signal thread and by the quit command, and read on every pass of the
        /// frame loop.
        /// </summary>
        private static volatile bool s_stop;
        /// <summary>
        /// Speed in metres per second; each 0.02 s frame moves the player forward by s_pace * 0.02,
        /// e.g. walk at 3 gives 0.06 m a frame.
        /// </summary>
        private static float s_pace;

        private static int Main(string[] args)
        {
            // The path is resolved against the current working directory when no argument is
            // given, so the printed plugin folder is always absolute.
            string root = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(".data", "transporter-host"));
            // A background thread, so it does not keep the process alive once Main returns.
            new Thread(WaitForSignal) { IsBackground = true }.Start();

            HostWorld world = new HostWorld(root);
            Say("plugin folder: " + world.PluginDir);
            world.LoadPlugin();
            world.StartGame();
            // This gives registration up to 250 frames, 5 s of simulated time, and stops as soon
            // as the piece shows up.
            for (int i = 0; i < 250 && world.BuildPiece == null; i++) world.Tick();
            if (world.BuildPiece == null)
            {
                Say("the build piece was not registered (see the log above)");
                world.Dispose();
                return 1;
            }
            Piece piece = world.BuildPiece.GetComponent<Piece>();
            Say("registered \"" + piece.m_name + "\" in the Hammer table, cost: "
                + string.Join(", ", piece.m_resources.Select(r => r.m_amount + " " + r.m_resItem.name)) + "; known to the player: " + world.Player.IsRecipeKnown(piece.m_name));

            TransporterVehicle wagon = world.PlaceWagon(10f);
            // One frame lets the placed wagon run once before its child names are listed.
            world.Tick();
            Say("wagon placed 10 m ahead of " + world.Player.GetPlayerName() + ": "
                + string.Join(", ", wagon.GetComponentsInChildren<Transform>(true).Select(t => t.name).Where(n => n.StartsWith("Transporter_") || n.Contains("Lamp_") || n == "TailLamp")));
            Say("web panel: http://127.0.0.1:8791/   " + Help);
            // Started only after the help line is printed; when stdin closes, the reader ends and
            // the loop keeps going until a signal or quit.
            new Thread(ReadCommands) { IsBackground = true }.Start();

            Stopwatch clock = Stopwatch.StartNew();
            string lastStatus = "";
            // Frame N should end at N * 20 ms on the stopwatch, so only the remainder is slept;
            // e.g. frame 3 at 55 ms sleeps 5 ms, and late frames skip sleeping to catch up.
            for (long frame = 1; !s_stop; frame++)
            {
                string line;
                while (s_commands.TryDequeue(out line)) Run(world, wagon, line.Trim());
                world.Player.transform.position += world.Player.transform.forward * (s_pace * 0.02f);
                world.Tick();
                foreach (KeyCode k in s_held) Input.SetKey(k, false);
                s_held.Clear();

                // Every 250 frames (5 s) the status is printed, but only when it differs from the
                // last one printed.
                if (frame % 250 == 0 && Status(world, wagon) != lastStatus) Say(lastStatus = Status(world, wagon));
                long wait = frame * 20 - clock.ElapsedMilliseconds;
                if (wait > 0) Thread.Sleep((int)wait);
            }

            world.Dispose();
            Say("stopped: plugin unloaded, web panel closed");
            return 0;
        }

        // Ctrl+C (SIGINT) or SIGTERM stops the loop, which then unloads the plugin.
        private static void WaitForSignal()
        {
            // Blocks this thread until either signal arrives.
            Mono.Unix.UnixSignal.WaitAny(new[] { new Mono.Unix.UnixSignal(Mono.Unix.Native.Signum.SIGINT), new Mono.Unix.UnixSignal(Mono.Unix.Native.Signum.SIGTERM) });
            s_stop = true;
        }

        private static void ReadCommands()
        {
            string line;
            while ((line = System.Console.ReadLine()) != null) s_commands.Enqueue(line);
        }

        private static void Run(HostWorld world, TransporterVehicle wagon, string line)
        {
            // Repeated spaces give no empty words, and a blank line does nothing.
            string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            // The second word is read with invariant culture, so "1.5" parses; a missing or
            // unparsable word leaves n at 0.
            float n = w.Length > 1 && float.TryParse(w[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out n) ? n : 0f;
            Player player = world.Player;
            Interactable use = wagon.gameObject.GetComponent<Interactable>();
            switch (w[0])
            {
                // A missing, zero or negative speed falls back to 3 m/s.
                case "walk": s_pace = n > 0 ? n : 3f; player.SetRun(false); break;
                case "run": s_pace = 7f; player.SetRun(true); break;
                case "stop": s_pace = 0f; player.SetRun(false); break;
                // Turns the player by n degrees about its own vertical axis.
                case "turn": player.transform.rotation = player.transform.rotation * Quaternion.Euler(0f, n, 0f); break;
                // Jumps n metres along the facing direction; a negative n moves back.
                case "tp": player.transform.position += player.transform.forward * n; break;
                case "v": Hold(TransporterPlugin.CommandHotkey.Value); break;
                case "lamps": Hold(KeyCode.LeftAlt, KeyCode.L); break;
                case "e": use.Interact(player, false, false); break;
                // The same interaction as e, but with the third argument true, matching Shift+E in
                // the help.
                case "boiler": use.Interact(player, false, true); break;
                case "close": InventoryGui.instance.Hide(); break;
                case "coal":
                case "wood":
                    // The count is n truncated, or 1 when n is not positive; the stack just given
                    // is then used on the wagon.
                    ItemDrop.ItemData fuel = world.Give(w[0] == "coal" ? "Coal" : "Wood", n > 0 ? (int)n : 1);
                    use.UseItem(player, fuel);
                    break;
                case "status":
                    Say(Status(world, wagon));
                    Say("hover: " + wagon.GetHoverText().Replace("\n", " / "));
                    Say("HUD: " + string.Join(" / ", GUI.LabelsDrawn));
                    break;
                case "quit": s_stop = true; break;
                default: Say(Help); break;
            }
        }

        /// <summary>
        /// These keys are released by the frame loop after the next Tick.
        /// </summary>
        private static void Hold(params KeyCode[] keys)
        {
            foreach (KeyCode k in keys)
            {
                Input.SetKey(k, true);
                s_held.Add(k);
            }
        }

        private static string Status(HostWorld world, TransporterVehicle wagon)
        {
            float distance = Vector3.Distance(wagon.transform.position, world.Player.transform.position);
            // Counts as lit when any HeadLamp light is enabled; inactive children are not
            // searched.
            bool lit = wagon.GetComponentsInChildren<Light>().Any(l => l.name.StartsWith("HeadLamp") && l.enabled);
            // Invariant culture keeps a decimal point in the numbers whatever the machine's
            // locale.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "wagon: {0}, {1:0.0} m from the player, {2:0.0} m/s, steam {3:0.0}/{4:0}, lamps {5}",
                wagon.IsFollowing() ? "following" : "parked", distance, wagon.CurrentSpeed, wagon.CurrentFuel, TransporterConfig.Data.MaxFuel, lit ? "on" : "off");
        }

        private static void Say(string text)
        {
            System.Console.WriteLine("[host] " + text);
        }
    }
}
