/*
 * Wraps monitor locking in a disposable object so that a using block releases the lock, and passes
 * worker-callback preparation and thread registration through to the shared threading utilities.
 * ZyLock enters the monitor when it is created and exits it on the first Dispose. GetStackTrace
 * briefly suspends another thread to read its stack.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Threads = Brivevan.Common.Utilities.Threading;

namespace Brivevan.Cs.Lib.Data
{
	/// <summary>
	/// A monitor lock that is released on Dispose: using (ZyLock.Lock(obj, id)) { ... }.
	/// Entering goes through Brivevan.Common.Utilities.Threading.ZyMonitor.
	/// </summary>
	public sealed class ZyLock : IDisposable
	{
		/// <summary>
		/// The object whose monitor was entered; Dispose exits the monitor of this same object.
		/// </summary>
		private readonly object lockobject;
		/// <summary>
		/// 0 until the first Dispose, then 1; it is swapped atomically.
		/// </summary>
		private int disposed;

		/// <summary>
		/// The monitor is entered in the constructor, so a ZyLock exists only once the monitor is
		/// held; if Enter throws, there is nothing to dispose.
		/// </summary>
		private ZyLock(object obj)
		{
			lockobject = obj;
			Threads.ZyMonitor.Enter(obj);
		}

		public static ZyLock Lock(object obj, string id = "-")
		{
			return new ZyLock(obj);
		}

		/// <summary>The stack of another thread, or null where it can't be read.</summary>
		public static StackTrace GetStackTrace(Thread thread, string logId)
		{
			try
			{
#pragma warning disable 618
				// Thread.Suspend and Resume are obsolete members, hence the silenced warning 618;
				// the finally resumes the thread even when reading the stack throws.
				thread.Suspend();
				try
				{
					return new StackTrace(thread, true);
				}
				finally
				{
					thread.Resume();
				}
#pragma warning restore 618
			}
			catch (Exception e)
			{
				Log.LogExceptionLowLevel(logId, "GetStackTrace failed", e);
				return null;
			}
		}

		public void Dispose()
		{
			// Only the first call exits the monitor, so a second Dispose, or two racing ones,
			// never exits it twice.
			if (Interlocked.Exchange(ref disposed, 1) == 0)
				Threads.ZyMonitor.Exit(lockobject);
		}
	}

	public static class ZyLockExtensions
	{
		public static ZyLock Lock(this object obj, string id = "-")
		{
			return ZyLock.Lock(obj, id);
		}
	}

	/// <summary>Hands on to Brivevan.Common.Utilities.Threading.WorkerWrapper.</summary>
	public static class WorkerWrapper
	{
		public static WaitCallback PrepareWaitCallBack(WaitCallback callback) { return Threads.WorkerWrapper.PrepareWaitCallBack(callback); }
		public static WaitCallback PrepareWaitCallBack(WaitCallback callback, object state) { return Threads.WorkerWrapper.PrepareWaitCallBack(callback, state); }
		public static AsyncCallback PrepareAsyncCallback(AsyncCallback callback) { return Threads.WorkerWrapper.PrepareAsyncCallback(callback); }
		public static System.Timers.ElapsedEventHandler PrepareTimerElapsed(System.Timers.ElapsedEventHandler eventhandler) { return Threads.WorkerWrapper.PrepareTimerElapsed(eventhandler); }
	}

	/// <summary>Hands on to Brivevan.Common.Utilities.Threading.ThreadInfo.</summary>
	public static class ThreadInfo
	{
		public static void Register(string identifier) { Threads.ThreadInfo.Register(identifier); }
		public static void SetStackTrace(bool monitorenter, object monitorobj) { Threads.ThreadInfo.SetStackTrace(monitorenter, monitorobj); }
	}
}
