/*
 * Runs queued tasks one at a time on a single System.Timers.Timer. Start arms the timer for the
 * first task in the sorted list. On each tick that task is taken off the list and run, then it is
 * either re-added for its next run or the timer is re-armed for the new head. AddTask, RemoveTask,
 * RemoveAll and the tick all stop the timer, change the list under ZyLock and start it again.
 * isRunning and enabled gate each tick, and events report each add, removal, run and error.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Brivevan.Cs.Lib.Data {

	public class TaskManager {
		
		public event TaskEventHandler TaskAdded;
		public event TaskEventHandler TaskRemoved;
		public event TaskErrorEventHandler Error;
		public event TaskEventHandler TaskRan;
		public event TaskEventHandler BeforeTaskRun;

		private Timer timer = new Timer();

		private List<Task> tasklist = new List<Task>();

		private bool enabled = true;
		public bool Enabled {
			get {
				return enabled;
			}
			set {
				enabled = value;
				if ( value ) {
					Start();
				}
				else {
					// Disabling blocks the caller, polling every 250 ms until the running task
					// finishes, unless the caller is the thread running that task.
					while ( isRunning && runningThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId ) {
						System.Threading.Thread.Sleep( 250 );
					}
				}
			}
		}

		/// <summary>
		/// True while a tick is running a task; runningThreadId records that tick's thread for the
		/// Enabled setter.
		/// </summary>
		private bool isRunning = false;
		private int runningThreadId;

		/// <summary>
		/// Returns an array copied under the lock, so callers can enumerate it while tasks are
		/// added or removed.
		/// </summary>
		public IEnumerable<Task> TaskList {
			get {
				using ( ZyLock.Lock( tasklist, "-" ) ) {
					return tasklist.ToArray();
				}
			}
		}

		public TaskManager() {
			timer.Elapsed += new ElapsedEventHandler( WorkerWrapper.PrepareTimerElapsed( new ElapsedEventHandler( timer_Elapsed ) ).Invoke );
		}

		/// <summary>
		/// Raises no TaskRemoved event for the tasks it drops.
		/// </summary>
		public void RemoveAll( Predicate<Task> prediate ) {
			Stop();
			using ( ZyLock.Lock( tasklist, "-" ) ) {
				tasklist.RemoveAll( prediate );
			}
			Start();
		}

		/// <summary>
		/// A task already in the list, by Task's own equality, is ignored and raises no event.
		/// </summary>
		public void AddTask( Task task ) {
			if ( tasklist.Contains( task ) ) {
				return;
			}
			Stop();
			using ( ZyLock.Lock( tasklist, "-" ) ) {

				bool merged = false;
				for ( int i = 0; i < tasklist.Count; i++ ) {
					if ( tasklist[i].CanMerge( task ) ) {
						// The merge results are appended before RemoveAt(i); appending leaves
						// index i in place, so the removal still hits the original task. Only the
						// first mergeable task is merged.
						tasklist.AddRange( tasklist[i].Merge( task ) );
						tasklist.RemoveAt( i );
						merged = true;
						break;
					}
				}
				if ( !merged ) {
					tasklist.Add( task );
				}
				// Start treats index 0 as the next task, so Task's ordering decides what runs
				// first.
				tasklist.Sort();
			}
			OnTaskAdded( new TaskEventArgs( task ) );
			Start();
		}

		public void RemoveTask( Task task ) {
			if ( !tasklist.Contains( task ) ) {
				return;
			}
			Stop();
			using ( ZyLock.Lock( tasklist, "-" ) ) {
				tasklist.Remove( task );
			}
			OnTaskRemoved( new TaskEventArgs( task ) );
			Start();
		}

		public void Stop() {
			timer.Stop();
		}

		public void Start() {
			Task nextTask = null;
			using ( ZyLock.Lock( tasklist, "-" ) ) {
				if ( tasklist.Count > 0 ) {
					nextTask = tasklist[0];
				}
			}
			if ( nextTask != null ) {
				if ( enabled ) {
					if ( !isRunning ) {
						timer.Stop();
						// E.g. a NextRun 30 s ahead gives 30000 ms, while a NextRun already past
						// gives a negative value that is clamped to 1 ms, so the timer fires at
						// once.
						double millis = ( nextTask.NextRun - DateTime.Now ).TotalMilliseconds;
						if ( millis < 1 ) {
							timer.Interval = 1;
						}
						else {
							timer.Interval = millis;
						}
						timer.Start();
					}
					else {
						//do nothing for this task, as an actions is currently running
						//this task will automaticly be started further up the call stack
					}
				}
				else {
					//do nothing for this task, this task will automaticly be started when 
					//this instance gets enabled
				}
			}
			else {
				//do nothing as no task is available
			}
		}

		private void timer_Elapsed( object sender, EventArgs e ) {
			// Stopping first keeps the repeating timer from firing again while this task runs.
			Stop();

			// A tick that finds no task, a running task or a disabled manager leaves the timer
			// stopped until Start is called again, for example through AddTask or by enabling.
			if ( tasklist.Count == 0 || isRunning || !enabled ) {
				return;
			}
			runningThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
			isRunning = true;

			Task task = null;
			using ( ZyLock.Lock( tasklist, "-" ) ) {
				task = tasklist[0];
				tasklist.RemoveAt( 0 );
			}
			// TaskRemoved fires here because the task has left the list. TaskRan fires only when
			// Run returns true, and an exception from Run or from a handler goes to Error instead.
			try {
				OnTaskRemoved( new TaskEventArgs( task ) );
				OnBeforeTaskRun( new TaskEventArgs( task ) );
				if ( task.Run() ) {
					task.OnTaskRan( new EventArgs() );
					OnTaskRan( new TaskEventArgs( task ) );
				}
			}
			catch ( Exception ex ) {
				OnError( new TaskErrorEventArgs( task, ex ) );
			}
			isRunning = false;

			// A repeating task gets a NextRun of now plus its Interval, or now plus 10 minutes
			// when Interval is zero. It then goes back through AddTask, which may merge it and
			// starts the timer again.
			if ( task.Repeat ) {
				if ( task.Interval.TotalSeconds == 0 ) {
					task.NextRun = DateTime.Now.AddMinutes( 10 );
				}
				else {
					task.NextRun = DateTime.Now + task.Interval;
				}
				AddTask( task );
			}
			else {
				Start();
			}
		}


		private void OnTaskAdded( TaskEventArgs e ) {
			if ( TaskAdded != null ) {
				TaskAdded( this, e );
			}
		}
		private void OnTaskRemoved( TaskEventArgs e ) {
			if ( TaskRemoved != null ) {
				TaskRemoved( this, e );
			}
		}
		private void OnError( TaskErrorEventArgs e ) {
			if ( Error != null ) {
				Error( this, e );
			}
		}
		private void OnBeforeTaskRun( TaskEventArgs e ) {
			if ( BeforeTaskRun != null ) {
				BeforeTaskRun( this, e );
			}
		}

		private void OnTaskRan( TaskEventArgs e ) {
			if ( TaskRan != null ) {
				TaskRan( this, e );
			}
		}
	}
}
