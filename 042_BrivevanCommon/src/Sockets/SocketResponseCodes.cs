/*
 * Response codes whose int values are the HTTP status numbers 200, 404 and 500.
 */
namespace Brivevan.Common.Sockets
{
	public enum SocketResponseCodes : int
	{
		OK = 200,
		NotFount = 404,
		Error = 500
	}
}
