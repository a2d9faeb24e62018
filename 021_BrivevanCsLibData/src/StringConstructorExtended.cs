/*
 * Gives a StringConstructor byte buffer its starting size, encoding and wait setting, with 4096
 * bytes and BOM-less UTF-8 as defaults. Adds a blocking search that holds the buffer lock through
 * ZyMonitor and keeps waiting on that lock until a substring shows up.
 */
using NLog;
using System;
using System.Text;

namespace Brivevan.Cs.Lib.Data
{
    public class StringConstructorExtended : StringConstructor
    {
        public StringConstructorExtended()
            : this(4096, new UTF8Encoding(false))
        {
        }
        public StringConstructorExtended(Encoding encoding)
            : this(4096, encoding)
        {
        }
        public StringConstructorExtended(int initialSize)
            :this(initialSize,new UTF8Encoding(false))
        {
            
        }
        /// <summary>
        /// Every shorter constructor chains here and sets millisecWait to -1; the buffer starts
        /// empty with offset and length at zero.
        /// </summary>
        public StringConstructorExtended(int initialSize, Encoding encoding)
        {
            buffer = new byte[initialSize];
            encoder = encoding;
            bufferLock = new object();
            dataOffset = 0;
            dataLength = 0;
            millisecWait = -1;
        }

        /// <summary>
        /// Sets the same starting state as the constructor above, but stores a caller-supplied wait
        /// value instead of -1.
        /// </summary>
        public StringConstructorExtended(int initialSize, Encoding encoding,int millisecWait)
        {
            buffer = new byte[initialSize];
            encoder = encoding;
            bufferLock = new object();
            dataOffset = 0;
            dataLength = 0;
            this.millisecWait = millisecWait;
        }

        /// <summary>
        /// Waits until the specified string is found.
        /// </summary>
        /// <param name="s">The string to search for.</param>
        /// <returns>The 0-based index of the first occurence of the specified substring.</returns>
        public override int RequireIndexOf(string s)
        {
            RequireNonDisposed();

            int result = -1;
            ZyMonitor.Enter(bufferLock);
            try
            {
                result = this.IndexOf(s);

                // Searches again after each wake, because a wake may bring data that still lacks
                // the substring.
                while (result == -1)
                {
                    // Not here... maybe it will come into this buffer later
                    if(!Wait(bufferLock))
                    {
                        // When Wait reports failure, the search stops and throws a
                        // TimeoutException instead of returning -1.
                        throw new TimeoutException();
                    }
                    result = this.IndexOf(s);
                }
            }
            finally
            {
                // Runs on success and on the timeout path, so the lock is released either way.
                ZyMonitor.Exit(bufferLock);
            }

            return result;
        }
    }
}
