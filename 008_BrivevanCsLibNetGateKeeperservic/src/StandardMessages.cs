/*
 * Standard message kinds 0 to 3; ProfileEmail is an alias of Mail (1).
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    public enum StandardMessages
    {
        Unknown = 0,

        Mail = 1,

        Chat = 2,

        Social = 3,
        ProfileEmail = Mail
    }
}
