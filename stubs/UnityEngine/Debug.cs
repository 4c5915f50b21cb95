// Stand-in for UnityEngine.Debug: writes the game's log lines to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }

        internal static void LogException(Exception e)
        {
            Console.WriteLine("Exception: " + e);
            Host.s_Exceptions.Add(e);
        }
    }
}
