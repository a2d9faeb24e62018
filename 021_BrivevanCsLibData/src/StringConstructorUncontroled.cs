/*
 * Reads bytes from the inherited buffer tentatively. Read, IndexOf and RequireIndexOf advance a
 * cursor over unread bytes without discarding them, and nothing is dropped until RemoveReadContent
 * commits the bytes read so far. When a read or search needs bytes that have not arrived, the
 * cursor rewinds to the last commit and DataNotReadyException is thrown. A caller can then restart
 * parsing the whole unit once more data is appended. Buffer access in these methods takes
 * bufferLock through ZyMonitor.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Lib.Data
{
	public class StringConstructorUncontroled : StringConstructor
	{ 
		public class DataNotReadyException : Exception
		{
			public DataNotReadyException()
				: base("Data requested not ready")
			{
			}
		}

        /// <summary>
        /// This count is reset to 0 by each commit or rewind.
        /// </summary>
        int readLength = 0; //Total number of bytes read so far 
        /// <summary>
        /// Buffer position of the next unread byte; dataOffset catches up with it only on commit.
        /// </summary>
        int readDataOffset = 0;

        //constructor                
        public StringConstructorUncontroled()
            :base()
        {
        }

        public StringConstructorUncontroled(Encoding encoding)
            : base(4096, encoding)
        {
        }

        //constructor
        public StringConstructorUncontroled(int initialSize)
            : base(initialSize, new UTF8Encoding(false)) 
        { 
        }

        //constructor
        public StringConstructorUncontroled(int initialSize, Encoding encoding)
            : base(initialSize, encoding)
        { 
        }

        //constructor
        public StringConstructorUncontroled(int initialSize, Encoding encoding, int millisecWait)
			: base(initialSize, encoding, millisecWait)
        { 
        }

        /// <summary>
        /// removes from internal buffer., 
        /// you should be careful if this object is used in multi-thread environment.
        /// this method is not clearing remained buffer.         
        /// </summary>
        public void RemoveReadContent()
        {
            try
            {
				ZyMonitor.Enter(bufferLock);
				// Commits everything read since the last commit or rewind.
				Remove(readLength);
			}
			finally
			{
				ZyMonitor.Exit(bufferLock);
			}
        }

        /// <summary>
        /// Example: with dataLength 10 and 7 bytes read, committing leaves 3 bytes, and dataOffset
        /// moves to the cursor at 7 if it started at 0.
        /// </summary>
        protected override void Remove(int length)
        {                     
                readLength = 0;
                dataLength -= length;

                // Once everything is consumed, the cursor returns to the buffer start and a grown
                // buffer is replaced by one of initialSize.
                if (dataLength == 0)
                {
                    readDataOffset = 0;

                    if (buffer.Length > initialSize)
					{
                        buffer = new byte[initialSize]; //Setting minimum size
					}
                }

                dataOffset = readDataOffset;            
        }

        public override int IndexOf(byte[] arr)
        {
            RequireNonDisposed();

			ZyMonitor.Enter(bufferLock);

            try
            {
                // Only bytes after the cursor are searched, and the result is relative to the
                // cursor: unread "abcd" with pattern "cd" gives 2.
                int bufferLen = dataLength - readLength;

                if (arr.Length > bufferLen)
				{
                    return -1;
				}

                bool matches;
                // The last start tried is bufferLen - arr.Length, so a match never runs past the
                // data.
                for (int i = 0; i <= bufferLen - arr.Length; i++)
                {
                    matches = true;
                    for (int j = 0; j < arr.Length; j++)
                    {
                        if (buffer[readDataOffset + i + j] != arr[j])
                        {
                            matches = false;
                            break;
                        }
                    }

                    if (matches)
					{
						return i;
					}
                }
            }
			finally
			{
				ZyMonitor.Exit(bufferLock);
			}
            return -1;
        }
        
        public override string Read(int length)
        {
			RequireNonDisposed();

			ZyMonitor.Enter(bufferLock);

            string returnResult = string.Empty;
            
            try
            {
                // Example: dataLength 10 with 7 bytes already read; asking for 5 needs 12, so the
                // cursor moves back 7 to the last commit and the caller must retry from there.
                if (dataLength < length + readLength)
                {
                    readDataOffset -= readLength;
                    readLength = 0;
                    throw new DataNotReadyException();
                }

                // length counts bytes, not characters; they are decoded with the encoding passed
                // to the base constructor.
                returnResult = encoder.GetString(buffer, readDataOffset, length);
                readLength += length;
                readDataOffset += length;
            }
			finally
			{
				ZyMonitor.Exit(bufferLock);
			}
            
            return returnResult;
        }

        public override void Read(byte[] arr, int offset, int length)
        {
			RequireNonDisposed();

			ZyMonitor.Enter(bufferLock);

            try
            {

                if (dataLength < length + readLength)
                {
                    readDataOffset -= readLength;
                    readLength = 0;
                    throw new DataNotReadyException();
                }

                // Copies raw bytes into arr at offset and advances the cursor just as the string
                // overload does.
                Array.Copy(buffer, readDataOffset, arr, offset, length);
                readLength += length;
                readDataOffset += length;
            }
			finally
			{
				ZyMonitor.Exit(bufferLock);
			}            
        }

        public bool MoreDataAvailable()
        {
            // This count includes bytes already read but not yet removed by RemoveReadContent.
            return dataLength > 0;
        }

        public override int RequireIndexOf(string s)
        {
            RequireNonDisposed();

			int result = -1;

			ZyMonitor.Enter(bufferLock);

			try
			{
				result = IndexOf(s);

				// A missing match rewinds like a short Read, so the partial unit is parsed again
				// later.
				if (result == -1)
				{
					readDataOffset -= readLength;
					readLength = 0;
					throw new DataNotReadyException();
				}
			}
			finally
			{
				ZyMonitor.Exit(bufferLock);
			}

			return result;
		}
    }
}
