/*
 * Pairs a listen port and listening socket with a target IPEndPoint, storing the three values as
 * given; EndpointTypes lists Normal and three Sip kinds.
 */
using System.Net.Sockets;
using System.Net;


namespace Brivevan.Jaldera.TunnelLib
{
    public class TunnelEndPoint
    {
        public int ListenPort;
        public IPEndPoint TargetEndPoint;
        public Socket ListenSocket;

        public TunnelEndPoint(int listenPort, IPEndPoint targetEndPoint, Socket listenSocket)
        {
            ListenPort = listenPort;
            TargetEndPoint = targetEndPoint;
            ListenSocket = listenSocket;
        }

        public enum EndpointTypes
        {
            Normal = 0,
            SipTcp = 1,
            SipUdp = 2,
            SipMedia = 3
        }
    }
}
