/*
 * Base class for pages shown under a FullTabControl tab. Subclasses override ForceMinHeight and
 * MinHeight and call OnMinSizeChanged. FullTabControl subscribes to that event and raises
 * TabChanged in response.
 */
using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms.FullTabControl
{
    public class TabControl : System.Windows.Forms.UserControl
    {
        #region Events

        public event EventHandler MinSizeChanged;

        #endregion

        #region Properties

        public virtual bool ForceMinHeight
        {
            get { return false; }
        }

        public virtual int MinHeight
        {
            // Default minimum page height of 150 pixels. Subclasses can override it.
            get { return 150; }
        }
        #endregion

        protected void OnMinSizeChanged()
        {
            if (this.MinSizeChanged != null)
            {
                this.MinSizeChanged(this, EventArgs.Empty);
            }
        }
    }
}
