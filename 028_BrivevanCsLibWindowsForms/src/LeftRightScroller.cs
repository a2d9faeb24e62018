using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    // A scrollable user control, the scrollable part is set by the SetControl
    // function <see cref="SetControl"/> to any Control class, there are arrow buttons on
    // each side of the control that will scroll the control left or right.
    // Be aware that if control is larger than the visible width of the containing
    // control it is placed in , the scroller will not work, so make sure the
    // containing control that uses the scroller is stretched across the screen 
    // if the controls used in the scroll are large!
    /// </summary>
    public partial class LeftRightScroller : UserControl
    {
        #region Local variables
        int scrolloffset = 0;
        Control control;
        MethodInvoker updatehandler;
        bool insetcontrol = false;
        #endregion

        #region Private Properties
        private int VisibleWidth
        {
            // Width left for the scrolled control once both arrow buttons are taken off; it goes
            // negative if the scroller is narrower than its two arrows.
            get {return this.Width - leftArrowButton.Width - rightArrowButton.Width;}
        }
        private int ScrollOffsetMaxValue
        {
            get
            {
                // if the scrollable control is larger, return the
                // difference, otherwise return
                if (control != null)
                {
                    // How far the control overflows the visible area, e.g. 500 wide in 300 visible
                    // gives 200. A control that fits gives zero, so no scrolling happens.
                    int val = control.Width - VisibleWidth;
                    if (val > -1)
                        return val;
                }
                // else return zero
                return 0;
            }
        }
        #endregion

        #region Constructor
        public LeftRightScroller()
        {
            // Built once so PerformUpdate can marshal itself to the UI thread when the scroll
            // workers call it.
            updatehandler = new MethodInvoker(PerformUpdate);
            InitializeComponent();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Sets the scrollable control to be the control inputted into the function
        /// </summary>
        /// <param name="control"></param>
        public void SetControl(Control control)
        {
            // Lets the ControlAdded handler accept this one Add; any other control added to the
            // scroller is removed and rejected.
            insetcontrol = true;

            // remove event handler from old control
            if (this.control != null)
            {
                // Unhook the old control so its resizes no longer drive this scroller, and take
                // it off the container.
                this.control.Resize -= new EventHandler(control_Resize);
                this.Controls.Remove(this.control);
            }
            // put new control on container
            this.Controls.Add(control);
            // moveonto new control
            this.control = control;

            // add eventhander for new control resize
            this.control.Resize += new EventHandler(control_Resize);
            // put the control in a normal top position
            this.control.Top = 0;

            // reset scrolloffset
            scrolloffset = 0;

            // perform update
            insetcontrol = false;
            // Reset the offset before updating so a new control starts with its right edge against
            // the right arrow.
            PerformUpdate();
        }
        /// <summary>
        /// Scroll the control to the left
        /// </summary>
        public void ScrollLeft()
        {
            // A positive offset moves the control right, showing more of its left side;
            // PerformUpdate clamps it to the range from 0 to ScrollOffsetMaxValue.
            scrolloffset += 10;
            PerformUpdate();
        }
        /// <summary>
        /// Scroll the control to the right
        /// </summary>
        public void ScrollRight()
        {
            scrolloffset -= 10;
            PerformUpdate();
        }

        /// <summary>
        /// Keeps scrolloffset between 0 and ScrollOffsetMaxValue, so repeated scrolling never
        /// pushes the control past either edge.
        /// </summary>
        void EnsureScrollOffset()
        {
            int maxoffset = ScrollOffsetMaxValue;
            if (scrolloffset > maxoffset)
                scrolloffset = maxoffset;
            if (scrolloffset < 0)
                scrolloffset = 0;
        }

        void PerformUpdate()
        {
            // ScrollLeft and ScrollRight run on pool threads while a button is held, so the update
            // is posted to the UI thread and this call returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(updatehandler);
                return;   
            }
            
            // Read before clamping; with the offset clamped to this value, the equality checks
            // below pick the arrow state.
            int maxoffset = ScrollOffsetMaxValue;

            // ensure correct span
            EnsureScrollOffset();

            // perform correct scrolling
            if(control != null)
                control.Left = this.Width - control.Width - rightArrowButton.Width + scrolloffset;


            // show correct arrows
            if (maxoffset == 0)
            {
                // Nothing overflows, so both arrows are hidden and the offset stays at zero.
                leftArrowButton.ArrowVisible = false;
                rightArrowButton.ArrowVisible = false;
                scrolloffset = 0;
            }
            else if (scrolloffset == 0)
            {
                // At offset zero the right edge is showing, so only the left arrow can scroll
                // further.
                leftArrowButton.ArrowVisible = true;
                rightArrowButton.ArrowVisible = false;
            }
            else if (scrolloffset == maxoffset)
            {
                // At the maximum offset the left edge is showing, so only the right arrow stays
                // active.
                leftArrowButton.ArrowVisible = false;
                rightArrowButton.ArrowVisible = true;
            }
            else
            {
                leftArrowButton.ArrowVisible = true;
                rightArrowButton.ArrowVisible = true;
            }
        }
        #endregion

        #region Eventhandlers
        void control_Resize(object sender, EventArgs e)
        {
            PerformUpdate();
        }
        private void LeftRightScroller_Resize(object sender, EventArgs e)
        {
            PerformUpdate();
        }
        private void LeftRightScroller_ControlAdded(object sender, ControlEventArgs e)
        {
            // Any Add made outside SetControl is undone and then raises, so the scroller only ever
            // holds the arrows and one scrolled control.
            if (!insetcontrol)
            {
                Controls.Remove(e.Control);
                throw new InvalidOperationException("Use SetControl<TControl> to set scrollable control");
            }
        }
        private void leftArrowButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Scrolling repeats on a pool thread until the button is released, so the UI thread
            // never blocks.
            ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(BeginScrollLeft));
        }
        private void rightArrowButton_MouseDown(object sender, MouseEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(BeginScrollRight));
        }
        private void BeginScrollLeft(object state)
        {
            // Steps 10 pixels every 50 ms, about 200 pixels a second, for as long as the left
            // mouse button stays down.
            while (MouseButtons == MouseButtons.Left)
            {
                ScrollLeft();
                Thread.Sleep(50);
            }
        }
        private void BeginScrollRight(object state)
        {
            while (MouseButtons == MouseButtons.Left)
            {
                ScrollRight();
                Thread.Sleep(50);
            }
        }
        #endregion
    }
}
