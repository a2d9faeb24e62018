/*
 * Wraps the Busylight SDK for a USB status light. The constructor creates the SDK, reads the
 * attached device list and subscribes to the SDK's change notification. Each change refreshes the
 * list, then raises DeviceChanged. SetBusylightColor turns the color enum into SDK Light calls,
 * and Terminate shuts the SDK down.
 */
using Busylight;
using System;

using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Devices.Kuando
{
    public class KuandoBusylight
    {
	static string logId = "KuandoBusylight";

	/// <summary>
	/// Created in the constructor and released by Terminate; every light and jingle call goes
	/// through it.
	/// </summary>
	internal SDK busylight;
	/// <summary>
	/// Filled by UpdateBusylightDevices at construction and on every SDK change;
	/// BusylightDeviceConnected reads its length.
	/// </summary>
	private IBusylightDevice[] busylightDevices;
	public event EventHandler DeviceChanged;

	/// <summary>
	/// The capitalised aliases share the values of the lower-case members, so Blue and blue land in
	/// the same switch case.
	/// </summary>
	public enum BusyLigthColors
	{
	    blue,
	    red,
	    green,
	    yellow,
	    orange,
	    grey,
	    white,
	    off,
	    purple,
	    // names the switch plug-in's busylight component uses
	    Blue = blue, Green = green, Orange = orange, White = white, Off = off, Purple = purple
	};

	/// <summary>
	/// Used only to decide whether SetBusylightColor logs a change; a device refresh resets it to
	/// off.
	/// </summary>
	private BusyLigthColors currentColor = BusyLigthColors.off;

	public KuandoBusylight()
	{
	    Log.LogOkLowLevel(logId, "KuandoBusylight. Loading SDK and initialize");
	    busylight = new SDK();

	    // Filling the list before subscribing means busylightDevices is set before any change
	    // handler or BusylightDeviceConnected can read it.
	    UpdateBusylightDevices();

	    busylight.OnBusylightChanged += Busylight_OnBusylightChanged;
	}

	private void Busylight_OnBusylightChanged()
	{
	    // The list is refreshed before DeviceChanged is raised, so subscribers that call
	    // BusylightDeviceConnected see the new state.
	    UpdateBusylightDevices();

	    DeviceChanged?.Invoke(this, EventArgs.Empty);
	}

	private void UpdateBusylightDevices()
	{
	    Log.LogOkLowLevel(logId, "UpdateBusylightDevices. SDK version = " + busylight.Version);

	    busylightDevices = busylight.GetAttachedBusylightDeviceList();
	    if (busylightDevices.Length > 0)
	    {
		foreach (IBusylightDevice bd in busylightDevices)
		{
		    Log.LogOkLowLevel(logId, "UpdateBysylightDevices. ProductID = " + bd.ProductID + ",  USBID = " + bd.USBID + ", FirmwareRelease =" + bd.FirmwareRelease);
		}

	    // After a refresh with devices present, the next SetBusylightColor with any color other
	    // than off logs as a change.
	    currentColor = BusyLigthColors.off;
	    Log.LogOkLowLevel(logId, string.Format("UpdateBusylightDevices. IsLightSupported = {0}, IsJingleClipSupported = {1}, color = {2}", busylight.IsLightSupported, busylight.IsJingleClipSupported, currentColor));

	    // Plays a jingle with the light off; the clip and volume are raw numbers cast to the SDK
	    // enums.
	    busylight.Jingle(BusylightColor.Off, (BusylightJingleClip)9, (BusylightVolume)75);
	    }
	    else
	    {
		Log.LogOkLowLevel(logId, "UpdateBysylightDevices. Devices disconnected / No devices connected");
	    }
	}

	public bool BusylightDeviceConnected()
	{
	    return busylightDevices.Length > 0;
	}
	
	public void SetBusylightColor(BusyLigthColors color)
        {
            // Only the log depends on the change check; the color is stored and sent to the device
            // on every call.
            if (color != currentColor)
                Log.LogOkLowLevel(logId, string.Format("SetBusylightColor. color changed to {0}", color));

            currentColor = color;
            try
            {
                switch (color)
                {
                    case BusyLigthColors.blue:
                        busylight.Light(BusylightColor.Blue);
                        break;
                    case BusyLigthColors.green:
                        busylight.Light(BusylightColor.Green);
                        break;
                    case BusyLigthColors.red:
                        busylight.Light(BusylightColor.Red);
                        break;
                    case BusyLigthColors.yellow:
                        busylight.Light(BusylightColor.Yellow);
                        break;
                    case BusyLigthColors.orange:
                        // Orange, grey, white and purple are sent as red, green and blue byte
                        // values; grey is the dimmest, at 1,1,1.
                        busylight.Light((byte)100, (byte)20, (byte)0);
                        break;
                    case BusyLigthColors.grey:
                        busylight.Light((byte)1, (byte)1, (byte)1);
                        break;
                    case BusyLigthColors.white:
                        busylight.Light((byte)100, (byte)100, (byte)100);
                        break;
                    case BusyLigthColors.purple:
                        busylight.Light((byte)100, (byte)0, (byte)100);
                        break;
                    // Off, and any value not listed above, switches the light off.
                    default:
                        busylight.Light(BusylightColor.Off);
                        break;
                }
            }
            catch (Exception eEx)
            {
                // SDK failures are logged and not rethrown, so a missing light does not stop the
                // caller.
                Log.LogExceptionLowLevel(logId, "SetBusylightColor Error:", eEx);
            }
        }

        public void Terminate()
	{
	    busylight?.Terminate();
	}
    }
}
