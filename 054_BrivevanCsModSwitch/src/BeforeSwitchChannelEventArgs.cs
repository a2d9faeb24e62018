/*
 * Builds call-pick requests for the switch and has a target device handler answer the first
 * matching ringing call. FromExtension and FromSwitchChannel fill in caller number and display
 * name. The constructor puts each instance on a shared queue and raises
 * SwitchChannelEventArgsCreated. After construction, BeginHandle records the start time,
 * subscribes to the handler's CallsChanged and tries a pick at once; each later change retries. A
 * one-second timer disposes any queued instance whose start time is more than ten seconds old, so
 * stale requests stop listening.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Lib.Data;
using System.Timers;
using Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Cs.Mod.Switch {
	public class BeforeSwitchChannelEventArgs : EventArgs, IDisposable {
		public const string TARGET_DEVICE_IDENTIFIER = "Switch/Statemachine/TargetDeviceHandler";

		public static event BeforeSwitchChannelEventHandler SwitchChannelEventArgsCreated = null;
		/// <summary>
		/// Static field initializers run before the static constructor body, so argsqueue is still
		/// null here: EmptyArgs is never queued or timed out, and no creation event fires for it.
		/// </summary>
		public static readonly BeforeSwitchChannelEventArgs EmptyArgs = new BeforeSwitchChannelEventArgs(string.Empty, string.Empty, false, SwitchChannelCallDirection.Incoming);

		private static Timer disposetimer = null;
		private static Queue<BeforeSwitchChannelEventArgs> argsqueue = null;
		/// <summary>
		/// Ten seconds is both the queue expiry and the cut-off after which CallsChanged disposes
		/// instead of retrying.
		/// </summary>
		private static TimeSpan timespan = new TimeSpan(0, 0, 10);
		static BeforeSwitchChannelEventArgs() {
			disposetimer = new Timer();
			// One-shot timer; the elapsed handler or the constructor restarts it, so it only runs
			// while the queue holds entries.
			disposetimer.AutoReset = false;
			disposetimer.Elapsed += new ElapsedEventHandler(disposetimer_Elapsed);
			disposetimer.Interval = 1000;
			argsqueue = new Queue<BeforeSwitchChannelEventArgs>();
		}
		/// <summary>
		/// Runs on a timer thread. It drains the queue from the head, dropping already disposed
		/// entries and disposing expired ones, and stops at the first live entry that is still
		/// within ten seconds. An instance never passed to BeginHandle keeps begin at
		/// DateTime.MinValue, so the first pass disposes it.
		/// </summary>
		static void disposetimer_Elapsed(object sender, ElapsedEventArgs e) {
			lock (argsqueue) {
				while (argsqueue.Count > 0) {
					BeforeSwitchChannelEventArgs c = argsqueue.Peek();
					if (c.disposed) {
						argsqueue.Dequeue();
						continue;
					} else if (DateTime.Now - c.begin > timespan) {
						argsqueue.Dequeue().Dispose();
						continue;
					} else {
						break;
					}
				}
				if (argsqueue.Count > 0) {
					disposetimer.Start();
				}
			}
		}
		#region Statics
		/// <summary>
		/// Templates in which "$b" or "$B" is replaced by the extension.
		/// </summary>
		static string callernumbervalue = "Zydesk", displaynamevalue = "Switch ($b)";
		public static void SetCallerNumberValue(string newvalue) {
			callernumbervalue = newvalue;
		}
		public static void SetDisplayNameValue(string newvalue) {
			displaynamevalue = newvalue;
		}
		/// <summary>
		/// Example: with the default display template "Switch ($b)" and extension "201", the
		/// display name becomes "Switch (201)".
		/// </summary>
		internal static BeforeSwitchChannelEventArgs FromExtension(string extension, bool checkcallernumber, SwitchChannelCallDirection calldirection) {
			string callernumber = callernumbervalue.Replace("$b", extension).Replace("$B", extension);
			string displayname = displaynamevalue.Replace("$b", extension).Replace("$B", extension);
			return new BeforeSwitchChannelEventArgs(callernumber, displayname, checkcallernumber, calldirection);
		}
		internal static BeforeSwitchChannelEventArgs FromSwitchChannel(SwitchChannel switchchannel, bool checkcallernumber, SwitchChannelCallDirection calldirection)
		{
			Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, string.Format("Switch.BeforeSwitchChannelEventArgs.FromSwitchChannel({0} ({2}),{1})", switchchannel.ZapCallerNumber, switchchannel.ZapDisplayname, switchchannel.OrigCallerNumber), null);
			// Unlike FromExtension, this passes the original caller's extension, which TryPick
			// uses as a fallback match.
			return new BeforeSwitchChannelEventArgs(switchchannel.ZapCallerNumber, switchchannel.ZapDisplayname,switchchannel.OrigCallerNumber.Extension, checkcallernumber, calldirection);
		}
		#endregion Statics

		private string callernumber, origcallernumber, displayname;
		private SwitchChannelCallDirection calldirection;
		private bool checkcallernumber = true, disposed = false;
		public string CallerNumber {
			get {
				return callernumber;
			}
		}
		public string OrigCallerNumber {
			get {
				return origcallernumber;
			}
		}
		public string DisplayName {
			get {
				return displayname;
			}
		}
		public bool CheckCallerNumber {
			get {
				return checkcallernumber;
			}
		}
		public SwitchChannelCallDirection CallDirection {
			get {
				return calldirection;
			}
		}
		public bool Disposed {
			get {
				return disposed;
			}
		}
		public bool IsEmpty {
			get {
				// Reference comparison, so only the shared EmptyArgs instance counts as empty, not
				// a new instance with empty values.
				return this == EmptyArgs;
			}
		}
		/// <summary>
		/// Leaves origcallernumber empty, which skips the fallback match in TryPick.
		/// </summary>
		internal BeforeSwitchChannelEventArgs(string callernumber, string displayname, bool checkcallernumber, SwitchChannelCallDirection calldirection)
			: this(callernumber, displayname, string.Empty, checkcallernumber, calldirection)
		{ 
		
		}
		internal BeforeSwitchChannelEventArgs(string callernumber, string displayname, string origcallernumber,bool checkcallernumber, SwitchChannelCallDirection calldirection) {
			this.callernumber = callernumber;
			this.displayname = displayname;
			this.origcallernumber = origcallernumber;
			this.checkcallernumber = checkcallernumber;
			this.calldirection = calldirection;
			if (argsqueue != null) {
				lock (argsqueue) {
					argsqueue.Enqueue(this);
					if (!disposetimer.Enabled) {
						disposetimer.Start();
					}
				}
			}
			// Raised synchronously from inside the constructor with a null sender, after the
			// instance is already queued.
			if (SwitchChannelEventArgsCreated != null) {
				SwitchChannelEventArgsCreated(null, this);
			}
		}
		private DateTime begin;
		private ITargetDeviceHandler handler;
		public void BeginHandle(ITargetDeviceHandler handler) {
			begin = DateTime.Now;
			// Can only be switched off, never on. Example: with an Outgoing call and
			// CheckCallerNumberOutgoing false, it becomes false and any ringing call is picked.
			if (checkcallernumber) {
				checkcallernumber = calldirection != SwitchChannelCallDirection.Outgoing || handler.CheckCallerNumberOutgoing;
			}
			this.handler = handler;
			// Must be subscribed before the first TryPick so a call that starts ringing afterwards
			// still triggers a retry.
			this.handler.CallsChanged += new EventHandler(handler_CallsChanged);
			TryPick();
		}
		void handler_CallsChanged(object sender, EventArgs e) {
			// Compares against the start time set in BeginHandle, so late changes dispose this
			// instance rather than picking.
			if (DateTime.Now-begin > timespan) {
				Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.StateChanged DISPOSE", null);
				Dispose();
			} else {
				TryPick();
			}
		}
		/// <summary>
		/// With checking on, it matches the caller number first, then a non-empty original caller
		/// number. Otherwise it takes any ringing call. When a call is found, the pick is queued
		/// and the instance disposed, so later CallsChanged events are ignored.
		/// </summary>
		private void TryPick() {
			if (disposed) {
				Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.TryPick DISPOSED", null);
			} else {
				// Exceptions are logged and swallowed so the handler's CallsChanged event is not
				// interrupted.
				try {
					DeviceCall[] calls = handler.Calls;
					DeviceCall call = DeviceCall.Empty;
					if (checkcallernumber) {
						Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.TryPick (checkcallernumber)", null);
						if (FindCall(calls, DeviceState.Ringing, callernumber, out call)) {
							Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.TryPick callernumber PICK (" + callernumber + ")", null);
						} else if (!string.IsNullOrEmpty(origcallernumber) && FindCall(calls, DeviceState.Ringing, origcallernumber, out call)) {
							Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.TryPick origcallernumber PICK (" + origcallernumber + ")", null);
						} else {
							Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.TryPick origcallernumber CANCEL (" + origcallernumber + ")", null);
							LogCalls(calls);
						}
					} else {
						Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.TryPick (not checkcallernumber)", null);
						if (FindCall(calls, DeviceState.Ringing, out call)) {
							Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.TryPick PickAny PICK", null);
						} else {
							Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, "BeforeSwitchChannelEventArgs.TryPick PickAny CANCEL", null);
							LogCalls(calls);
						}
					}
					if (!call.IsEmpty) {
						// The lambda captures call, so the queued pick uses the call found here.
						singlePickConstruct.QueueCallback(() => handler.Pick(call));
						Dispose();
					}
				} catch (Exception e) {
					Log.LogExceptionLowLevel(TARGET_DEVICE_IDENTIFIER, "Exception caught while trying to pick call", e, null);
				}
			}
		}

		private void LogCalls(DeviceCall[] calls) {
			StringBuilder builder = new StringBuilder();
			builder.AppendLine(handler.SipTrunk + "/" + handler.Extension + " calls: ");
			if (calls == null) {
				builder.AppendLine("calls is null");
			} else if(calls.Length == 0) {
				builder.AppendLine("No calls");
			} else {
				foreach (DeviceCall call in calls) {
					builder.AppendLine(call.CallID + ": " + call.CallerNumber + " (" + call.State + ")");
				}
			}
			Log.LogOkLowLevel(TARGET_DEVICE_IDENTIFIER, builder.ToString(), null);
		}

		private bool FindCall(DeviceCall[] calls, DeviceState state, out DeviceCall result) {
			return FindCall(calls, state, string.Empty, out result);
		}
		/// <summary>
		/// Returns the first call in array order with the given state. An empty or null caller
		/// number matches any caller, and a null array yields DeviceCall.Empty and false.
		/// </summary>
		private bool FindCall(DeviceCall[] calls, DeviceState state, string callernumber, out DeviceCall result) {
			if (calls == null) {
				result = DeviceCall.Empty;
				return false;
			} else {
				for (int c = 0; c < calls.Length; ++c) {
					if (calls[c].State == state) {
						if (!string.IsNullOrEmpty(callernumber) && calls[c].CallerNumber != callernumber) {
							continue;
						} else {
							result = calls[c];
							return true;
						}
					}
				}
				result = DeviceCall.Empty;
				return false;
			}
		}
		/// <summary>
		/// Idempotent under the lock. It does not dequeue; the timer drops disposed entries later.
		/// </summary>
		public void Dispose() {
			using(ZyLock.Lock(this, "-")) {
				if (!disposed) {
					disposed = true;
					if (handler != null) {
						// A new delegate for the same instance and method is equal to the one
						// added, so this removes the subscription.
						handler.CallsChanged -= new EventHandler(handler_CallsChanged);
					}
				}
			}
		}
		private SingleMethodConstruct singlePickConstruct = new SingleMethodConstruct();
	}
}
