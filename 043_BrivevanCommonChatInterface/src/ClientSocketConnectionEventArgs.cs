/*
 * Event data that carries one client socket connection, set in the constructor and exposed as a
 * read-only field.
 */
using System;
using Brivevan.Common.Base.Sockets;

namespace Brivevan.Common.Chat.Interface
{
    public class ClientSocketConnectionEventArgs : EventArgs
    {
        public readonly IClientSocketConnection ClientSocketConnection;

        public ClientSocketConnectionEventArgs(IClientSocketConnection 
            clientSocketConnection)
        {
            ClientSocketConnection = clientSocketConnection;
        }
    }
}
