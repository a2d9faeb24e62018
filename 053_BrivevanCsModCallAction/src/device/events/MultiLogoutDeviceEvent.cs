/*
 * Builds an event identified as MULTILOGOUT that carries one remote IP address string. Valid() has
 * no conditions, so the address may be left null.
 */
using System.Xml.XPath;

namespace Brivevan.Cs.Mod.CallAction.device.events
{
    public class MultiLogoutDeviceEvent : DeviceEventMessage
    {
	private DeviceEventMessage.EventID eventID = EventID.MULTILOGOUT;
	private string remoteIPAddress;

	public MultiLogoutDeviceEvent() : base(EventID.MULTILOGOUT) { }

	/// <summary>
	/// Always returns true, unlike the other events, whose Valid() checks their fields.
	/// </summary>
	public bool Valid()
	{
	    return true;
	}

	public override EventID ID
	{
	    get { return eventID; }
	}

	public bool Incoming { get; set; }

	public string RemoteIPAddress
	{
	    get { return remoteIPAddress; }
	    set { remoteIPAddress = value; }
	}
    }
}
