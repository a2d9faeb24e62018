/*
 * Declares a single-argument predicate delegate and the event arguments for local data manager
 * errors, which carry a message and the exception.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data {
    /// <summary>
    /// LocalDataSingleManager.Get uses this to filter stored values.
    /// </summary>
    public delegate bool Comparer<T>( T t );
    public class LocalDataManagerErrorEventArgs :EventArgs{
        private string message;
        private Exception exception;
        public String Message { get { return message; } }
        public Exception Exception { get { return exception; } }

        public LocalDataManagerErrorEventArgs( String message, Exception exception ) {
            this.message = message;
            this.exception = exception;
        }
    }
}
