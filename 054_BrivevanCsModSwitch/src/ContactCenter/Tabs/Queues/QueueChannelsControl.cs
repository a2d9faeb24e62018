/*
 * Draws the calls waiting in a queue as a row of bars, oldest first, blue while a call is under
 * its queue's warning time and red once past it. Init hooks the queue's channel-change event to
 * trigger repaints, and Clear unhooks it. Each paint filters and sorts the channels, stores how
 * many remain in QueueChannelsVisibleCount and notifies the queue control. It then arms a one-shot
 * timer for the moment the next blue bar should turn red, so the color changes without any new
 * event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using zap = Brivevan.Cs.Lib.Data.Sql.sqlZapSwitch;
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
	/// <summary>
	/// Summary description for QueueChannelsControl.
	/// </summary>
	public class QueueChannelsControl : UserControl
	{
		/// <summary>
		/// Set only during OnPaint, so it reflects the last painted state. It is zero until the
		/// first paint.
		/// </summary>
		public int QueueChannelsVisibleCount
		{
			get { return this.queuechannelsvisiblecount; }
		}

		private BaseQueueControl basequeuecontrol = BaseQueueControl.Empty;
		/// <summary>
		/// One-shot (AutoReset false). Restarted by each paint that has a call still under its
		/// limit.
		/// </summary>
		private System.Timers.Timer updatetimer = new System.Timers.Timer();
		private int queuechannelsvisiblecount = 0;

		private Pen penborder = Pens.Gray;
		private Brush brushbackground = Brushes.White;
		private Color colorOk = Color.Blue;
		private Color colorWarning = Color.Red;

		/// <summary>
		/// Number of bar slots across the width; rwidth is computed from it.
		/// </summary>
		private int maxpaint = 16;

		private System.ComponentModel.IContainer components = null;

		public QueueChannelsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			this.updatetimer.AutoReset = false;
			this.updatetimer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(new ElapsedEventHandler(updatetimer_Elapsed)));
		}

		public void Init(BaseQueueControl switchqueue)
		{
			this.basequeuecontrol = switchqueue;
			this.basequeuecontrol.QueueChannelsChanged += new EventHandler(switchqueue_QueueChannelsChanged);
		}

		public void Clear()
		{
			this.basequeuecontrol.QueueChannelsChanged -= new EventHandler(switchqueue_QueueChannelsChanged);
		}

		#region Event overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			// paint background
			e.Graphics.FillRectangle(this.brushbackground, e.ClipRectangle);

			// Sort and Filter
			List<SwitchChannel> swichannels = new List<SwitchChannel>(basequeuecontrol.QueueChannels);

			//only own channels with owner active
			swichannels.RemoveAll(new Predicate<SwitchChannel>(this.RemoveChannel));

			// Oldest queue entry first, so the leftmost bars are the longest-waiting calls.
			swichannels.Sort(new Comparison<SwitchChannel>(this.SwitchChannelComparison));
			this.queuechannelsvisiblecount = swichannels.Count;
			// Recounted on every paint, so the queue control is notified even when the count has
			// not changed.
			this.basequeuecontrol.OnVisibleChannelsCountChanged();

			// paint bars
			int basepx = 1;
			int offset = 1;
			// Example: at the designer width 150, (150 - 2) / 16 - 1 = 8 px per bar, with bars
			// starting every 9 px from x = 1.
			int rwidth = (this.Width - 2) / maxpaint - offset;

			double nextwarningms = 0;

			// The width check at the end of the loop stops drawing first. At width 150 the loop
			// ends after the 16th bar, when basepx reaches 145.
			for (int i = 0; i < swichannels.Count && i <= maxpaint; i++) 
			{
				DateTime startqueuecall;
				// With no queue start time available, the call counts as started at
				// DateTime.MinValue, so under a warning limit it is drawn red at once.
				if (!swichannels[i].CallDurationQueue(out startqueuecall))
					startqueuecall = DateTime.MinValue;

				int warningintervalms = swichannels[i].SwitchQueueLink.SwitchQueue.WarnSec * 1000;
				Color color;

				if (warningintervalms > 0) 
				{
					// Time left before the warning. Example: WarnSec 30 and 12 s waited gives
					// 30000 - 12000 = 18000 ms, so the bar is blue and the timer can be set for 18
					// s.
					double foretime = warningintervalms - (DateTime.Now - startqueuecall).TotalMilliseconds;
					if (foretime <= 0) 
					{
						color = this.colorWarning;
					} 
					else 
					{
						color = this.colorOk;
						// Holds the smallest time left of any drawn call still under its limit,
						// since queues may have different limits.
						if (nextwarningms <= 0 || foretime < nextwarningms)
							nextwarningms = foretime;
					}
				} 
				else 
				{
					// A WarnSec of zero or less means no warning, so the bar stays blue.
					color = this.colorOk;
				}

				int lighten = 150;

				Brush brush = new LinearGradientBrush(
					new Point(0, 0),
					new Point(0, this.Height),
					Color.FromArgb(
						Math.Min(255, color.R + lighten),
						Math.Min(255, color.G + lighten),
						Math.Min(255, color.B + lighten)), color);
				
				e.Graphics.FillRectangle(brush, basepx, 1, rwidth, this.Height - 2);
				brush.Dispose();
				e.Graphics.DrawLine(Pens.Black, new Point(basepx + rwidth, 0), new Point(basepx + rwidth, this.Height));

				basepx += rwidth + offset;

				if (basepx + rwidth >= this.Width)
					break;
			}

			// Arms the timer only when some drawn call will still cross its limit. If every bar is
			// already red or has no limit, no timer runs.
			if (nextwarningms > 0)
			{
				this.updatetimer.Interval = nextwarningms;
				this.updatetimer.Start();
			}

			// paint borders
			e.Graphics.DrawLine(this.penborder, 0, 0, this.Width - 1, 0);
			e.Graphics.DrawLine(this.penborder, 0, this.Height - 1, this.Width - 1, this.Height - 1);
			e.Graphics.DrawLine(this.penborder, 0, 0, 0, this.Height - 1);
			e.Graphics.DrawLine(this.penborder, this.Width - 1, 0, this.Width - 1, this.Height - 1);
		}

		/// <summary>
		/// Predicate for RemoveAll; true drops the channel. Channels whose owner is not active are
		/// kept. With an active owner, processing channels are dropped, and the rest are kept only
		/// when Owner.IsOwnUser is true.
		/// </summary>
		private bool RemoveChannel(SwitchChannel switchchannel)
		{
			if (switchchannel.OwnerStatus != SwitchChannelOwnerStatus.OwnerActive) { return false; }
			if (switchchannel.ZapChannel.IsProcessing) { return true; }

			return !switchchannel.Owner.IsOwnUser;
		}

		/// <summary>
		/// Compares queue start times. The out value is used whether or not CallDurationQueue
		/// succeeds.
		/// </summary>
		private int SwitchChannelComparison(SwitchChannel c1, SwitchChannel c2) 
		{
			DateTime start1;
			c1.CallDurationQueue(out start1);

			DateTime start2;
			c2.CallDurationQueue(out start2);

			return start1.CompareTo(start2);
		}
		#endregion

		#region EventHandlers

		private void switchqueue_QueueChannelsChanged(object sender, System.EventArgs e)
		{
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		/// <summary>
		/// Fires once when the nearest warning time is reached. The repaint recolors that bar and
		/// re-arms the timer if another call is still under its limit.
		/// </summary>
		private void updatetimer_Elapsed(object sender, ElapsedEventArgs e) 
		{
			this.updatetimer.Stop();
			
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		#endregion
		
		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components and the base control, swallowing any exception.
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			} 
			catch {}
		}

		#endregion // Dispose

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

			this.Name = "QueueChannelsControl";
			this.Size = new System.Drawing.Size(150, 21);

			this.ResumeLayout(false);

		}
		#endregion
	}
}
