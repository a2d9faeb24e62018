/*
 * Gives a fixed binary layout to a byte buffer: a 59-byte header of client id, lengths, packet
 * type, IPv4 address, port, connection flag, disconnect reason and sequence number, followed by
 * room for data. Each property reads or writes its field at a fixed offset through BitConverter,
 * so it uses the machine's byte order. Instances come only from the Get methods, which return a
 * new zeroed object on each call.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Brivevan.Jaldera.TunnelLib.Clients;

namespace Brivevan.Jaldera.TunnelLib {
	public class TransStateObject {


		const bool _bReuseObjects = false;

		private static Queue<TransStateObject> _buffers = new Queue<TransStateObject> ( );
		private static List<TransStateObject> _inUse = new List<TransStateObject> ( );
		private static object myLock = new object ( );

		public static int MaxDataLen = 2048;

		public int HeaderLength {
			get {
				// Adds 36 (id), 2, 2, 4, 4, 4, 1, 2 and 4, giving 59. These match the offsets used
				// below, with SeqNo ending at byte 58.
				return 36 + Marshal.SizeOf ( HeaderLen ) + 2 + Marshal.SizeOf ( DataLen ) + 4 + Marshal.SizeOf ( Port ) + 1 + 2 + Marshal.SizeOf ( SeqNo );
			}
		}


		/// <summary>
		/// MaxDataLen is read when each object is created, so changing it affects only later
		/// objects.
		/// </summary>
		public byte [ ] buffer = new byte [ MaxDataLen * 2 + ClientBase.HeaderLength ];

		public String ClientID {
			get {
				return Encoding.ASCII.GetString ( buffer, 0, 36 );
			}
			set {
				// The value must encode to at least 36 UTF-8 bytes, or BlockCopy throws; longer
				// values are cut to 36.
				Buffer.BlockCopy ( Encoding.UTF8.GetBytes ( value ), 0, buffer, 0, 36 );

			}
		}
		public Int16 HeaderLen {
			get {
				return BitConverter.ToInt16 ( buffer, 36 );
			}
			set {
				// The assigned value is not used; the first two bytes of ClientBase.HeaderLength
				// are written instead.
				Buffer.BlockCopy ( BitConverter.GetBytes ( ClientBase.HeaderLength ), 0, buffer, 36, 2 );
			}
		}
		public PacketTypes MessageType {
			get {
				return ( PacketTypes ) BitConverter.ToInt16 ( buffer, 38 );
			}
			set {
				Buffer.BlockCopy ( BitConverter.GetBytes ( ( Int16 ) value ), 0, buffer, 38, 2 );
			}
		}
		public Int32 DataLen {
			get {
				return BitConverter.ToInt32 ( buffer, 40 );
			}
			set {
				Buffer.BlockCopy ( BitConverter.GetBytes ( value ), 0, buffer, 40, 4 );
			}
		}
		public IPAddress IpAddress {
			get {
				// The four bytes are read as a machine-order integer, and IPAddress takes them
				// back in the same order, so an IPv4 address round-trips its bytes.
				return new IPAddress ( BitConverter.ToUInt32 ( buffer, 44 ) );
			}
			set {
				// A null value leaves the stored address unchanged; only the first four address
				// bytes are copied.
				if ( value != null )
					Buffer.BlockCopy ( value.GetAddressBytes ( ), 0, buffer, 44, 4 );
			}
		}
		public Int32 Port {
			get {
				return BitConverter.ToInt32 ( buffer, 48 );
			}
			set {
				Buffer.BlockCopy ( BitConverter.GetBytes ( value ), 0, buffer, 48, 4 );
			}
		}

		public Boolean isConnected {
			get {
				return BitConverter.ToBoolean ( buffer, 52 );
			}
			set {
				Buffer.BlockCopy ( BitConverter.GetBytes ( value ), 0, buffer, 52, 1 );
			}

		}

		public DisconnectReasons Reason {
			get {
				return ( DisconnectReasons ) BitConverter.ToInt16 ( buffer, 53 );
			}
			set {
				Buffer.BlockCopy ( BitConverter.GetBytes ( ( Int16 ) value ), 0, buffer, 53, 2 );
			}
		}

		public Int32 SeqNo {
			get { return BitConverter.ToInt32 ( buffer, 55 ); }
		}


		private TransStateObject ( ) { }

		/// <summary>
		/// Array.Clear runs on a freshly allocated buffer, so every caller gets all fields at zero.
		/// </summary>
		public static TransStateObject Get ( ) {

			TransStateObject stateObject = new TransStateObject ( );
			Array.Clear ( stateObject.buffer, 0, stateObject.buffer.Length );
			return stateObject;
		}
		public static TransStateObject Get ( ClientBase client ) {

			TransStateObject stateObject = new TransStateObject ( );
			Array.Clear ( stateObject.buffer, 0, stateObject.buffer.Length );
			return stateObject;
		}
		public void Return ( ) {
		}

		public static void Init ( ) {

		}



	}
}
