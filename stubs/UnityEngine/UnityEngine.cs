// A stand-in for the Unity engine: only the members that ULogger calls.
using System;
using System.IO;

namespace UnityEngine {
    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message) {
            Console.Error.WriteLine("Warning: " + message);
        }

        public static void LogError(object message) {
            Console.Error.WriteLine("Error: " + message);
        }
    }

    public static class Application {
        public static string persistentDataPath {
            // Unity returns a per-app data folder; here, the current directory.
            get { return Directory.GetCurrentDirectory(); }
        }
    }
}
