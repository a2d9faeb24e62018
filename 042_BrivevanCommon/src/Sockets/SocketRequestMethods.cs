/*
 * Two request methods, GET and POST, backed by the int values 0 and 1.
 */
namespace Brivevan.Common.Sockets
{
	public enum SocketRequestMethods : int
	{
		GET,
		POST
	}
}
