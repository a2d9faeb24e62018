/*
 * Carries the text picked in StandardMessageControl to InsertMessage subscribers. It is set once
 * in the constructor and read through Messsage.
 */
using System;

namespace Brivevan.Cs.Lib.WpfControls
{
    public class StandardMessageEventArgs : EventArgs
    {
        private string message;

        public string Messsage
        {
            get { return message; }
        }

        public StandardMessageEventArgs(string message)
        {
            this.message = message;
        }
    }
}
