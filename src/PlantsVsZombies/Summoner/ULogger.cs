/*
 * Sends messages to Unity's console prefixed with the calling class, method and line, and can also
 * append the bare message to a file under the app's persistent data folder. A lazily created
 * shared instance holds only the flag that turns file writing on. Log, LogError and LogWarning
 * each format the message, then pass it to WriteToFile, which returns at once unless that flag is
 * set.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Summoner {
    public class ULogger {
        #region CachedFields

        private static ULogger _instance;

        #endregion

        #region FileSystem

        private const string FileName = "LogFile";
        /// <summary>
        /// False by default, so no file is written until WriteLogFile is set to true.
        /// </summary>
        private bool _writeLogFile;
        public static bool WriteLogFile {
            get { return Instance._writeLogFile; }
            set { Instance._writeLogFile = value; }
        }

        public static string Path {
            get {
                return UnityEngine.Application.persistentDataPath + "/Documents/";
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Each new instance replaces the shared one, so constructing another resets WriteLogFile
        /// to false.
        /// </summary>
        public ULogger() {
            _instance = this;
        }

        #endregion

        private static string GetCombineInfo(object message) {
            // Frame 2 skips this method and the public Log method, landing on whoever called Log.
            var trace = new StackFrame(2, true);
            return "[" + trace.GetMethod().DeclaringType.Name + "." + trace.GetMethod().Name + "]" +
                "[Line: " + trace.GetFileLineNumber() + "]" + "[" + message + "]";
        }

        public static void Log(object message) {
            Debug.Log(GetCombineInfo(message));

            // The file gets the raw message without the caller prefix, at Path plus "/LogFile".
            if (!string.IsNullOrEmpty(Path) && !string.IsNullOrEmpty(FileName))
                WriteToFile(message, Path + "/" + FileName);
        }

        public static void LogError(object message) {
            Debug.LogError(GetCombineInfo(message));

            if (!string.IsNullOrEmpty(Path) && !string.IsNullOrEmpty(FileName))
                WriteToFile(message, Path + "/" + FileName);
        }

        public static void LogWarning(object message) {
            Debug.LogWarning(GetCombineInfo(message));

            if (!string.IsNullOrEmpty(Path) && !string.IsNullOrEmpty(FileName))
                WriteToFile(message, Path + "/" + FileName);
        }

        private static void WriteToFile(object value, string path) {
            if (!WriteLogFile)
                return;

            // The Documents folder is created from Path before the writer opens the file inside
            // it.
            var directory = new DirectoryInfo(Path);
            if (!directory.Exists)
                directory.Create();

            // Append mode: each call opens the file, adds one line and closes it.
            using (var stream = new StreamWriter(path, true)) {
                using (var writer = TextWriter.Synchronized(stream)) {
                    writer.WriteLine(value);
                }
            }
        }

        public static ULogger Instance {
            get {
                if (_instance == null)
                    _instance = new ULogger();
                return _instance;
            }
        }
    }
}
