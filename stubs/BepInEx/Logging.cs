// A plain stand-in for BepInEx.Logging.ManualLogSource, written from the callers in src/Transporter: each line goes
// to the console as "[Level  :  Source] text", BepInEx's console format.
using System;

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        private static readonly object s_lock = new object();

        public ManualLogSource(string sourceName)
        {
            SourceName = sourceName;
        }

        public string SourceName { get; }

        public void LogInfo(object data) => Log("Info", data);

        public void LogWarning(object data) => Log("Warning", data);

        public void LogError(object data) => Log("Error", data);

        private void Log(string level, object data)
        {
            lock (s_lock)
            {
                Console.Out.WriteLine("[{0,-7}:{1,10}] {2}", level, SourceName, data);
                Console.Out.Flush();
            }
        }
    }
}
