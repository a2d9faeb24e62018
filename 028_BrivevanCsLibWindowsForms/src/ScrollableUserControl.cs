using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A scrolling user control that reports every change of its scroll position, whether it
    /// comes from the scroll bars, the mouse wheel or code.
    /// </summary>
    public class ScrollableUserControl : UserControl
    {
        private Point lastPosition;

        public event EventHandler AutoScrollPositionChanged;

        public ScrollableUserControl()
        {
            AutoScroll = true;
        }

        public new Point AutoScrollPosition
        {
            get { return base.AutoScrollPosition; }
            set
            {
                base.AutoScrollPosition = value;
                CheckAutoScrollPosition();
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            CheckAutoScrollPosition();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            CheckAutoScrollPosition();
        }

        private void CheckAutoScrollPosition()
        {
            if (base.AutoScrollPosition != lastPosition)
            {
                lastPosition = base.AutoScrollPosition;
                AutoScrollPositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
