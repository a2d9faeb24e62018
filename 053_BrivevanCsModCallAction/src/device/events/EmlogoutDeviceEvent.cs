/*
 * Builds a logout event identified as EMLOGOUT that carries only a user ID. Valid() succeeds once
 * that ID is neither null nor empty.
 */
using System.Xml.XPath;

namespace Brivevan.Cs.Mod.CallAction.device.events
{
    public class EmlogoutDeviceEvent : DeviceEventMessage
    {
	private DeviceEventMessage.EventID eventID = EventID.EMLOGOUT;
	private string userID;

	public EmlogoutDeviceEvent() : base(EventID.EMLOGOUT) { }

	/// <summary>
	/// Only userID is checked; Incoming does not affect the result.
	/// </summary>
	public bool Valid()
	{
	    if (string.IsNullOrEmpty(userID))
		return false;

	    return true;
	}

	public override EventID ID
	{
	    get { return eventID; }
	}

	public bool Incoming { get; set; }

	public string UserID
	{
	    get { return userID; }
	    set { userID = value; }
	}
    }
}
