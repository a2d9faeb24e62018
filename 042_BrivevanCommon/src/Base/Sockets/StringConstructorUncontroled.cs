/*
 * Lets callers read from the buffer without blocking, for incremental parsing. Reads move a
 * private cursor, readDataOffset, without removing data, and readLength counts the bytes read
 * since the last commit. RemoveReadContent commits a read by removing that many bytes. Any read or
 * search that finds too little data rewinds the cursor to dataOffset and throws
 * DataNotReadyException, so the caller can retry the whole message once more bytes arrive. When
 * everything is committed, a grown buffer shrinks back to initialSize.
 */
using System;
using System.Text;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Base.Sockets {
	public class StringConstructorUncontroled : StringConstructor {
		private int readLength;
		private int readDataOffset;
		public StringConstructorUncontroled() {}
		public StringConstructorUncontroled(Encoding encoding) : base(4096, encoding) {}
		public StringConstructorUncontroled(int initialSize) : base(initialSize, new UTF8Encoding(false)) {}
		public StringConstructorUncontroled(int initialSize, Encoding encoding) : base(initialSize, encoding) {}
		public StringConstructorUncontroled(int initialSize, Encoding encoding, int millisecWait) : base(initialSize, encoding, millisecWait) {}

		/// <summary>
		/// Commits a parse by dropping the readLength bytes consumed since the last commit.
		/// </summary>
		public void RemoveReadContent() {
			try {
				ZyMonitor.Enter(bufferLock);
				Remove(readLength);
			}
			finally {
				ZyMonitor.Exit(bufferLock);
			}
		}
		
		/// <summary>
		/// Example: 10 bytes at offset 0, then reads of 3 and 2 bytes, leave readDataOffset 5 and
		/// readLength 5. RemoveReadContent then gives dataLength 5 and dataOffset 5. Once
		/// dataLength reaches 0, the cursor and the offset return to 0.
		/// </summary>
		protected override void Remove(int length) {
			readLength = 0;
			dataLength -= length;
			if (dataLength == 0) {
				readDataOffset = 0;
				if (buffer.Length > initialSize) {
					buffer = new byte[initialSize];
				}
			}
			dataOffset = readDataOffset;
		}
		
		//find 'arr' in current unread data
		public override int IndexOf(byte[] arr) {
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			try {
				int unreadDataLength = dataLength - readLength;
				if (arr.Length > unreadDataLength) {
					return (-1);
				}
				
				bool found;
				for (int i = 0; i <= unreadDataLength - arr.Length; i++ ) {
					found = true;
					for (int subI = 0; subI < arr.Length; subI++) {
						if (buffer[readDataOffset+i+subI] != arr[subI]) {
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
				ZyMonitor.Exit(bufferLock);
			}
			return (-1);
		}
		
		//read 'length'bytes from current data, this data chunk will not be removed until RemoveReadContent is called
		public override string Read(int length) {
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			string ret = string.Empty;
			try {
				if (dataLength < length + readLength) {
					readDataOffset -= readLength;
					readLength = 0;
					throw new DataNotReadyException();
				}
				ret = encoder.GetString(buffer, readDataOffset, length);
				readLength += length;
				readDataOffset += length;
			}
			finally {
				ZyMonitor.Exit(bufferLock);
			}
			return ret;
		}
		
		//read 'length'bytes from current data into 'arr', this data chunk will not be removed until RemoveReadContent is called
		public override void Read(byte[] arr, int offset, int length) {
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			try {
				if (dataLength < length + readLength) {
					readDataOffset -= readLength;
					readLength = 0;
					throw new DataNotReadyException();
				}
				Array.Copy(buffer, readDataOffset, arr, offset, length);
				readLength += length;
				readDataOffset += length;
			}
			finally {
				ZyMonitor.Exit(bufferLock);
			}
		}
		
		/// <summary>
		/// Counts bytes that were read but not committed as available too.
		/// </summary>
		public bool MoreDataAvailable() {
			return dataLength > 0;
		}
		
		/// <summary>
		/// Never waits: when s is missing, this rewinds the cursor and throws
		/// DataNotReadyException.
		/// </summary>
		public override int RequireIndexOf(string s) {
			RequireNonDisposed();
			int pos = -1;
			ZyMonitor.Enter(bufferLock);
			try {
				pos = IndexOf(s);
				if (pos == -1) {
					readDataOffset -= readLength;
					readLength = 0;
					throw new DataNotReadyException();
				}
			}
			finally {
				ZyMonitor.Exit(bufferLock);
			}
			return pos;
		}
		
		public class DataNotReadyException : Exception {
			public DataNotReadyException() : base("Data requested not ready") {}
		}
	}
}
