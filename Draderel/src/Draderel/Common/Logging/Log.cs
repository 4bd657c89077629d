/*
 * Every entry goes through one private Write. It builds a line from the time with milliseconds,
 * the level padded to six characters, the shared identity and the message, then prints the line to
 * stderr and appends it to Unicorn.log. A lock keeps concurrent entries whole and in the same
 * order in both places. The identity is process-wide state: once it is set, every later entry
 * carries it. ActionProtocol sends core actions through Info.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Draderel.Common.Utils;

namespace Draderel.Common.Logging
{
    /// <summary>
    /// The program's log: one timestamped line per entry, headed by the identity that Identity sets,
    /// on stderr and in Unicorn.log beside the program.
    /// </summary>
    public static class Log
    {
        private static readonly object locker = new object();
        /// <summary>
        /// Fixed when the class first initializes, so a later change of
        /// UnicornEnvironment.LocalPath does not move the log.
        /// </summary>
        private static readonly string logFile = Path.Combine(UnicornEnvironment.LocalPath, "Unicorn.log");
        private static string identity = "";

        public static void Identity(string name) => identity = name;

        /// <summary>
        /// CallerMemberName fills in the calling member's name, so a bare Log.Method() records
        /// where it was called.
        /// </summary>
        public static void Method([CallerMemberName] string method = "") => Write("METHOD", method);

        public static void EarlyInfo(string message) => Write("INFO", message);

        public static void Info(string message) => Write("INFO", message);

        public static void Warning(string message) => Write("WARN", message);

        public static void Warning(System.Exception e) => Write("WARN", e);

        public static void Error(string message) => Write("ERROR", message);

        public static void Error(System.Exception e) => Write("ERROR", e);

        public static void Wtf(System.Exception e) => Write("FATAL", e);

        private static void Write(string level, object message)
        {
            // Exceptions are written through ToString, stack trace included. Padding turns "WARN"
            // into "WARN  " so the messages line up.
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level,-6} {identity} {message}";
            lock (locker)
            {
                Console.Error.WriteLine(line);
                try
                {
                    // Only IOException is ignored, so a locked log file loses just the file copy;
                    // the stderr line has already been written.
                    File.AppendAllText(logFile, line + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
        }
    }

    /// <summary>Protocols what the core is doing.</summary>
    public static class ActionProtocol
    {
        public static void SetCoreAction(string action) => Log.Info("* core action: " + action);
    }
}
