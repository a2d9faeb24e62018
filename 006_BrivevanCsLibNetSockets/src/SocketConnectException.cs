/*
 * An Exception subclass that adds nothing; both constructors pass the message, and the inner
 * exception when given, to Exception.
 */
using System;

namespace Brivevan.Cs.Lib.Net.Sockets
{
	public class SocketConnectException :Exception
	{
		public SocketConnectException(string message):base(message)
		{
		}
		public SocketConnectException(string message, Exception innerException):base(message, innerException)
		{
		}
	}
}
