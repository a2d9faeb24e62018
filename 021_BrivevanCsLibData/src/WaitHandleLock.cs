/*
 * Blocking helpers that never give up: their WaitOne and Enter methods retry on a timeout and call
 * ThreadInfo.SetStackTrace with the waited object after each timeout. WaitHandleLock turns an
 * AutoResetEvent into a using-scoped lock: WaitOne takes the lock and returns the object itself,
 * and its Dispose sets the event again. ZyMonitor's Exit, Wait and Pulse members forward straight
 * to Monitor.
 */
using System;
using System.Threading;

namespace Brivevan.Cs.Lib.Data {
	public class WaitHandleLock : IDisposable {

		/// <summary>
		/// Starts signaled, so the first WaitOne passes at once; as an auto-reset event it lets one
		/// waiter through per Set.
		/// </summary>
		EventWaitHandle waithandle = new AutoResetEvent( true );
		Semaphore sem = new Semaphore( 1, 1 );

		/// <summary>
		/// Sets only how often a blocked WaitOne reports, not when it gives up.
		/// </summary>
		public readonly int MillisecondsTimeout;

		public WaitHandleLock( int millisecondsTimeout ) {
			MillisecondsTimeout = millisecondsTimeout;
		}

		public IDisposable WaitOne() {
			ZyEventWaitHandle.WaitOne( waithandle, MillisecondsTimeout );

			return this;
		}
		/// <summary>
		/// An explicit implementation, so the release is reached through IDisposable, as in using (
		/// lockObj.WaitOne() ).
		/// </summary>
		void IDisposable.Dispose() {
			ZyEventWaitHandle.Set( waithandle );
		}
	}

	public static class ZyEventWaitHandle {
		public static void WaitOne( EventWaitHandle waithandle ) {
			WaitOne( waithandle, 3000 );
		}
		public static void WaitOne( EventWaitHandle waithandle, int millisecondsTimeout) {

			while ( true ) {
				if ( waithandle.WaitOne( millisecondsTimeout ) ) {
					break;
				}
				//request stack info
				ThreadInfo.SetStackTrace( true, waithandle );
			}
		}

		public static void Set( EventWaitHandle waithandle ) {
			// A false return from Set is only written to the console.
			if ( !waithandle.Set() ) {
				Console.WriteLine( "*** Could not set waithandle ***" );
			}
		}
	}

	public static class ZySemaphore {
		public static void WaitOne( Semaphore semaphore ) {
			WaitOne( semaphore, 3000 );
		}
		public static void WaitOne( Semaphore semaphore, int millisecondsTimeout ) {
			
			while ( true ) {
				if ( semaphore.WaitOne( millisecondsTimeout ) ) {
					break;
				}
				//request stack info
				ThreadInfo.SetStackTrace( true, semaphore );
			}
		}

		public static void Release( Semaphore semaphore ) {
			semaphore.Release();
		}
	}

	public static class ZyMonitor {
		public static void Enter( object obj ) {
			while ( true ) {
				if ( Monitor.TryEnter( obj, 3000 ) ) {
					break;
				}
				ThreadInfo.SetStackTrace( true, obj );
			}
		}

		public static void Exit( object obj ) {
			Monitor.Exit( obj );
		}

		public static bool Wait( object obj ) {
			return Monitor.Wait( obj );
		}

		public static bool Wait( object obj, int millisecondsTimeout ) {
			return Monitor.Wait( obj, millisecondsTimeout );
		}

		public static bool Wait( object obj, TimeSpan timeout ) {
			return Monitor.Wait( obj, timeout );
		}

		public static void Pulse( object obj ) {
			Monitor.Pulse( obj );
		}

		public static void PulseAll( object obj ) {
			Monitor.PulseAll( obj );
		}
	}
}
