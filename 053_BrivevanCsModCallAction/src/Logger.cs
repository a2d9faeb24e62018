/*
 * Callers queue formatted lines under a lock on the line queue and pulse it. The writer thread
 * waits on the same lock, takes the whole queue as one batch and appends it to the file outside
 * the lock, so callers never wait on disk. Initialize should come before Start, because Start and
 * the writer read the current settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Brivevan.Cs.Mod.CallAction.configuration;

namespace Brivevan.Cs.Mod.CallAction
{
    /// <summary>
    /// The call actions' own log file, written by a thread of its own. When a file reaches its
    /// size limit it is renamed with a number (.1 newest) and only the configured count is kept.
    /// Lines written while the log is off go to the application log.
    /// </summary>
    public static class Logger
    {
        public enum LogLevel { All, Severe, Warning, Info, Fine, Finer, Finest, Debug }

        /// <summary>
        /// Set once the writer thread runs.
        /// </summary>
        public static readonly ManualResetEvent threadStartedEvent = new ManualResetEvent(false);

        private static readonly Queue<string> lines = new Queue<string>();
        /// <summary>
        /// These are the defaults until Initialize runs, and a null argument there also falls back
        /// to them.
        /// </summary>
        private static LogSettings settings = new LogSettings();
        private static Thread writer;
        private static bool running;

        public static void Initialize(LogSettings logSettings)
        {
            settings = logSettings ?? new LogSettings();
        }

        public static string GetCurrentLogPath()
        {
            // Without a configured path the log goes to CallAction.log in the temp folder.
            return string.IsNullOrEmpty(settings.FilePath)
                ? Path.Combine(Path.GetTempPath(), "CallAction.log")
                : settings.FilePath;
        }

        public static void Start()
        {
            lock (lines)
            {
                // Nothing starts when the logger is already running or when logging is disabled.
                if (running || !settings.Enabled)
                    return;
                running = true;
                threadStartedEvent.Reset();
                writer = new Thread(Write) { IsBackground = true, Name = "CallActionLogger" };
                writer.Start();
            }
        }

        public static void Stop()
        {
            lock (lines)
            {
                running = false;
                // The pulse wakes the writer so it can flush the remaining lines and leave.
                Monitor.PulseAll(lines);
            }
            writer?.Join(2000);
            writer = null;
        }

        public static void WriteToLog(string message, LogLevel level)
        {
            lock (lines)
            {
                if (running)
                {
                    // Lines are stamped with local time to the millisecond.
                    lines.Enqueue($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level}: {message}");
                    Monitor.PulseAll(lines);
                    return;
                }
            }
            // Severe and Warning go to the application log as warnings, and every other level as
            // an ordinary entry.
            if (level == LogLevel.Severe || level == LogLevel.Warning)
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel("CallAction", message);
            else
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel("CallAction", message);
        }

        private static void Write()
        {
            threadStartedEvent.Set();
            while (true)
            {
                string[] batch;
                lock (lines)
                {
                    // The writer sleeps until a line arrives or Stop clears running.
                    while (running && lines.Count == 0)
                        Monitor.Wait(lines);
                    batch = lines.ToArray();
                    lines.Clear();
                    // The writer leaves only once it is stopped and nothing is left, so lines
                    // queued before Stop are still written.
                    if (!running && batch.Length == 0)
                        return;
                }
                try
                {
                    string path = GetCurrentLogPath();
                    File.AppendAllLines(path, batch);
                    // The size is checked after the append, so a file can pass its limit by one
                    // batch before rotating. With MaxLogSizeKb 1024 the limit is 1048576 bytes.
                    if (new FileInfo(path).Length > settings.MaxLogSizeKb * 1024L)
                        Rotate(path);
                }
                catch (Exception e)
                {
                    // After a write error the batch is logged as lost and not retried.
                    Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel("CallAction", "Cannot write the call action log", e);
                }
            }
        }

        private static void Rotate(string path)
        {
            // Numbers are moved from the oldest down so that no file is overwritten before it has
            // moved. With NumberOfLogFiles 3, .2 is deleted, .1 becomes .2 and the current file
            // becomes .1, which keeps three files counting the next new one. With 1, the current
            // file is simply deleted.
            for (int i = settings.NumberOfLogFiles - 1; i >= 1; i--)
            {
                string older = path + "." + i;
                if (File.Exists(older))
                {
                    if (i + 1 < settings.NumberOfLogFiles)
                        File.Copy(older, path + "." + (i + 1), true);
                    File.Delete(older);
                }
            }
            if (settings.NumberOfLogFiles > 1)
                File.Copy(path, path + ".1", true);
            // The current file is removed, and the next batch starts a new one.
            File.Delete(path);
        }
    }
}
