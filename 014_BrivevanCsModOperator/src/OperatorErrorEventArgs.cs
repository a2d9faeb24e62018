/*
 * Event data carrying one Exception, set at construction and exposed read-only.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
    public class OperatorErrorEventArgs : EventArgs
    {
        private Exception exception;

        public Exception Exception { get { return exception; } }

        public OperatorErrorEventArgs(Exception exception) { this.exception = exception; }
    }
}
