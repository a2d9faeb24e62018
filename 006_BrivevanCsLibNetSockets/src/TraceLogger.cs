/*
 * Runs traceroute-style ping sweeps toward an address and logs each result as a warning, together
 * with the caller's message. LogTrace starts at most four thread-pool workers at once and queues
 * any further requests in addressQueue. When a worker finishes a trace, it takes the next queued
 * request itself. Only when the queue is empty does it give up its slot. Trace resolves the
 * address, then pings it with a TTL that grows by one per hop, up to 30 hops.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    public class TraceLogger
    {
        private class LogRequest
        {
            public string message;
            public string address;
            public LogRequest(string message, string address)
            {
                this.message = message;
                this.address = address;
            }
        }
        /// <summary>
        /// Number of running workers, from 0 to 4. It is read and changed only while the lock on
        /// addressQueue is held.
        /// </summary>
        static int instanceCount = 0;
        //Limited to 4 concurrent instances at a time
        // and queues every other request
        static Queue<LogRequest> addressQueue = new Queue<LogRequest>();
        public static void LogTrace(string message, string address)
        {
            LogRequest lr = new LogRequest(message, address);
            using (ZyLock.Lock(addressQueue, "-"))
            {
                // The check and the increment happen under the same lock, so a fifth concurrent
                // request is queued instead of starting another worker.
                if (instanceCount < 4)
                {
                    instanceCount++;
                    ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(TraceAndLog, lr));
                }
                else
                {
                    addressQueue.Enqueue(lr);
                }
            }
        }
        /// <summary>
        /// Errors from the trace itself, such as a DNS or ping failure, are caught and logged, so
        /// the worker still reaches the queue step below and the slot count stays correct.
        /// </summary>
        private static void TraceAndLog(object state)
        {
            LogRequest lr = (LogRequest)state;
            try
            {
                string trace = TraceLogger.Trace(lr.address);
                Log.LogWarningLowLevel("Trace", lr.message + Environment.NewLine + trace);
            }
            catch (Exception e) { Log.LogExceptionLowLevel("Trace", "Exception while tracing", e); }
            LogRequest aadress = null;
            using (ZyLock.Lock(addressQueue, "-"))
            {
                // A dequeued request inherits this worker's slot, so instanceCount stays the same.
                // It drops only when nothing is waiting.
                if (addressQueue.Count > 0)
                {
                    aadress = addressQueue.Dequeue();
                }
                else
                {
                    instanceCount--;
                }
            }
            if (aadress != null)
            {
                // The next request runs on this same thread through recursion, so each queued
                // request handled here adds a stack frame.
                TraceAndLog(aadress);
            }
        }
        static string Trace(string address)
        {
            // Only the first resolved address is traced. An empty list throws here, and
            // TraceAndLog catches it.
            IPAddress ipadress = Dns.GetHostEntry(address).AddressList[0];
            StringBuilder traceOutput = new StringBuilder();
            using (Ping pinger = new Ping())
            {
                PingOptions pingerOptions = new PingOptions();
                Stopwatch timer = new Stopwatch();

                /* If set to true, the packet is not fragmented when it travels over a router with an MTU smaller than the packet. 
                 * This variable is useful for performing tracert-like operations. */
                pingerOptions.DontFragment = true;

                /* Maximum number of router "hops" to cross. 
                 * Packet is discarded if this limit is reached. */
                pingerOptions.Ttl = 1;
                int maxHops = 30;

                traceOutput.AppendLine(string.Format("Tracing route to {0} over a maximum of {1} hops:", ipadress, maxHops));
                traceOutput.AppendLine();
                // i runs from 1 to 30, and Ttl starts at 1 and rises by one each pass, so hop i is
                // probed with TTL i.
                for (int i = 1; i < maxHops + 1; i++)
                {
                    timer.Reset();
                    timer.Start();
                    // The timeout is 1000 ms and the payload is 32 zero bytes. The timer wraps the
                    // whole Send, so a hop with no reply shows roughly the timeout.
                    PingReply reply = pinger.Send(ipadress, 1000, new byte[32], pingerOptions);
                    timer.Stop();

                    IPAddress replyAddress = reply.Address;
                    string hostName = null;
                    if (replyAddress != null)
                    {
                        hostName = replyAddress.ToString();
                    }
                    // With no reply address, the status name (for example TimedOut) stands in for
                    // the host.
                    if (string.IsNullOrEmpty(hostName))
                    {
                        hostName = reply.Status.ToString();
                    }

                    // Each hop writes one tab-separated line: the hop number, the elapsed
                    // milliseconds, and the host or status.
                    traceOutput.AppendLine(string.Format("{0}\t{1} ms\t{2}", i, timer.ElapsedMilliseconds, hostName));

                    // Success means the target itself answered. If that never happens, all 30 hop
                    // lines are written with no "Trace complete." line.
                    if (reply.Status == IPStatus.Success)
                    {
                        traceOutput.AppendLine();
                        traceOutput.AppendLine("Trace complete.");
                        break;
                    }

                    // Increase the hop count for the next ping.
                    pingerOptions.Ttl++;
                }
            }
            return traceOutput.ToString();
        }
    }
}
