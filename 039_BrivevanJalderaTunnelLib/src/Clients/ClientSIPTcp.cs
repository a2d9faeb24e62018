/*
 * Relays SIP signalling over TCP through the tunnel and rewrites each message so that its media
 * (RTP/RTCP) runs through a shared RtpTunnelSession. OnRead collects stream bytes in tmpBuffer and
 * cuts out whole SIP messages: headers up to the blank line, plus the Content-Length body.
 * HandleSipMessage then rewrites each message into a pooled transfer object, which is encrypted
 * and sent through the tunnel. Send does the same rewrite for payloads coming back from the tunnel
 * before writing them to the local socket. Static state is shared by all instances: the Call-ID
 * maps, the server-side listen socket and the init flag. Close resets the init flag and removes
 * the session's RTP tunnel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Brivevan.Jaldera.UdpTunnelLib;

namespace Brivevan.Jaldera.TunnelLib.Clients
{
    class ClientSIPTcp : ClientBase
    {

        /// <summary>
        /// Live-instance counter. Every constructor increments it, and Close decrements it after
        /// both the stream and the socket have closed. An accepted connection is counted twice:
        /// once in OnAcceptSipListen and once in the private constructor.
        /// </summary>
        internal static int sipCount = 0;
        /// <summary>
        /// Process-wide flag. The first constructor that sees it true clears it and initialises the
        /// static RTP tunnel side. Close sets it back to true, so the next constructor initialises
        /// again.
        /// </summary>
        internal static bool _needInit = true;
        /// <summary>
        /// Created once, by the server-side Guid constructor. It is bound to the tunnel server port
        /// + 1 and accepts SIP connections that did not come through the tunnel.
        /// </summary>
        internal static Socket SipListenSocket = null;
        internal static Dictionary<string, SipMessage> SipCallMessages = new Dictionary<string, SipMessage>();
        /// <summary>
        /// Keyed by Call-ID. A BYE or CANCEL stores its message here. A later 200 OK for that
        /// Call-ID, answering the BYE or CANCEL, removes the RTP call and the entry.
        /// </summary>
        internal static Dictionary<string, SipMessage> SipByeMessages = new Dictionary<string, SipMessage>();
        /// <summary>
        /// Maps each Call-ID to the first instance that read or sent a message for it. Unsolicited
        /// connections look up this map to borrow that instance's tunnel header.
        /// </summary>
        internal static Dictionary<string, ClientSIPTcp> SIPClients = new Dictionary<string, ClientSIPTcp>();

        /// <summary>
        /// RTP/RTCP tunnel state for this instance's tunnel session, looked up by SessionGuid; it
        /// holds the calls keyed by Call-ID.
        /// </summary>
        internal RtpTunnelSession _RtpTunnelSession;
        /// <summary>
        /// Count of valid bytes in tmpBuffer, always counted from index 0; compaction at the end of
        /// OnRead keeps it that way.
        /// </summary>
        internal int tmpBufferOffset = 0;
        /// <summary>
        /// Reassembly buffer of 8192 bytes. If a read would push the buffered total past this size,
        /// OnRead throws, and its catch closes the connection.
        /// </summary>
        internal byte[] tmpBuffer = new byte[512 * 16];
        /// <summary>
        /// True only for connections accepted on SipListenSocket. Their forwarded messages carry
        /// the header of the client registered under the message's Call-ID instead of their own.
        /// </summary>
        internal bool isUnsolicited;

        /// <summary>
        /// Port taken from the Contact of a REGISTER seen on a client tunnel. It is written into
        /// the request URI of forwarded BYE, CANCEL and ACK messages.
        /// </summary>
        internal int originalContactPort = -1;

        /// <summary>
        /// INIT CLIENT
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="targetEndPoint"></param>
        /// <param name="tunnelSession"></param>
        public ClientSIPTcp(Socket socket, IPEndPoint targetEndPoint, TunnelSession tunnelSession)
            : base(socket, targetEndPoint, tunnelSession)
        {
            // This constructor is for an accepted local socket. On a client tunnel it initialises
            // the RTP client side once, from the tunnel socket's local endpoint and the server
            // endpoint, then fetches this session's RTP tunnel.
            Interlocked.Increment(ref sipCount);
            if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Client)
            {
                if (_needInit)
                {
                    // The flag is cleared before the Init call runs. If InitClient throws, no
                    // later constructor retries until a Close sets the flag again.
                    _needInit = false;
                    RtpTunnelSession.InitClient((IPEndPoint)_tunnelSession.TunnelSocket.LocalEndPoint, _tunnelSession.TunnelServerEndPoint);
                }

                if (_RtpTunnelSession == null)
                {
                    _RtpTunnelSession = RtpTunnelSession.GetRtpTunnelSession(tunnelSession.SessionGuid);
                }
            }
            else
            {
                if (_needInit)
                {
                    _needInit = false;
                    RtpTunnelSession.InitServer(_tunnelSession.TunnelServerEndPoint);
                }

                // For the server RTP tunnels, we should not wait for receiving an INVITE to create them, we should create them upfront. The partner endpoint for a UDP RTP/RTCP tunnel cannot be determined with SIP on the port-mapping, but SIP users from external hosts can contact the mapping and request streams.
                _RtpTunnelSession = RtpTunnelSession.GetRtpTunnelSession(tunnelSession.SessionGuid);
                // The tunnel socket's remote endpoint becomes the RTP partner for the server side.
                _RtpTunnelSession._tunnelPartnerEndPoint = (IPEndPoint)_tunnelSession.TunnelSocket.RemoteEndPoint;
            }
        }

        /// <summary>
        /// INIT CLIENT
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="tunnelSession"></param>
        public ClientSIPTcp(Guid guid, TunnelSession tunnelSession)
            : base(guid, tunnelSession)
        {
            // Only counts the instance; no RTP setup happens on this path.
            Interlocked.Increment(ref sipCount);
        }


        /// <summary>
        /// INIT TUNNELSERVER
        /// </summary>
        private ClientSIPTcp()
            : base()
        {
            // Used by OnAcceptSipListen to build unsolicited connection instances.
            Interlocked.Increment(ref sipCount);
        }


        /// <summary>
        /// INIT SERVER
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="targetEndPoint"></param>
        /// <param name="tunnelSession"></param>
        public ClientSIPTcp(Guid guid, IPEndPoint targetEndPoint, TunnelSession tunnelSession)
            : base(guid, targetEndPoint, tunnelSession)
        {
            // This constructor serves the server side. It opens the shared SIP listener if none
            // exists yet, initialises the RTP server side once and binds this session's RTP tunnel
            // to the tunnel peer.
            Interlocked.Increment(ref sipCount);
            if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Server)
            {
                if (SipListenSocket == null)
                {
                    SipListenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // Binds to the first IPv4 address that DNS returns for the machine name, at
                    // the tunnel server port + 1. For example, server port 5000 gives a listener
                    // on 5001.
                    SipListenSocket.Bind(new IPEndPoint(Array.Find(Dns.GetHostEntry(Environment.MachineName).AddressList, a => a.AddressFamily == AddressFamily.InterNetwork), _tunnelSession.TunnelServerEndPoint.Port + 1));
                    SipListenSocket.Listen(100);
                    // Starts the accept chain; each OnAcceptSipListen call re-arms it.
                    SipListenSocket.BeginAccept(OnAcceptSipListen, null);
                }
            }


            // Unlike the first constructor, this one runs the server initialisation whatever the
            // tunnel type is.
            if (_needInit)
            {
                _needInit = false;
                RtpTunnelSession.InitServer(_tunnelSession.TunnelServerEndPoint);
            }

            _RtpTunnelSession = RtpTunnelSession.GetRtpTunnelSession(tunnelSession.SessionGuid);
            // Records the tunnel peer as the RTP partner, the same as the server branch of the
            // socket constructor.
            _RtpTunnelSession._tunnelPartnerEndPoint = (IPEndPoint)_tunnelSession.TunnelSocket.RemoteEndPoint;
        }




        /// <summary>
        /// Wraps each accepted socket in an unsolicited instance and starts its first read. It then
        /// re-arms the accept, so the listener keeps taking connections.
        /// </summary>
        void OnAcceptSipListen(IAsyncResult ar)
        {
            Interlocked.Increment(ref sipCount);
            ClientSIPTcp newStreamServer = new ClientSIPTcp();
            newStreamServer.isUnsolicited = true;
            newStreamServer.Connected = true;
            newStreamServer.Socket = SipListenSocket.EndAccept(ar);
            newStreamServer.Stream = new NetworkStream(newStreamServer.Socket);
            byte[] buffer = new byte[2048];

            // The pooled transfer object is filled starting after HeaderLength. The tunnel header
            // can then be copied in front of the data without moving it.
            TransStateObject tso = TransStateObject.Get();

            newStreamServer.Stream.BeginRead(tso.buffer, (int)HeaderLength, TransStateObject.MaxDataLen, newStreamServer.OnRead, tso);
            SipListenSocket.BeginAccept(OnAcceptSipListen, null);
        }

        /// <summary>
        /// Handles each completed read. It appends the bytes to tmpBuffer and forwards every
        /// complete SIP message found there. Any incomplete tail is kept at the front of the
        /// buffer, and the next read is armed.
        /// </summary>
        protected override void OnRead(IAsyncResult ar)
        {
            TransStateObject tso = (TransStateObject)ar.AsyncState;

            try
            {
                if (!Connected || !Stream.CanRead)
                {
                    Close();
                    tso.Return();
                    return;
                }

                int dataLength = Stream.EndRead(ar);
                // Zero bytes means the local peer closed. A header-only packet marked ClosedByHost
                // is sent through the tunnel, then the connection is closed.
                if (dataLength == 0)
                {
                    try
                    {
                        if (_tunnelSession == null)
                            return;
                        DebugWriteLine(string.Format("({0})[{1}] UDP Client Disconnected :{2}", _tunnelSession.Tunnel.TunnelType.ToString(), tso.SeqNo, ID), LogSeverity.Info);
                        Buffer.BlockCopy(GetHeader(), 0, tso.buffer, 0, (int)HeaderLength);
                        tso.isConnected = false;
                        tso.Reason = DisconnectReasons.ClosedByHost;
                        tso.DataLen = 0;
                        _tunnelSession.Tunnel.Send(_tunnelSession, tso);
                        Close();
                        tso.Return();
                    }
                    catch { }
                    return;
                }

                // copy newly read data into our tmp buffer
                if (dataLength < 0 || dataLength > tmpBuffer.Length - tmpBufferOffset)
                    throw new Exception(string.Format("Message too large: {0} bytes buffered, {1} bytes received", tmpBufferOffset, dataLength));
                // Appends after the bytes already buffered. For example, with 100 bytes buffered
                // and 300 read, the offset becomes 400.
                Buffer.BlockCopy(tso.buffer, (int)HeaderLength, tmpBuffer, tmpBufferOffset, dataLength);
                tmpBufferOffset += dataLength;



                SipMessage myMessage = null;
                // The first message in this read reuses the tso that the read filled. Each later
                // message in the same buffer takes a fresh pooled object.
                bool newNeeded = true;

                bool breakMain = false;
                int messageStart = 0;
                // Each pass of the outer loop scans from messageStart for the next header
                // terminator.
                while (messageStart < tmpBufferOffset && !breakMain)
                {
                    for (int bufferPointer = messageStart; bufferPointer < tmpBufferOffset; bufferPointer++)
                    {
                        // A terminator needs four bytes. When fewer than four remain, the loop
                        // stops and waits for more data.
                        if (bufferPointer + 3 >= tmpBufferOffset)
                        {
                            breakMain = true;
                            break;
                        }
                        if (tmpBuffer[bufferPointer] == '\r' && tmpBuffer[bufferPointer + 1] == '\n' && tmpBuffer[bufferPointer + 2] == '\r' && tmpBuffer[bufferPointer + 3] == '\n')
                        {
                            // The buffer starts with CRLFCRLF and there is no header before it, so
                            // everything buffered is discarded.
                            if (bufferPointer == 0)
                            {
                                tmpBufferOffset = 0;
                                breakMain = true;
                                break;
                            }

                            int contentLength = -1;

                            if (newNeeded)
                            {
                                newNeeded = false;
                            }
                            else
                            {
                                tso = TransStateObject.Get();
                            }
                            // This first parse covers only the headers, so that Content-Length can
                            // be read before the body is known to be complete.
                            myMessage = SipMessage.Parse(Encoding.UTF8.GetString(tmpBuffer, messageStart, bufferPointer + 4 - messageStart));
                            // A missing parse result or a Content-Length of -1 throws, and the
                            // catch below closes the connection.
                            if ((myMessage == null) || ((contentLength = myMessage.ContentLength) == -1))
                                throw new Exception("Message Corrupt:" + Encoding.UTF8.GetString(tmpBuffer, messageStart, bufferPointer + 4 - messageStart));
                            // The body is not fully buffered yet. For example, a terminator at
                            // index 196 ends the headers at 200; with Content-Length 150, 350
                            // bytes are needed, so with 300 buffered the loop waits.
                            if ((contentLength > 0) && (((bufferPointer + 4) + contentLength) > tmpBufferOffset))
                            {
                                breakMain = true;
                                break;
                            }
                            else if (contentLength > 0)
                                myMessage = SipMessage.Parse(Encoding.UTF8.GetString(tmpBuffer, messageStart, (bufferPointer + 4 - messageStart) + contentLength));
                            // A solicited connection stamps its own tunnel header; an unsolicited
                            // one must find the owning client through the Call-ID.
                            if (!isUnsolicited)
                            {
                                Buffer.BlockCopy(GetHeader(), 0, tso.buffer, 0, (int)HeaderLength);
                            }
                            else
                            {
                                ClientSIPTcp sipClient;
                                lock (SIPClients)
                                {
                                    SIPClients.TryGetValue(myMessage.Headers["Call-ID"], out sipClient);
                                }
                                // No client owns this Call-ID. All buffered data is dropped, the
                                // tso is returned and a new read starts.
                                if (sipClient == null)
                                {
                                    tmpBufferOffset = 0;
                                    tso.Return();
                                    Read();
                                    return;
                                }
                                Buffer.BlockCopy(sipClient.GetHeader(), 0, tso.buffer, 0, (int)HeaderLength);
                            }
                            tso.isConnected = true;
                            // This value is provisional: HandleSipMessage overwrites DataLen with
                            // the length of the rewritten message.
                            tso.DataLen = dataLength;
                            DebugWriteLine(string.Format("({0})[{1}] From Client {2} SIP ({3}):{4}", _tunnelSession.Tunnel.TunnelType.ToString(), tso.SeqNo, ID, tso.DataLen, Encoding.UTF8.GetString(tmpBuffer, messageStart, bufferPointer + 4 - messageStart + contentLength)), LogSeverity.Debug);
                            HandleSipMessage(tso, myMessage, _tunnelSession.Tunnel.TunnelType != Tunnel.TunnelTypes.Server);
                            // The first instance to handle a Call-ID keeps the entry; later ones
                            // do not replace it.
                            lock (SIPClients)
                            {
                                if (!SIPClients.ContainsKey(myMessage.Headers["Call-ID"]))
                                    SIPClients[myMessage.Headers["Call-ID"]] = this;
                            }

                            if (tso.buffer[60] == '\0')
                                newNeeded = false;

                            // Encryption runs after the rewrite, so the ciphertext covers the
                            // final message bytes.
                            EncryptPackage(tso);
                            DebugWriteLine(string.Format("({0})[{1}] From Client {2}({3})", _tunnelSession.Tunnel.TunnelType.ToString(), tso.SeqNo, ID, tso.DataLen), LogSeverity.Info);

                            // LockObject serialises this instance's sends into the tunnel.
                            lock (LockObject)
                            {
                                _tunnelSession.Tunnel.Send(_tunnelSession, tso);
                            }
                            // Moves past the body. Continuing the example, 200 + 150 puts the next
                            // message start at 350.
                            messageStart = (bufferPointer + 4) + contentLength;
                            bufferPointer = messageStart;
                        }

                    }
                }
                // Moves the unconsumed tail to the front. For example, with 400 buffered and 350
                // consumed, 50 bytes move to index 0 and the offset becomes 50.
                if (tmpBufferOffset > messageStart)
                {
                    byte[] tmp = new byte[tmpBufferOffset - messageStart];
                    Buffer.BlockCopy(tmpBuffer, messageStart, tmp, 0, (tmpBufferOffset - messageStart));
                    Buffer.BlockCopy(tmp, 0, tmpBuffer, 0, (tmpBufferOffset - messageStart));
                    tmpBufferOffset -= messageStart;

                    // laatste stuk is data dat niet nog volstaat
                    // dit moet naar het begin van de buffer verplaatst worden
                }
                else
                    tmpBufferOffset = 0;
                // Re-arms the read only after the buffer is consistent again.
                Read();
            }
            catch (IOException)
            {
                // An IOException from EndRead closes this connection and returns the pooled
                // object.
                DebugWriteLine(string.Format("Client ordered to close:{0}", Encoding.ASCII.GetString(GetHeader(), 0, (int)HeaderLength)), LogSeverity.Info);
                Close();
                tso.Return();
            }
            catch (ObjectDisposedException) { }
            catch (Exception e)
            {
                // Any other failure, including corrupt or oversized messages, is logged, and the
                // connection is closed.
                DebugWriteLine(string.Format("OnRead got Exception:{0} {1}", e.Message, e.StackTrace), LogSeverity.Error);
                Close();
                tso.Return();
            }
        }

        private IPEndPoint ReworkContact(SipMessage message, IPEndPoint newContact = null)
        {
            string contact = message.Headers["Contact"];
            // A missing or empty Contact returns null and leaves the message unchanged.
            if (string.IsNullOrEmpty(contact)) return null;

            string[] contactParts = contact.Split('>');

            if (contactParts[0].StartsWith("<")) contactParts[0] = contactParts[0].Substring(1);

            string[] contactParams = contactParts[0].Split(';');
            string[] ips = contactParams[0].Split('@');

            // The host part follows '@' when there is a user part; otherwise it is the whole first
            // parameter.
            int offsetip = ips.Length > 1 ? 1 : 0;
            string[] ipAndPort = ips[offsetip].Split(':');
            IPEndPoint result = null;
            IPAddress contactAddress;
            int contactPort;
            // Three pieces mean "sip:H:port" with no user part, so the address and port sit at
            // indexes 1 and 2. Two pieces mean "H:port".
            if (ipAndPort.Length > 2)
            {
                if (IPAddress.TryParse(ipAndPort[1], out contactAddress) && int.TryParse(ipAndPort[2], out contactPort))
                    result = new IPEndPoint(contactAddress, contactPort);
            }
            else if (ipAndPort.Length > 1)
            {
                if (IPAddress.TryParse(ipAndPort[0], out contactAddress) && int.TryParse(ipAndPort[1], out contactPort))
                    result = new IPEndPoint(contactAddress, contactPort);
            }

            // The rewrite runs even when the old host did not parse and the result is null.
            if (newContact != null)
            {
                ips[offsetip] = newContact.ToString();
                contactParams[0] = string.Join("@", ips);
                // Restores the "sip:" scheme and the '<' that were stripped, whichever form the
                // URI had.
                if (contactParams[0].StartsWith("sip:"))
                    contactParts[0] = "<" + string.Join(";", contactParams);
                else
                    contactParts[0] = "<sip:" + string.Join(";", contactParams);

                message.Headers["Contact"] = string.Join(">", contactParts);
            }
            return result;
        }


        /// <summary>
        /// Rewrites a copy of the message, parsed from its text, so the original keeps the peer's
        /// values. The original supplies the SDP ports, the Contact and the Call-ID. The rewritten
        /// copy is serialised into tso after its header, replacing the payload and DataLen. It
        /// returns true on every path that completes.
        /// </summary>
        private bool HandleSipMessage(TransStateObject tso, SipMessage message, bool bFromClient)
        {
            SipMessage workMessage = SipMessage.Parse(message.ToString());


            IPEndPoint targetSipEndPoint = null;
            // The SIP target is this side's tunnel entry at the tunnel server port + 1. On a
            // client tunnel that is loopback; on a server tunnel it is the same IPv4 address
            // SipListenSocket binds to.
            if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Client)
            {
                targetSipEndPoint = new IPEndPoint(IPAddress.Loopback, _tunnelSession.TunnelServerEndPoint.Port + 1);
            }
            else if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Server)
            {
                targetSipEndPoint = new IPEndPoint(Array.Find(Dns.GetHostEntry(Environment.MachineName).AddressList, a => a.AddressFamily == AddressFamily.InterNetwork),
                        _tunnelSession.TunnelServerEndPoint.Port + 1);
            }
            else
                throw new Exception("HandleSipMessage : Unknown tunneltype received");

            // Points the forwarded Contact at the tunnel entry, so that later requests come back
            // through the tunnel.
            ReworkContact(workMessage, targetSipEndPoint);

            // Only messages with a body get a new originating address and a received= entry in the
            // Via.
            if (workMessage.ContentLength > 0)
            {
                workMessage.OriginatingIpAddress = targetSipEndPoint.Address;
                string[] via = workMessage.Via;
                if (via.Length > 0)
                {
                    via[2] = "received=" + workMessage.OriginatingIpAddress.ToString();
                    workMessage.Via = via;
                }
            }

            // The switch tests the original message, so the port and URI values it reads are the
            // ones the peer sent.
            switch (message.MessageType)
            {
                case SipMessage.SIPMessageTypes.REGISTER:
                    if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Client)
                    {
                        // Called without newContact, ReworkContact only reads the original port
                        // and does not change the message.
                        IPEndPoint contactEndPoint = ReworkContact(message);
                        if (contactEndPoint != null)
                            originalContactPort = contactEndPoint.Port;
                    }
                    break;


                // Sets up a call for the INVITE. It picks free local UDP ports, seeded from the
                // offered SDP ports, and puts them into the forwarded SDP. The call is registered
                // in the RTP tunnel under the Call-ID.
                case SipMessage.SIPMessageTypes.INVITE:
                    {
                        IPEndPoint listenRtpEndPoint = null, listenRtcpEndPoint = null;
                        IPEndPoint dummyRtpEndPoint = null, dummyRtcpEndPoint = null;


                        if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Client)
                        {
                            listenRtpEndPoint = new IPEndPoint(IPAddress.Loopback, RtpTunnelSession.GetFirstFreeUDPPort(message.RtpPort, message.RtcpPort));
                            listenRtcpEndPoint = new IPEndPoint(IPAddress.Loopback, RtpTunnelSession.GetFirstFreeUDPPort(message.RtcpPort, listenRtpEndPoint.Port));
                        }

                        // The server side listens on the SIP target address. It also builds dummy
                        // endpoints from the caller's originating address and offered ports. On
                        // the client side these dummy endpoints stay null.
                        if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Server)
                        {
                            listenRtpEndPoint = new IPEndPoint(targetSipEndPoint.Address, RtpTunnelSession.GetFirstFreeUDPPort(message.RtpPort, message.RtcpPort));
                            listenRtcpEndPoint = new IPEndPoint(targetSipEndPoint.Address, RtpTunnelSession.GetFirstFreeUDPPort(message.RtcpPort, listenRtpEndPoint.Port));

                            dummyRtpEndPoint = new IPEndPoint(message.OriginatingIpAddress, message.RtpPort);
                            dummyRtcpEndPoint = new IPEndPoint(message.OriginatingIpAddress, message.RtcpPort);
                        }

                        workMessage.RtpPort = listenRtpEndPoint.Port;
                        workMessage.RtcpPort = listenRtcpEndPoint.Port;

                        _RtpTunnelSession.EstablishCall(message.Headers["Call-ID"], listenRtpEndPoint, listenRtcpEndPoint, dummyRtpEndPoint, dummyRtcpEndPoint);
                    }
                    break;




                // A 200 OK finishes either an INVITE setup or a BYE/CANCEL teardown, depending on
                // PrevMessageType.
                case SipMessage.SIPMessageTypes.STATUS_OK:
                    string key = message.Headers["Call-ID"];
                    if (message.PrevMessageType == SipMessage.SIPMessageTypes.INVITE)
                    {
                        Call call = _RtpTunnelSession.GetCall(key);

                        //DEBUG: build in test, should have found the call
                        if (call == null)
                            throw new Exception(string.Format("Unknown call {0} ??", key));
                        // The client connects the call to the answering peer's media ports on
                        // loopback. The server instead advertises its own listening ports in the
                        // forwarded answer.
                        if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Client)
                            call.Connect(new IPEndPoint(IPAddress.Loopback, message.RtpPort), new IPEndPoint(IPAddress.Loopback, message.RtcpPort));
                        else
                        {
                            workMessage.RtpPort = call.ListenRtpEndPoint.Port;
                            workMessage.RtcpPort = call.ListenRtcpEndPoint.Port;
                        }
                    }
                    // The call is removed only if a BYE or CANCEL was recorded for this Call-ID.
                    // The entry is dropped at the same time, so a repeated 200 OK does nothing.
                    if (message.PrevMessageType == SipMessage.SIPMessageTypes.BYE || message.PrevMessageType == SipMessage.SIPMessageTypes.CANCEL)
                    {
                        lock (SipByeMessages)
                        {
                            if (SipByeMessages.ContainsKey(key))
                            {
                                _RtpTunnelSession.RemoveCall(key);
                                SipByeMessages.Remove(key);
                            }
                        }
                    }
                    break;


                // On client tunnels, replaces the port in the request URI with
                // originalContactPort. For example, the URI part "sip:user@H:5001" becomes
                // "sip:user@H:5060" when originalContactPort is 5060. A missing "sip:" scheme is
                // added back.
                case SipMessage.SIPMessageTypes.BYE:
                    {
                        string ip = workMessage.Headers["BYE"].Substring("BYE ".Length);

                        if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Client)
                        {
                            string[] uriParts = ip.Split(';');
                            string[] addressParts = uriParts[0].Split(':');

                            IPEndPoint sender = (IPEndPoint)Socket.RemoteEndPoint;

                            addressParts[addressParts.Length - 1] = originalContactPort.ToString();

                            uriParts[0] = string.Join(":", addressParts);

                            if (!uriParts[0].StartsWith("sip:"))
                                uriParts[0] = "sip:" + uriParts[0];

                            // The separators are swapped to a single empty string for this one
                            // assignment, then restored right away for later use of the
                            // collection.
                            string[] savedSeparators = workMessage.Headers.Seperators;
                            workMessage.Headers.Seperators = new string[] { "" };
                            workMessage.Headers["BYE"] = " " + string.Join(";", uriParts);
                            workMessage.Headers.Seperators = savedSeparators;
                        }

                        string firstLine = workMessage.ToString();

                        lock (SipByeMessages)
                        {
                            // Stores the original BYE so that the matching 200 OK can remove the
                            // call.
                            SipByeMessages[message.Headers["Call-ID"]] = message;
                        }
                    }
                    break;



                // Same URI rewrite as BYE. The CANCEL is also recorded, so its 200 OK removes the
                // call.
                case SipMessage.SIPMessageTypes.CANCEL:
                    {
                        string ip = workMessage.Headers["CANCEL"].Substring("CANCEL ".Length);

                        if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Client)
                        {
                            string[] uriParts = ip.Split(';');
                            string[] addressParts = uriParts[0].Split(':');

                            IPEndPoint sender = (IPEndPoint)Socket.RemoteEndPoint;

                            addressParts[addressParts.Length - 1] = originalContactPort.ToString();

                            uriParts[0] = string.Join(":", addressParts);

                            if (!uriParts[0].StartsWith("sip:"))
                                uriParts[0] = "sip:" + uriParts[0];

                            string[] savedSeparators = workMessage.Headers.Seperators;
                            workMessage.Headers.Seperators = new string[] { "" };
                            workMessage.Headers["CANCEL"] = " " + string.Join(";", uriParts);
                            workMessage.Headers.Seperators = savedSeparators;
                        }

                        string firstLine = workMessage.ToString();

                        lock (SipByeMessages)
                        {
                            SipByeMessages[message.Headers["Call-ID"]] = message;
                        }
                    }
                    break;


                // Same URI rewrite as BYE, but the ACK is not recorded, because no call teardown
                // follows it.
                case SipMessage.SIPMessageTypes.ACK:
                    {
                        string ip = workMessage.Headers["ACK"].Substring("ACK ".Length);

                        if (_tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Client)
                        {
                            string[] uriParts = ip.Split(';');
                            string[] addressParts = uriParts[0].Split(':');

                            IPEndPoint sender = (IPEndPoint)Socket.RemoteEndPoint;

                            addressParts[addressParts.Length - 1] = originalContactPort.ToString();

                            uriParts[0] = string.Join(":", addressParts);

                            if (!uriParts[0].StartsWith("sip:"))
                                uriParts[0] = "sip:" + uriParts[0];

                            string[] savedSeparators = workMessage.Headers.Seperators;
                            workMessage.Headers.Seperators = new string[] { "" };
                            workMessage.Headers["ACK"] = " " + string.Join(";", uriParts);
                            workMessage.Headers.Seperators = savedSeparators;
                        }

                        string firstLine = workMessage.ToString();

                        break;
                    }

                // These status messages get only the common Contact and Via rewrite done above.
                case SipMessage.SIPMessageTypes.STATUS_RINGING:
                    break;

                case SipMessage.SIPMessageTypes.STATUS_Trying:
                    break;

                case SipMessage.SIPMessageTypes.STATUS_Ringing:
                    break;

                default:
                    break;

                case SipMessage.SIPMessageTypes.STATUS_Unauthorized:
                    break;
            }


            // Overwrites the payload after the header. The serialised message must fit in
            // tso.buffer, or BlockCopy throws.
            byte[] bmessage = workMessage.ToByteArray();
            Buffer.BlockCopy(bmessage, 0, tso.buffer, (int)tso.HeaderLen, bmessage.Length);
            tso.DataLen = bmessage.Length;


            return true;

        }



        /// <summary>
        /// Completes the outgoing connect. On refusal it sends a header-only packet marked
        /// RejectedByHost back through the tunnel. On success it starts the dequeue loop and the
        /// first read; exceptions are only logged.
        /// </summary>
        protected override void OnConnected(IAsyncResult ar)
        {
            try
            {
                TransStateObject tso = TransStateObject.Get();
                Socket listener = (Socket)ar.AsyncState;
                if (!listener.Connected) //port closed, connection refused
                {
                    DebugWriteLine("OnConnect : couldnt connect to service, socket was closed", LogSeverity.Error);
                    Close();
                    tso.DataLen = 0;
                    tso.isConnected = false;
                    tso.Reason = DisconnectReasons.RejectedByHost;
                    _tunnelSession.Tunnel.Send(_tunnelSession, tso);
                    tso.Return();

                    return;
                }

                Stream = new NetworkStream(listener);
                Connected = true;
                DebugWriteLine("OnConnect : connected to service", LogSeverity.Info);
                StartDequeueLoop();
                // Reads into the space after HeaderLength, so that OnRead can stamp the header in
                // place.
                Stream.BeginRead(tso.buffer, (int)HeaderLength, TransStateObject.MaxDataLen, OnRead, tso);
            }
            catch (Exception e) { DebugWriteLine("OnConnect : couldnt connect to service, exception " + e.Message, LogSeverity.Error); }
        }

        /// <summary>
        /// Payload arriving from the tunnel is parsed as SIP. If it parses, it is rewritten and its
        /// Call-ID registered, then sent with the new tso.DataLen rather than dataLength, because
        /// the rewrite changes the length. A payload that does not parse is forwarded unchanged.
        /// </summary>
        public override void Send(TransStateObject tso, int dataLength)
        {
            SipMessage message = SipMessage.Parse(Encoding.UTF8.GetString(tso.buffer, (int)tso.HeaderLen, tso.DataLen));

            if (message != null)
            {
                HandleSipMessage(tso, message, _tunnelSession.Tunnel.TunnelType == Tunnel.TunnelTypes.Server ? true : false);
                lock (SIPClients)
                {
                    if (!SIPClients.ContainsKey(message.Headers["Call-ID"]))
                        SIPClients[message.Headers["Call-ID"]] = this;
                }
                DebugWriteLine(string.Format("({0})[{1}]Sent to connected client SIP ({2}) : {3}", _tunnelSession.Tunnel.TunnelType.ToString(), tso.SeqNo, tso.DataLen, Encoding.ASCII.GetString(tso.buffer, (int)HeaderLength, tso.DataLen)), LogSeverity.Info);
                base.Send(tso, tso.DataLen);
            }
            else
            {
                base.Send(tso, tso.DataLen);
                DebugWriteLine(string.Format("({0})[{1}]Sent to connected client SIP ({2}) : {3}", _tunnelSession.Tunnel.TunnelType.ToString(), tso.SeqNo, tso.DataLen, Encoding.ASCII.GetString(tso.buffer, (int)HeaderLength, tso.DataLen)), LogSeverity.Info);
            }
        }

        /// <summary>
        /// Returns at once if already closed, so repeated calls are harmless. The counter is
        /// decremented only if the stream and socket close without throwing. sendQueueThreadReset
        /// is signalled after a 50 ms pause.
        /// </summary>
        public override void Close()
        {
            if (!Connected)
                return;
            Connected = false;

            DebugWriteLine(string.Format("({0}) Closing {1}", _tunnelSession != null ? _tunnelSession.Tunnel.TunnelType.ToString() : string.Empty, ID), LogSeverity.Info);

            try
            {
                Stream.Close();
                Socket.Close();
                Interlocked.Decrement(ref sipCount);
                Thread.Sleep(50);
                sendQueueThreadReset.Set();
            }
            catch (Exception) { }

            if (_tunnelSession != null)
            {
                _tunnelSession.RemoveClient(this);
                // Drops the whole RTP tunnel for this session, including calls started by other
                // instances of the same session.
                RtpTunnelSession.RemoveTunnelSession(_tunnelSession.SessionGuid);
            }
            // Shared by all instances, so any Close makes the next constructor initialise the RTP
            // side again.
            _needInit = true;
        }
    }
}
