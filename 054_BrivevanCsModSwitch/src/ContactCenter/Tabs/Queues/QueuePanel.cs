/*
 * Stacks queue controls vertically in a scrolling panel, one row of equal height per queue, and
 * keeps their width matched to the panel. Assigning QueueControls disposes the old controls,
 * stores the new ones sorted, and runs a full rebuild on the UI thread. The rebuild decides
 * whether a scrollbar is needed and restores the previous scroll position. Resizing only
 * recomputes the row width. Both paths raise QueueWidthChanged afterwards, so listeners can
 * re-read QueueWidth, HasScrollbar and QueuesWidthSmall.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues {
	public class QueuePanel : Panel {
		#region Events

		public event EventHandler QueueWidthChanged;

		#endregion

		#region Properties

		/// <summary>
		/// Write-only. The scroll position is saved before the swap so the rebuild can restore it.
		/// Sort uses the default comparer, so BaseQueueControl's IComparable order decides the row
		/// order.
		/// </summary>
		public IEnumerable<BaseQueueControl> QueueControls
		{
			set
			{
				lastscrollpos = this.VerticalScroll.Value;
				
				using(ZyLock.Lock(queues, "-"))
				{
					for(int i = 0; i < queues.Count; i++)
						queues[i].Dispose();

					queues.Clear();
					queues.AddRange(value);
					queues.Sort();	
				}

				BeginUpdateControls();
			}
		}

		public int QueueWidth
		{
			get { return this.queuewidth; }
		}

		public bool HasScrollbar
		{
			get { return this.hasscrollbar; }
		}

		public bool QueuesWidthSmall
		{
			get { return this.queuewidthsmall; }
		}

        #endregion

        #region Fields

        private List<BaseQueueControl> queues = new List<BaseQueueControl>();
        private int lastscrollpos = 0;

        private int queuewidth = 0;
        private bool hasscrollbar = false;
        private bool queuewidthsmall = false;
		#endregion

		#region Constructor

		public QueuePanel()
		{
			this.AutoScroll = true;
			this.BackColor = Color.Transparent;
			this.SizeChanged += new System.EventHandler(this.QueuePanel_SizeChanged);
		}

		#endregion	

        #region Methods

		/// <summary>
		/// Returns false for an unknown id or for a queue that cannot be selected. Otherwise it
		/// scrolls the queue into view and clicks it synchronously on the UI thread through Invoke.
		/// </summary>
		public bool TrySelectQueue(string queueId)
        {
			BaseQueueControl queue = queues.FirstOrDefault(x => x.QueueId == queueId);
			if (queue == null || !queue.CanSelect)
				return false;

			this.Invoke(new MethodInvoker( () => 
			{
				this.ScrollControlIntoView(queue);
				queue.PerformClick();
			}));

            return true;
        }

		/// <summary>
		/// Reposts itself with BeginInvoke when called off the UI thread, so the layout always runs
		/// on that thread. SizeChanged is detached meanwhile, so the layout's own size changes do
		/// not trigger a width update.
		/// </summary>
		private void BeginUpdateControls()
		{
			if (InvokeRequired) {
				BeginInvoke(new MethodInvoker(this.BeginUpdateControls));
				return;
			}

			this.SizeChanged -= new System.EventHandler(this.QueuePanel_SizeChanged);

			using (ZyLock.Lock(queues, "-")) {

				// Prepare Layout
				this.AutoScrollPosition = new Point(0, 0);
				// The scroll offset has just been reset to 0, so the y values set below are
				// absolute. Location in an auto-scrolling panel is relative to that offset.
				this.SuspendLayout();

				// Clear controls
				Control.ControlCollection oldcontrols = this.Controls;
				this.Controls.Clear();
				foreach(Control con in oldcontrols) {
					try { con.Dispose(); } catch {}
				}
				
				// Determine size etc.
				int y = 0;
				int height = 0;
				if (queues.Count > 0) {
					// Every row takes the first control's height plus a 1 px gap.
					height = queues[0].Height+1;
				}

				// Example: 5 queues of 40 px need 5 × 41 = 205 px. In a 180 px panel that means a
				// scrollbar, so each row loses VerticalScrollBarWidth.
				if (queues.Count * height > this.Height) {
					this.hasscrollbar = true;
					this.queuewidth = this.Width - SystemInformation.VerticalScrollBarWidth;
					this.queuewidthsmall = true;
				} else {
					this.hasscrollbar = false;
					this.queuewidth = this.Width;
					this.queuewidthsmall = false;
				}

				// Layout
				if (this.hasscrollbar) {
					for(int i = 0; i < queues.Count; i++)
					{
						queues[i].BackColor = BaseQueueControl.BackColorInactive;
						queues[i].Location = new Point(0, y);
						queues[i].Width = queuewidth;
						
						y += height;
					}
				} else {
					for(int i = 0; i < queues.Count; i++)
					{
						queues[i].BackColor = BaseQueueControl.BackColorInactive;
						queues[i].Location = new Point(0, y);
						queues[i].Width = this.Width;
						
						y += height;
					}
				}

				this.Controls.AddRange(queues.ToArray());

				// Restores the saved scroll position, clamped to the new scroll range.
				if (this.VerticalScroll.Maximum < lastscrollpos)
					this.VerticalScroll.Value = this.VerticalScroll.Maximum;
				else if (this.VerticalScroll.Minimum > lastscrollpos)
					this.VerticalScroll.Value = this.VerticalScroll.Minimum;
				else
					this.VerticalScroll.Value = lastscrollpos;

				this.ResumeLayout(true);

				if (this.QueueWidthChanged != null)
					this.QueueWidthChanged(this, EventArgs.Empty);
			}

			this.SizeChanged += new System.EventHandler(this.QueuePanel_SizeChanged);
		}

		/// <summary>
		/// Recomputes the row width from the current Width, reusing the scrollbar decision of the
		/// last full rebuild. Children are resized only if the width changed, but QueueWidthChanged
		/// is raised either way.
		/// </summary>
		private void BeginUpdateQueueWidths()
		{
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(this.BeginUpdateQueueWidths));
				return;
			} 

			using (ZyLock.Lock(queues, "-")) 
			{
				this.SuspendLayout();

				this.queuewidthsmall = false;
				int oldqueuewidth = this.queuewidth;

				this.queuewidth = this.Width;
				if (this.HasScrollbar) {
					this.queuewidth -= SystemInformation.VerticalScrollBarWidth;
					this.queuewidthsmall = true;
				}

				if (oldqueuewidth != this.queuewidth) 
				{
					for(int i = 0; i < queues.Count; i++)
						queues[i].Width = this.queuewidth;
				}

				this.ResumeLayout();

				if (this.QueueWidthChanged != null)
					this.QueueWidthChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region EventHandlers

		/// <summary>
		/// Detached while handling, so size changes made during the update do not re-enter this
		/// handler.
		/// </summary>
		private void QueuePanel_SizeChanged(object sender, System.EventArgs s)
		{
			this.SizeChanged -= new System.EventHandler(this.QueuePanel_SizeChanged);
			this.BeginUpdateQueueWidths();
			this.SizeChanged += new System.EventHandler(this.QueuePanel_SizeChanged);
		}

		#endregion
	}
}
