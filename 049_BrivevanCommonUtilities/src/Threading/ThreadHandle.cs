/*
 * Holds a wait handle and the exception a thread raised; Success is true exactly when no exception
 * is set.
 */
using System;
using System.Threading;

namespace Brivevan.Common.Utilities.Threading
{
    public class ThreadHandle
    {
        public WaitHandle WaitHandle { get; set; }

        public Exception OccuredException { get; set; }
        public bool Success
        {
            get
            {
                return (OccuredException == null);
            }
        }
    }
}
