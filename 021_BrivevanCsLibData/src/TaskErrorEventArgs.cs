/*
 * Event data pairing the task that failed with the exception it raised; TaskManager passes it to
 * its Error event.
 */
using System;

namespace Brivevan.Cs.Lib.Data{
	public class TaskErrorEventArgs : EventArgs{

		private Task task;
		private Exception exception;

		public Task Task{ get{ return task; } }
		public Exception Exception{ get{ return exception; } }

		public TaskErrorEventArgs( Task task, Exception exception ){
			this.task = task;
			this.exception = exception;
		}
	}
}
