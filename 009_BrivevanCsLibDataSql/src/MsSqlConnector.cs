/*
 * Subclasses NetworkConnection, adding only a constructor that takes a host address and port.
 */
namespace Brivevan.Cs.Lib.Data.Sql
{
    using Brivevan.Cs.Lib.Net.Sockets;

    public class MsSqlConnector : NetworkConnection
    {
        /// <summary>
        /// Hands the address and port unchanged to the base constructor and does nothing more.
        /// </summary>
        public MsSqlConnector(HostAddress address, HostPort port)
            : base(address, port)
        {
        }
    }
}
