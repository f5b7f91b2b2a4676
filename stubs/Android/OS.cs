// Stand-in for Mono.Android's Android.OS.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public string GetString(string key)
        {
            return Values.TryGetValue(key, out var value) ? value as string : null;
        }

        public int GetInt(string key)
        {
            return Values.TryGetValue(key, out var value) && value is int number ? number : 0;
        }
    }

    public static class Process
    {
        public static int MyPid()
        {
            return Environment.ProcessId;
        }

        public static void KillProcess(int pid)
        {
            // Any other pid is ignored here, where Android would try to kill that process.
            if (pid == MyPid())
                Environment.Exit(0);
        }
    }
}
