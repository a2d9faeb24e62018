/*
 * Event data carrying either a string or a byte array; each constructor sets one and leaves the
 * other null.
 */
using System;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    public class SocketEventArgs : EventArgs
    {
        public SocketEventArgs(string intput)
        {
            this.intput = intput;
        }
        public SocketEventArgs(byte[] bytes)
        {
            this.bytes = bytes;
        }

        byte[] bytes;
        public byte[] Bytes { get { return bytes; } }
        string intput;
        public string Input { get { return intput; } }
    }
}
