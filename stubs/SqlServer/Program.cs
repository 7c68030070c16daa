// A plain stand-in for SQL Server, written from its callers (TRANSPORTER's System.Data.SqlClient code,
// run under Mono). It is a small TDS listener on loopback that Mono's SqlClient logs into; every
// statement it receives is translated (only the T-SQL the project uses, see TSqlTranslator) and
// handed to a MariaDB server through MySqlConnector. It is no security boundary: any SQL login and
// any SSPI (Integrated Security) login is accepted and nothing is verified.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>The stand-in's settings: defaults, then standin.conf, then environment, then command line.</summary>
    public sealed class Settings
    {
        public int Port = 14330;
        public string Bind = "127.0.0.1";
        public string MariaDb = "Server=127.0.0.1;Port=3307;User ID=standin;Password=standin";
        public bool LogSql;

        public static Settings Load(string[] args)
        {
            var s = new Settings();
            string config = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_CONFIG");
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--config") config = args[i + 1];
            if (string.IsNullOrEmpty(config))
                config = Path.Combine(AppContext.BaseDirectory, "standin.conf");
            if (File.Exists(config))
            {
                foreach (string raw in File.ReadAllLines(config))
                {
                    string line = raw.Trim();
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    int eq = line.IndexOf('=');
                    if (eq > 0) s.Set(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
                }
            }
            foreach (var (env, key) in new[] { ("SQLSERVER_PORT", "Port"), ("SQLSERVER_BIND", "Bind"), ("SQLSERVER_MARIADB", "MariaDb"), ("SQLSERVER_LOGSQL", "LogSql") })
            {
                string v = Environment.GetEnvironmentVariable(env);
                if (!string.IsNullOrEmpty(v)) s.Set(key, v);
            }
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (!args[i].StartsWith("--")) { i--; continue; }
                if (args[i] != "--config") s.Set(args[i].Substring(2), args[i + 1]);
            }
            return s;
        }

        void Set(string key, string value)
        {
            switch (key.ToLowerInvariant())
            {
                case "port": Port = int.Parse(value); break;
                case "bind": Bind = value; break;
                case "mariadb": MariaDb = value; break;
                case "logsql": LogSql = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase); break;
                default: Log.Write("unknown setting " + key); break;
            }
        }
    }

    public static class Log
    {
        static readonly object Gate = new object();
        public static void Write(string message)
        {
            lock (Gate) Console.Out.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message);
            Console.Out.Flush();
        }
    }

    public static class Program
    {
        // The open client connections, reset when the stand-in is stopped (see ResetClients).
        static readonly ConcurrentDictionary<int, TcpClient> Clients = new ConcurrentDictionary<int, TcpClient>();

        public static int Main(string[] args)
        {
            Settings settings = Settings.Load(args);
            using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, _ => ResetClients());
            using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, _ => ResetClients());
            var listener = new TcpListener(IPAddress.Parse(settings.Bind), settings.Port);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                Log.Write("cannot listen on " + settings.Bind + ":" + settings.Port + ": " + e.Message);
                return 1;
            }
            Log.Write("SQL Server stand-in listening on " + settings.Bind + ":" + settings.Port + ", statements go to MariaDB at " + Describe(settings.MariaDb));
            int next = 0;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                int id = Interlocked.Increment(ref next);
                Clients[id] = client;
                var thread = new Thread(() =>
                {
                    try
                    {
                        using (client)
                        using (var session = new TdsSession(client, settings, id))
                            session.Run();
                    }
                    catch (Exception e)
                    {
                        Log.Write("#" + id + " connection ended: " + e.GetType().Name + ": " + e.Message);
                    }
                    finally
                    {
                        Clients.TryRemove(id, out _);
                    }
                }) { IsBackground = true, Name = "tds-" + id };
                thread.Start();
            }
        }

        /// <summary>
        /// On stop (SIGTERM from scripts/services.sh, or Ctrl+C) every open connection is reset
        /// rather than closed. A client's connection pool keeps idle connections and, before it hands
        /// one out again, only asks the socket for an error (Mono's SqlClient: Poll SelectError).
        /// A plain close (FIN) passes that check, so the next command of a program that outlived a
        /// restart of the stand-in read end-of-stream and failed with "Snix_Read (provider: SNI_PN7,
        /// error: 0 - Bad format)" (the last words are whatever error code the client thread held).
        /// A reset is seen: the pool drops the connection and opens a new one.
        /// </summary>
        static void ResetClients()
        {
            foreach (TcpClient client in Clients.Values)
            {
                try
                {
                    client.LingerState = new LingerOption(true, 0);
                    client.Client.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        // The MariaDB connection string without its password, for the log.
        static string Describe(string cs)
        {
            var parts = new List<string>();
            foreach (string p in cs.Split(';'))
                if (!p.TrimStart().StartsWith("password", StringComparison.OrdinalIgnoreCase) && !p.TrimStart().StartsWith("pwd", StringComparison.OrdinalIgnoreCase) && p.Trim().Length > 0)
                    parts.Add(p.Trim());
            return string.Join(";", parts);
        }
    }
}
