/*
 * Event data carrying a layout name fixed at construction and a settable NewID that starts as the
 * literal "new_id".
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class LayoutCreateEventArgs : EventArgs
    {
        private string new_id;
        public string NewID
        {
            get { return new_id; }
            set { new_id = value; }
        }

        private string name;
        public string Name
        {
            get { return name; }
        }

        public LayoutCreateEventArgs(string name)
        {
            this.name = name;
            this.new_id = "new_id";
        }
    }
}
