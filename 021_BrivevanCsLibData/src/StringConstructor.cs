/*
 * Buffers bytes arriving from one thread so that other threads can block until enough data, or a
 * given byte pattern, is present, and then take it out as decoded text or raw bytes. Live data
 * sits in buffer[dataOffset, dataOffset + dataLength). Append writes after it, and Read advances
 * dataOffset through Remove. Methods that touch the data hold bufferLock, and the mutating and
 * searching methods pulse it so the Wait loops in Read and RequireIndexOf test their condition
 * again.
 */
using System;
using System.Text;
using System.Threading;
using NLog;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Cs.Lib.Data {
	public class StringConstructor {
		private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

		protected object bufferLock;

		private const string logId = "StringConstructor";

		protected byte[] buffer;

		protected Encoding encoder;

		protected int dataOffset;

		protected int dataLength;

		/// <summary>
		/// Timeout used by the one-argument Wait. It stays -1 unless the three-argument constructor
		/// sets it.
		/// </summary>
		protected int millisecWait;

		/// <summary>
		/// Kept so that StringConstructorUncontroled can shrink an enlarged buffer back to this
		/// size.
		/// </summary>
		protected int initialSize;

		private bool disposed;

		protected byte[] Buffer {
			get {
				return buffer;
			}
		}

		protected Encoding Encoder {
			get {
				return encoder;
			}
		}

		protected int DataLength {
			get {
				return dataLength;
			}
		}

		protected int DataOffset {
			get {
				return dataOffset;
			}
		}

		public bool Disposed {
			get {
				return disposed;
			}
		}

		public int Length {
			get {
				ZyMonitor.Enter(bufferLock);
				try {
					RequireNonDisposed();
					return dataLength;
				}
				finally {
					ZyMonitor.Exit(bufferLock);
				}
			}
		}

		public StringConstructor() : this(4096, new UTF8Encoding(false)) {}

		public StringConstructor(Encoding encoding) : this(4096, encoding) {}

		public StringConstructor(int initialSize) : this(initialSize, new UTF8Encoding(false)) {}

		public StringConstructor(int initialSize, Encoding encoding) {
			this.buffer = new byte[initialSize];
			this.encoder = encoding;
			this.bufferLock = new object();
			this.dataOffset = 0;
			this.dataLength = 0;
			this.millisecWait = -1;
			this.initialSize = initialSize;
		}

		public StringConstructor(int initialSize, Encoding encoding, int millisecWait) {
			this.buffer = new byte[initialSize];
			this.encoder = encoding;
			this.bufferLock = new object();
			this.dataOffset = 0;
			this.dataLength = 0;
			this.millisecWait = millisecWait;
			this.initialSize = initialSize;
		}

		public void Clear() {
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			try {
				Remove(Length);
			}
			finally {
				ZyMonitor.Pulse(bufferLock);
				ZyMonitor.Exit(bufferLock);
			}
		}

		/// <summary>
		/// Sets disposed and pulses all waiters. The Read loops call RequireNonDisposed after each
		/// Wait, so blocked readers end with ObjectDisposedException.
		/// </summary>
		public void Dispose() {
			ZyMonitor.Enter(bufferLock);
			disposed = true;
			ZyMonitor.PulseAll(bufferLock);
			ZyMonitor.Exit(bufferLock);
		}

		protected void RequireNonDisposed() {
			if (disposed) {
				throw new ObjectDisposedException(logId);
			}
		}

		public void Append(byte[] arr, int offset, int length) {
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			try {
				RequireLength(length);
				Array.Copy(arr, offset, buffer, dataOffset + dataLength, length);
				dataLength += length;
			}
			finally {
				ZyMonitor.Pulse(bufferLock);
				ZyMonitor.Exit(bufferLock);
			}
		}

		/// <summary>
		/// Blocks until some needle is present, and consumes no data. Each pass tests the needles
		/// in array order, so the first listed match wins even if another needle lies earlier in
		/// the data. Returns false with an empty needle when no needles are given or when an
		/// exception is caught and logged.
		/// </summary>
		public bool WaitForAnyIndexOf(out string needle, params string[] needles) {
			if (needles.Length > 0) {
				try {
					using (ZyLock.Lock(bufferLock, "-")) {
						while (true) {
							foreach (string s in needles) {
								int pos = IndexOf(s);
								if (pos > -1) {
									needle = s;
									return true;
								}
							}
							Wait(bufferLock);
						}
					}
				}
				catch (Exception ex) {
					_logger.Error(string.Format("WaitForAnyIndexOf, needles = {0}, error: {1}", needles.ToString(), ex));
				}
			}
			needle = string.Empty;
			return false;
		}

		/// <summary>
		/// Blocks until s is found and returns its byte position counted from the start of live
		/// data. The data stays in place.
		/// </summary>
		public virtual int RequireIndexOf(string s) {
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			int pos;
			try {
				for (pos = IndexOf(s); pos == -1; pos = IndexOf(s)) {
					Wait(bufferLock);
				}
			}
			finally {
				ZyMonitor.Pulse(bufferLock);
				ZyMonitor.Exit(bufferLock);
			}
			return pos;
		}

		public int IndexOf(string s) {
			byte[] arr = encoder.GetBytes(s);
			return IndexOf(arr);
		}

		//find 'arr' in current data
		public virtual int IndexOf(byte[] arr) {
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			try {
				if (arr.Length > dataLength) {
					return (-1);
				}
				
				bool found;
				for (int i = 0; i <= dataLength - arr.Length; i++ ) {
					found = true;
					for (int subI = 0; subI < arr.Length; subI++) {
						if (buffer[dataOffset+i+subI] != arr[subI]) {
							found = false;
							break;
						}
					}
					if (found) {
						return i;
					}
				}
			}
			finally {
				ZyMonitor.Pulse(bufferLock);
				ZyMonitor.Exit(bufferLock);
			}
			return (-1);
		}

		//wait until 'length' is available in current data, return this chunk of current data
		public virtual string Read(int length) {
			RequireNonDisposed();
			string ret = string.Empty;
			ZyMonitor.Enter(bufferLock);
			try {
				while (dataLength < length) {
					Wait(bufferLock);
					RequireNonDisposed();
				}
				ret = encoder.GetString(buffer, dataOffset, length);
				Remove(length);
			}
			finally {
				ZyMonitor.Pulse(bufferLock);
				ZyMonitor.Exit(bufferLock);
			}
			return ret;
		}

		//wait until 'length'bytes is available in current data, copy this chunk to 'arr'
		public virtual void Read(byte[] arr, int offset, int length) {
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			try {
				while (dataLength < length) {
					Wait(bufferLock);
					RequireNonDisposed();
				}
				Array.Copy(buffer, dataOffset, arr, offset, length);
				Remove(length);
			}
			finally {
				ZyMonitor.Pulse(bufferLock);
				ZyMonitor.Exit(bufferLock);
			}
		}
		
		protected bool Wait(object o) {
			return ZyMonitor.Wait(o, millisecWait);
		}

		protected bool Wait(object o, int milisecWaitOverride) {
			return ZyMonitor.Wait(o, milisecWaitOverride);
		}

		/// <summary>
		/// Example: offset 0 and length 10; Remove(4) gives offset 4 and length 6. Remove(6) then
		/// empties the data and resets the offset to 0, so the next Append writes at the start of
		/// the array.
		/// </summary>
		protected virtual void Remove(int length) {
			dataOffset += length;
			dataLength -= length;
			if (dataLength == 0) {
				dataOffset = 0;
			}  
		}

		/// <summary>
		/// Grows the array by exactly length when the space after the live data is too short; the
		/// consumed bytes before dataOffset are copied along. Example: size 4096, offset 4000,
		/// length 90, appending 10 gives -4, so the new array holds 4106 bytes.
		/// </summary>
		protected void RequireLength(int length) {
			if (buffer.Length - dataOffset - dataLength - length < 0) {
				byte[] oldArr = new byte[buffer.Length + length];
				buffer.CopyTo(oldArr, 0);
				buffer = oldArr;
			}
		}
	}
}
