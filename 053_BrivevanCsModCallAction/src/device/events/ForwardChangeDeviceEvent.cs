/*
 * Builds a forwarding-change event identified as EMLOGIN's sibling FORWARDCHANGE, which carries a
 * user ID and the Forward rules from the login file. Valid() needs both to be filled before the
 * message counts as complete.
 */
using System.Xml.XPath;

namespace Brivevan.Cs.Mod.CallAction.device.events
{
    public class ForwardChangeDeviceEvent : DeviceEventMessage
    {
	private DeviceEventMessage.EventID eventID = EventID.FORWARDCHANGE;
	private string userID;
	private Forward[] forwards;

	public ForwardChangeDeviceEvent() : base(EventID.FORWARDCHANGE) { }

	/// <summary>
	/// A null or zero-length forwards array fails the check, so clearing all forwarding cannot be
	/// sent as an empty array.
	/// </summary>
	public bool Valid()
	{
	    if (string.IsNullOrEmpty(userID))
		return false;

	    if (forwards == null || forwards.Length == 0)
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

	public Forward[] Forwards
	{
	    get { return forwards; }
	    set { forwards = value; }
	}
    }
}
