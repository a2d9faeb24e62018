/*
 * Connects to the Jabra device service when constructed and mirrors the attached headsets into the
 * adaptor's device list as DeviceJabra40 entries. Attach and detach events add and remove those
 * entries. Button events are routed to the matching entry while buttons are enabled. OnClose
 * disconnects from the service and removes every DeviceJabra40 from the adaptor.
 */
using System;
using System.Linq;
using JabraSDK;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Devices.Jabra40
{
	/// <summary>
	/// Links the Jabra device service to DevicesAdaptor: adds a DeviceJabra40 for each attached
	/// headset, removes it on detach, and passes headset buttons on to it while buttons are enabled.
	/// </summary>
	public class JabraDriver40
	{
		const string logId = "JabraDriver40";
		private readonly DevicesAdaptor adaptor;
		private readonly DeviceService service = new DeviceService();
		/// <summary>
		/// Set by the constructor and by SetConfig, and read on every button event, so a change
		/// takes effect on the next press without reconnecting.
		/// </summary>
		private bool buttonsEnabled;

		public JabraDriver40(DevicesAdaptor adaptor, bool buttonsEnabled)
		{
			this.adaptor = adaptor;
			this.buttonsEnabled = buttonsEnabled;
			// The handlers are hooked before Connect, so an attach event raised while connecting
			// would already reach OnDeviceAttached.
			service.DeviceAttached += OnDeviceAttached;
			service.DeviceDetached += OnDeviceDetached;
			service.ButtonEvent += OnButtonEvent;
			try
			{
				service.Connect("Brivevan A/S");
			}
			catch (Exception ex)
			{
				// A failed connect is only logged, so construction still succeeds; no headsets are
				// added unless the service later raises attach events.
				Log.LogExceptionLowLevel(logId, "JabraDriver40. Connecting to the Jabra device service failed!", ex);
			}
		}

		public void SetConfig(bool buttonsEnabled)
		{
			Log.LogOkLowLevel(logId, string.Format("SetConfig. buttonsEnabled = {0}", buttonsEnabled));
			this.buttonsEnabled = buttonsEnabled;
		}

		public void OnClose()
		{
			Log.LogOkLowLevel(logId, "OnClose");
			try
			{
				service.Disconnect();
				// If Disconnect throws, this removal is skipped and the error is broadcast
				// instead.
				adaptor.RemoveDevices(d => d is DeviceJabra40);
			}
			catch (Exception ex)
			{
				adaptor.BroadcastDeviceError(new DeviceException(ex, GetType()));
			}
		}

		private DeviceJabra40 Find(IDevice device)
		{
			// Matches on the IDevice reference kept in Device and returns null when no entry wraps
			// that device.
			return adaptor.FindDevices(d => d is DeviceJabra40).Cast<DeviceJabra40>().FirstOrDefault(d => d.Device == device);
		}

		private void OnDeviceAttached(IDevice device)
		{
			try
			{
				Log.LogOkLowLevel(logId, "OnDeviceAttached. Name = " + device.Name);
				// A second attach for the same device finds the existing entry and adds nothing,
				// so no duplicate appears.
				if (Find(device) == null)
				{
					adaptor.AddDevice(new DeviceJabra40
					{
						ID = Guid.NewGuid(),
						Name = device.Name,
						Status = DeviceStatusEnum.Unavailable,
						Device = device
					});
				}
			}
			catch (Exception ex)
			{
				adaptor.BroadcastDeviceError(new DeviceException(ex, GetType()));
			}
		}

		private void OnDeviceDetached(IDevice device)
		{
			try
			{
				Log.LogOkLowLevel(logId, "OnDeviceDetached. Name = " + device.Name);
				DeviceJabra40 jabraDevice = Find(device);
				if (jabraDevice != null)
				{
					// The entry is marked detached before it leaves the adaptor.
					jabraDevice.Attached = false;
					adaptor.RemoveDevice(jabraDevice);
				}
			}
			catch (Exception ex)
			{
				adaptor.BroadcastDeviceError(new DeviceException(ex, GetType()));
			}
		}

		private void OnButtonEvent(IDevice device, ButtonId button, bool value)
		{
			// While buttons are disabled, presses are dropped before any lookup.
			if (!buttonsEnabled)
				return;
			DeviceJabra40 jabraDevice = Find(device);
			if (jabraDevice != null)
				jabraDevice.OnButtonEvent(device, button, value);
		}
	}
}
