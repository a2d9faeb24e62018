/*
 * Logs a warning together with a hop-by-hop route to an address, doing the slow network work on
 * thread-pool threads. LogTrace hands a request to the pool while fewer than four workers are
 * counted, and otherwise parks it in addressQueue. A worker that finishes takes the next queued
 * request and handles it on the same thread. instanceCount and addressQueue are shared static
 * state and are changed only under instanceLock.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using NLog;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Base.Sockets {
	public class TraceLogger {
		private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

		private static int instanceCount = 0;

		private static readonly object instanceLock = new object();

		private static Queue<LogRequest> addressQueue = new Queue<LogRequest>();
		private class LogRequest {
			public string message;

			public string address;

			public LogRequest(string message, string address) {
				this.message = message;
				this.address = address;
			}
		}

		public static void LogTrace(string message, string address) {
			LogRequest request = new LogRequest(message, address);
			using (ZyLock.Lock(instanceLock, "-")) {
				if (instanceCount < 4) {
					ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(new WaitCallback(TraceAndLog), request));
				}
				else {
					addressQueue.Enqueue(request);
				}
			}
		}
		
		/// <summary>
		/// instanceCount rises here, when the worker starts, not when LogTrace queues the request.
		/// If tracing fails, the error is logged, and the worker still lowers the count and takes
		/// the next queued request.
		/// </summary>
		private static void TraceAndLog(object state) {
			try {
				using (ZyLock.Lock(instanceLock, "-")) {
					instanceCount++;
				}
				LogRequest request = (LogRequest)state;
				try {
					string trace = Trace(request.address);
					_logger.Warn(request.message + Environment.NewLine + trace);
				}
				catch (Exception ex) {
					_logger.Error(string.Format("Exception while tracing {0}", ex));
				}
				LogRequest response = null;
				using (ZyLock.Lock(instanceLock, "-")) {
					instanceCount--;
					if (addressQueue.Count > 0) {
						response = addressQueue.Dequeue();
					}
				}
				if (response != null) {
					TraceAndLog(response);
				}
			}
			catch (Exception ex) {
				_logger.Trace(ex, "Exception: " + ex.Message);
			}
		}
		
		/// <summary>
		/// Resolves the address by DNS and uses the first address returned. Each ping goes out with
		/// a TTL equal to the hop number, a 1000 ms timeout and a 32-byte zero payload. The router
		/// where the TTL runs out answers with its own address. The loop stops on Success or after
		/// 30 hops.
		/// </summary>
		private static string Trace(string address) {
			IPAddress ip = Dns.GetHostEntry(address).AddressList[0];
			StringBuilder sb = new StringBuilder();
			using (Ping ping = new Ping()) {
				PingOptions po = new PingOptions();
				System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
				po.DontFragment = true;
				po.Ttl = 1;
				int totalHops = 30;
				
				sb.AppendLine(string.Format("Tracing route to {0} over a maximum of {1} hops:", ip, totalHops));
				sb.AppendLine();
				
				for (int i = 1; i < totalHops + 1; i++) {
					sw.Reset();
					sw.Start();
					PingReply pr = ping.Send(ip, 1000, new byte[32], po);
					sw.Stop();
					
					IPAddress hopAddress = pr.Address;
					string line = null;
					if (hopAddress != null) {
						line = hopAddress.ToString();
					}
					if (string.IsNullOrEmpty(line)) {
						line = pr.Status.ToString();
					}
					// Example: hop 3 answering in 12 ms prints "3\t12 ms\t" followed by the
					// replying address, or by the status when no address came back.
					sb.AppendLine(string.Format("{0}\t{1} ms\t{2}", i, sw.ElapsedMilliseconds, line));
					
					if (pr.Status == IPStatus.Success) {
						sb.AppendLine();
						sb.AppendLine("Trace complete.");
						break;
					}
					else {
						++po.Ttl;
					}
				}
			}
			return (sb.ToString());
		}
	}
}
