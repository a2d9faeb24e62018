/*
 * Event data that pairs an MdiForm with a mouse position, exposed through read-only properties.
 */
using System;
using System.Windows.Forms;
namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class MdiFormEventArgs : EventArgs
    {
        MdiForm mdiForm;
        public MdiForm MdiChild
        {
            get { return this.mdiForm; }
        }
        System.Drawing.Point mousePosition;
        public System.Drawing.Point MousePosition
        {
            get { return this.mousePosition; }
        }
        /// <summary>
        /// Both values are fixed at construction, and the class offers no way to change them later.
        /// </summary>
        public MdiFormEventArgs(MdiForm mdiForm, System.Drawing.Point mousePosition) : base()
        {
            this.mdiForm = mdiForm;
            this.mousePosition = mousePosition;
        }
    }
}
