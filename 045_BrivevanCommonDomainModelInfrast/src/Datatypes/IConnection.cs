using System;

namespace Brivevan.Common.Domain.Model.Infrastructure.Datatypes
{
    /// <summary>
    /// A service connection whose state a client shows and which it reconnects.
    /// </summary>
    public interface IConnection
    {
        event EventHandler stateChanged;
        string ConnectionDescription { get; }
        string ConnectionStatus { get; }
        bool Connected { get; }
        int ConnectionGroup { get; }
        void Connect();
        void Disconnect();
        void CheckConnection();
        /// <summary>Returns whether the connection should still be up.</summary>
        bool AutoReconnect();
    }
}
