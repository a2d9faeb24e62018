/*
 * Defines value types for a terminal, a call and a forwarding rule, plus a login event message
 * that carries one user ID and an array of each of those types. The constructor passes EMLOGIN to
 * the base class, and the class also keeps its own copy in a field, which ID returns. Callers fill
 * the properties and then ask Valid() whether the message is complete.
 */
using System;
using System.Xml.XPath;

namespace Brivevan.Cs.Mod.CallAction.device.events
{
    public struct Terminal
    {
	private string terminalID;
	public string TerminalID
	{
	    get { return terminalID; }
	    set { terminalID = value; }
	}

	private string model;
	public string Model
	{
	    get { return model; }
	    set { model = value; }
	}
    }

    public struct Call
    {
	public enum CallState
	{
	    Ringing,
	    OffHook,
	    Dialing,
	    Talking,
	    OnHold,
	    Unknown
	}

	private string ccmCallID;
	public string CcmCallID
	{
	    get { return ccmCallID; }
	    set { ccmCallID = value; }
	}

	private CallState state;
	public CallState State
	{
	    get { return state; }
	    set { state = value; }
	}

	private string from;
	public string From
	{
	    get { return from; }
	    set { from = value; }
	}

	private string to;
	public string To
	{
	    get { return to; }
	    set { to = value; }
	}

	private string orgTo;
	public string OrgTo
	{
	    get { return orgTo; }
	    set { orgTo = value; }
	}

	private string terminalID;
	public string TerminalID
	{
	    get { return terminalID; }
	    set { terminalID = value; }
	}
    }

    public struct Forward
    {
	public enum ForwardFilter
	{
	    Busy,
	    NoAnswer,
	    Unconditional
	}

	public enum ForwardType
	{
	    All,
	    Internal,
	    External,
	    PhoneNumber
	}

	private string phoneNumber;
	public string PhoneNumber
	{
	    get { return phoneNumber; }
	    set { phoneNumber = value; }
	}

	private ForwardType type;
	public ForwardType Type
	{
	    get { return type; }
	    set { type = value; }
	}

	private ForwardFilter filter;
	public ForwardFilter Filter
	{
	    get { return filter; }
	    set { filter = value; }
	}

	private string destination;
	public string Destination
	{
	    get { return destination; }
	    set { destination = value; }
	}

	private string specificCaller;
	public string SpecificCaller
	{
	    get { return specificCaller; }
	    set { specificCaller = value; }
	}

	private bool isPermanent;
	public bool IsPermanent
	{
	    get { return isPermanent; }
	    set { isPermanent = value; }
	}
    }

    public class EmloginDeviceEvent : DeviceEventMessage
    {
	/// <summary>
	/// ID returns this field rather than anything from the base class, so the value passed to the
	/// base constructor and this initialiser must both stay EMLOGIN.
	/// </summary>
	private DeviceEventMessage.EventID eventID = EventID.EMLOGIN;
	private string userID;
	private Terminal[] terminals;
	private Call[] calls;
	private Forward[] forwards;

	public EmloginDeviceEvent() : base(EventID.EMLOGIN) { }

	/// <summary>
	/// Requires a non-empty user ID and at least one element in each of the three arrays. The array
	/// elements themselves are not inspected. For example, with calls set to new Call[0], the check
	/// on calls returns false even when everything else is filled.
	/// </summary>
	public bool Valid()
	{
	    if (string.IsNullOrEmpty(userID))
		return false;

	    if (terminals == null || terminals.Length == 0)
		return false;

	    // A login snapshot with no calls counts as invalid here, not as an empty but acceptable
	    // state.
	    if (calls == null || calls.Length == 0)
		return false;

	    if (forwards == null || forwards.Length == 0)
		return false;

	    return true;
	}

	public override EventID ID
	{
	    get { return eventID; }
	}

	/// <summary>
	/// Valid() does not read this flag, so it has no effect on whether the message is complete.
	/// </summary>
	public bool Incoming { get; set; }

	public string UserID
	{
	    get { return userID; }
	    set { userID = value; }
	}

	public Terminal[] Terminals
	{
	    get { return terminals; }
	    set { terminals = value; }
	}

	public Call[] Calls
	{
	    get { return calls; }
	    set { calls = value; }
	}

	public Forward[] Forwards
	{
	    get { return forwards; }
	    set { forwards = value; }
	}
    }
}
