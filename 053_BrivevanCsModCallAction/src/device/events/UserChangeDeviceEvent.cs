/*
 * Builds an event identified as USERCHANGE that carries a user ID and a phone number. Valid()
 * needs both strings to be non-empty.
 */
using System.Xml.XPath;

namespace Brivevan.Cs.Mod.CallAction.device.events
{
    public class UserChangeDeviceEvent : DeviceEventMessage
    {
	private DeviceEventMessage.EventID eventID = EventID.USERCHANGE;
	private string userID;
	private string phoneNumber;

	public UserChangeDeviceEvent() : base(EventID.USERCHANGE) { }

	/// <summary>
	/// Either an empty or a null phone number makes the message invalid.
	/// </summary>
	public bool Valid()
	{
	    if (string.IsNullOrEmpty(userID))
		return false;

	    if (string.IsNullOrEmpty(phoneNumber))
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

	public string PhoneNumber
	{
	    get { return phoneNumber; }
	    set { phoneNumber = value; }
	}
    }
}
