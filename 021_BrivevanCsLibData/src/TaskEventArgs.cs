/*
 * Event data carrying one Task for TaskManager's added, removed, before-run and ran events.
 */
using System;

namespace Brivevan.Cs.Lib.Data{
	public class TaskEventArgs : EventArgs{

		private Task task;
		public Task Task {
			get {
				return task;
			}
		}

		public TaskEventArgs( Task task ){
			this.task = task;
		}
	}
}
