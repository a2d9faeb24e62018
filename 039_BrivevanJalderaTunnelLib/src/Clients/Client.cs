/*
 * Bridges one tunneled connection to a local service: once the outbound connect completes, the
 * socket is wrapped in a stream, the dequeue loop starts and async reads fill pooled
 * TransStateObjects after their header space. A failed connect sends a zero-length RejectedByHost
 * packet through the tunnel session instead.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Brivevan.Jaldera.TunnelLib.Clients
{
    public class Client : ClientBase
    {
        public Client()
        {
        }

        public Client(Guid guid)
            : base(guid)
        {
        }

        public Client(Guid guid, TunnelSession tunnelSession)
            : base(guid, tunnelSession)
        {
        }

        public Client(byte[] buffer)
            : base(buffer)
        {
        }

        public Client(Socket socket, IPEndPoint targetEndPoint, TunnelSession tunnelSession)
            : base(socket, targetEndPoint, tunnelSession)
        {
        }

        public override void Read()
        {
            // The buffer comes from a pool; the read writes at most MaxDataLen bytes after the
            // first HeaderLength bytes, leaving room for the header in the same array.
            var buffer = TransStateObject.Get();

            try
            {
                Stream.BeginRead(buffer.buffer, (int)HeaderLength, TransStateObject.MaxDataLen, OnRead,
                    buffer);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception)
            {
                // On any other failure the unused buffer goes back to the pool before the
                // connection is closed.
                buffer.Return();
                Close();
            }
        }

        protected override void OnConnected(IAsyncResult ar)
        {
            TransStateObject tso = null;
            try
            {
                tso = TransStateObject.Get();
                var s = (Socket) (ar.AsyncState);
                if (s.Connected == false) // refused
                {
                    DebugWriteLine("OnConnect : couldnt connect to service, socket was closed", LogSeverity.Error);

                    Close();
                    // A zero DataLen with isConnected false and a reason tells the other tunnel
                    // end that the connection was refused; the object is returned once sent.
                    tso.DataLen = 0;
                    tso.isConnected = false;
                    tso.Reason = DisconnectReasons.RejectedByHost;
                    _tunnelSession.Tunnel.Send(_tunnelSession, tso);
                    tso.Return();
                    return;
                }
                Stream = new NetworkStream(s);
                Connected = true;
                DebugWriteLine("OnConnect : connected to service", LogSeverity.Info);
                StartDequeueLoop();

                // The first read reuses the object taken above, so it is not returned to the pool
                // on this path.
                Stream.BeginRead(tso.buffer, (int)HeaderLength, TransStateObject.MaxDataLen, OnRead, tso);
            }
            catch (Exception ex)
            {
                DebugWriteLine("OnConnect : couldnt connect to service, exception " + ex.Message,
                    LogSeverity.Error);
                Close();
                if (tso != null)
                {
                    tso.DataLen = 0;
                    tso.isConnected = false;
                    tso.Reason = DisconnectReasons.RejectedByHost;
                    // A failing Send is ignored so the object is still returned to the pool.
                    try
                    {
                        _tunnelSession.Tunnel.Send(_tunnelSession, tso);
                    }
                    catch (Exception)
                    {
                    }
                    tso.Return();
                }
            }
        }
    }
}
