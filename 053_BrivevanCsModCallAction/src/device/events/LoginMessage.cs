/*
 * Declares an enum of status codes nested inside an otherwise empty class.
 */
namespace Brivevan.Cs.Mod.CallAction.device.events
{
    public class LoginMessage
    {
	public enum LicenseStatus
	{
	    SUCCESS,
	    FAILED,
	    UNKNOWN_PID,
	    EXPIRED,
	    INACTIVE,
	    LIMIT_REACHED
	}
    }
}
