/*
 * Runs an action on the WPF application's UI thread: directly if already on it or if there is no
 * dispatcher, otherwise through a blocking Dispatcher.Invoke.
 */
using System;
using System.Windows;

namespace Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels
{
	public static class DispatchService
    {
		/// <summary>
		/// Invoke, Synchronous operations
		/// </summary>
		/// <param name="action"></param>
		public static void Invoke(Action action)
		{
			var dispatchObject = Application.Current.Dispatcher;

			if (dispatchObject == null || dispatchObject.CheckAccess())
				action.Invoke();
			else
				dispatchObject.Invoke(action);
		}
	}
}
