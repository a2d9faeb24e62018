/*
 * Event data wrapping a Layoutset, which handlers may replace through the settable Set property.
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class LayoutEventArgs : EventArgs
    {
        private Layoutset set;
        public Layoutset Set
        {
            get { return set; }
            set { set = value; }
        }

        public LayoutEventArgs(Layoutset set)
        {
            this.set = set;
        }
    }
}
