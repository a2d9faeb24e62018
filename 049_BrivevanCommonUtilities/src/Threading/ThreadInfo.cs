/*
 * Keeps a static map from managed thread id to a per-thread record and writes lock-request stack
 * traces to Trace. Register adds the current thread's record and Unregister removes it. When given
 * true, SetStackTrace finds that record, registering it as "[unknown]" if it is absent, and logs
 * where the lock was requested. Errors are written to Trace and swallowed, and the map is only
 * touched under a lock on itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace Brivevan.Common.Utilities.Threading
{

    public class ThreadInfo
    {

        /// <summary>
        /// Time of the last sweep for dead threads; Register sweeps again once more than
        /// invalidation has passed since then.
        /// </summary>
        private static DateTime lastGarbageCollection = DateTime.UtcNow;
        /// <summary>
        /// One minute: hours 0, minutes 1, seconds 0.
        /// </summary>
        private static TimeSpan invalidation = new TimeSpan(0, 1, 0);

        private static Dictionary<int, ThreadInfo> map = new Dictionary<int, ThreadInfo>();
        private string laststacktracestring = string.Empty;
        private Thread Thread;
        private string Identifier;

        /// <summary>
        /// Counts how many identical traces in a row this thread has logged; a new trace restarts
        /// it at 1.
        /// </summary>
        private int laststacktracestringCounter = 0;

        private ThreadInfo(Thread thread, string identifier)
        {
            this.Thread = thread;
            this.Identifier = identifier;

        }

        public static ThreadInfo Register(string identifier)
        {
            try
            {
                lock (map)
                {
                    var ti = new ThreadInfo(Thread.CurrentThread, identifier);
                    // The indexer assignment replaces any record this thread id already had
                    // instead of throwing.
                    map[Thread.CurrentThread.ManagedThreadId] = ti;
                    if (DateTime.UtcNow.Subtract(lastGarbageCollection) > invalidation)
                    {
                        CleanMap();
                    }

                    return ti;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"Register, identifier: {identifier}, Exception: {ex.ToString()}");
                return null;
            }
        }

        private static void CleanMap()
        {
            var idsToRemove = new List<int>();

            // Ids are collected first and removed afterwards, because removing from a Dictionary
            // while enumerating its keys throws.
            foreach (var id in map.Keys)
            {
                var ti = map[id];
                if (!ti.Thread.IsAlive)
                {
                    idsToRemove.Add(id);
                }
            }
            foreach (var idToRemove in idsToRemove)
            {
                map.Remove(idToRemove);
            }
            lastGarbageCollection = DateTime.UtcNow;
        }

        public static void Unregister()
        {
            try
            {
                lock (map)
                {
                    map.Remove(Thread.CurrentThread.ManagedThreadId);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"Unregister, ThreadID: {Thread.CurrentThread.ManagedThreadId}, Exception: {ex.ToString()}");
            }
        }

        public static void SetStackTrace(bool monitorenter, object monitorobj)
        {
            if (monitorenter)
            {
                try
                {
                    ThreadInfo threadinfo;

                    lock (map)
                    {
                        if (!map.TryGetValue(Thread.CurrentThread.ManagedThreadId, out threadinfo))
                        {
                            // The lock on map is re-entrant for the same thread, so Register can
                            // take it again here.
                            threadinfo = Register("[unknown]");
                        }
                    }
                    // Skips the three innermost frames, starting with SetStackTrace itself, and
                    // asks for file and line info.
                    threadinfo.LogStackTrace(new StackTrace(3, true), monitorobj);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($"SetSackTrace, Request lock object: {monitorobj.GetType().FullName}, ThreadID: {Thread.CurrentThread.ManagedThreadId}, Exception: {ex.ToString()}");
                }
            }
        }

        private void LogStackTrace(StackTrace stacktrace, object monitorobj)
        {
            if (stacktrace != null)
            {
                var tmpstacktracestring = stacktrace.ToString();

                // Example: the same trace three times in a row logs the full trace once, then the
                // counts 2 and 3 without repeating it.
                if (laststacktracestring != tmpstacktracestring)
                {
                    laststacktracestringCounter = 1;
                    var sb = new StringBuilder();
                    sb.AppendFormat("StackTrace {0}", this.Identifier);
                    sb.AppendLine();
                    sb.AppendFormat("Request lock object: {0}", monitorobj.GetType().FullName);
                    sb.AppendLine();
                    sb.AppendLine(tmpstacktracestring);

                    Trace.WriteLine(sb.ToString());
                    laststacktracestring = tmpstacktracestring;
                }
                else
                {
                    laststacktracestringCounter++;
                    var sb = new StringBuilder();
                    sb.AppendFormat("StackTrace {0}", this.Identifier);
                    sb.AppendLine();
                    sb.AppendFormat("Request lock object: {0}", monitorobj.GetType().FullName);
                    sb.AppendLine();
                    sb.AppendLine("Number of times requested: " + laststacktracestringCounter.ToString());

                    Trace.WriteLine(sb.ToString());
                }
            }
            else
            {
                // Clearing the last trace makes the next non-null trace log in full.
                this.laststacktracestring = string.Empty;
            }
        }

    }
}
