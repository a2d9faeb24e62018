/*
 * Holds a read-only snapshot of a user: ID, server state, phone number, and arrays of terminals,
 * forwards and calls. Every field is set only by the constructor. The arrays are stored as
 * references, so callers can still change their elements.
 */
using System.Xml.XPath;

namespace Brivevan.Cs.Mod.CallAction.device.events
{
    public class SubscribeInfoMessage
    {
	public enum UserServerState
	{
	    Error,
	    Observed,
	    NotObserved
	}

	private string userID;
	public string UserID { get { return userID; } }

	private UserServerState userStatus;
	public UserServerState UserStatus { get { return userStatus; } }

	private string phoneNumber;
	public string PhoneNumber { get { return phoneNumber; } }

	private Terminal[] terminals;
	public Terminal[] Terminals { get { return terminals; } }

	private Forward[] forwards;
	public Forward[] Forwards { get { return forwards; } }

	private Call[] calls;
	public Call[] Calls { get { return calls; } }


	/// <summary>
	/// Leaves every reference null, and UserStatus falls to the enum's first value, Error.
	/// </summary>
	public SubscribeInfoMessage()
	{

	}

	public SubscribeInfoMessage(string userID, UserServerState userStatus, string phoneNumber, Terminal[] terminals, Forward[] forwards, Call[] calls)
	{
	    this.userID = userID;
	    this.userStatus = userStatus;
	    this.phoneNumber = phoneNumber;
	    this.terminals = terminals;
	    this.forwards = forwards;
	    this.calls = calls;
	}
    }
}
