/*
 * Declares the callback signature for socket events: a sender plus SocketEventArgs.
 */
using System.Net.Sockets;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    public delegate void SocketEventHandler(object sender, SocketEventArgs e);
}
