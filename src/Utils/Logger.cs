using System;
using System.IO;
using System.Text;

namespace ArcheryTimerSystem.Utils
{
    /// <summary>
    /// Aggregate logging facility for the Archery Timer System. Writes timestamped
    /// entries to a daily log file under the user's AppData folder. Use Logger.Log(...) or Logger.Error(...).
    /// </summary>
    internal static class Logger
    {
        // When true, suppress file output.
        internal static bool FileOutputDisabled { get; set; } = false;
        /// <summary>
        /// Serialises appends within this process, so two threads never open the day's file for
        /// writing at the same time.
        /// </summary>
        private static readonly object _lock = new object();

        private static string LogDirectory
        {
            get
            {
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // Logs live under their own AppData folder, so SettingsPaths.RootOverride does not
                // redirect them.
                return Path.Combine(appData, "ArcheryTimerSystem", "Logs");
            }
        }

        /// <summary>
        /// Current log file path (AppData\ArcheryTimerSystem\Logs\AppLog_yyyy-MM-dd.txt).
        /// </summary>
        internal static string CurrentLogFilePath => Path.Combine(LogDirectory,
            $"AppLog_{DateTime.Now:yyyy-MM-dd}.txt");

        /// <summary>
        /// Log a message at Info level.
        /// </summary>
        /// <param name="message">Message content</param>
        public static void Log(string message)
        {
            Log(LogLevel.Info, message);
        }

        /// <summary>
        /// Log a message with specific severity.
        /// </summary>
        public static void Log(LogLevel level, string message)
        {
            string levelTag = GetLevelTag(level);
            // Local time, not UTC, e.g. "[WARN] yyyy-MM-dd HH:mm:ss.fff - message" with
            // milliseconds kept.
            string line = $"[{levelTag}] {DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} - {message}";
            WriteToFile(line);
        }

        /// <summary>Log info message.</summary>
        public static void Info(string message) => Log(LogLevel.Info, message);
        /// <summary>Log warning.</summary>
        public static void Warning(string message) => Log(LogLevel.Warning, message);
        /// <summary>Log error message (no exception).</summary>
        public static void Error(string message) => Log(LogLevel.Error, message);
        /// <summary>Log error with exception detail.</summary>
        public static void Error(string message, Exception ex)
        {
            var sb = new StringBuilder();
            // The exception must not be null; its type name and message are always included.
            sb.Append(message).Append(" | Exception: ")
              .Append(ex.GetType().Name).Append(" - ").Append(ex.Message);
            // StackTrace is null for an exception that was created but never thrown.
            if (ex.StackTrace != null)
                sb.AppendLine().Append("Stack Trace: ").Append(ex.StackTrace);
            Log(LogLevel.Error, sb.ToString());
        }
        /// <summary>Log debug message.</summary>
        public static void Debug(string message) => Log(LogLevel.Debug, message);

        private static string GetLevelTag(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Info: return "INFO";
                case LogLevel.Warning: return "WARN";
                case LogLevel.Error: return "ERROR";
                case LogLevel.Debug: return "DEBUG";
                // Covers values cast into the enum that have no named member.
                default: return "LOG";
            }
        }



        private static void WriteToFile(string line)
        {
            // Checked before the lock, so disabled output costs nothing and lines are dropped, not
            // buffered.
            if (FileOutputDisabled) return;
            // Any IO failure loses the line; callers never receive an exception from logging.
            try
            {
                lock (_lock)
                {
                    Directory.CreateDirectory(LogDirectory);
                    // The file name is rebuilt on every write, so entries move to a new file at
                    // local midnight without a restart.
                    File.AppendAllText(CurrentLogFilePath, line + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
                // Swallow logging errors to avoid cascading failures in the main UI.
            }
        }

        /// <summary>
        /// Severity levels for log entries.
        /// </summary>
        public enum LogLevel
        {
            Info = 0,
            Warning = 1,
            Error = 2,
            Debug = 3
        }

    }
}
