/*
 * Draws a horizontal strip of colored bars for the channels one agent holds. A bar is blue while
 * its channel is still inside its queue's warning time, and red once that time has passed. Init
 * binds the control to an agent and a queue manager and subscribes to their change events; each of
 * these events only invalidates the control. OnPaint rebuilds the channel list from the queue
 * manager on every paint, then arms a one-shot timer for the earliest pending warning. The timer
 * handler invalidates again, so bars turn red without any outside event, and Clear or Dispose
 * undoes the timer and the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Agents
{
	public class AgentChannelsControl : UserControl
	{
		private System.Timers.Timer updatetimer;
		private static Pen penborder = Pens.Gray;
		private static Brush brushbackground = Brushes.White;
		private static Color colorOk = Color.Blue;
		private static Color colorWarning = Color.Red;
		private Label labelChannelCount;
		private const string logId = "AgentChannelsControl";
		/// <summary>
		/// Number of slots the width is divided into; at the designer width of 150 each slot is
		/// (150 - 2) / 5 = 29 pixels.
		/// </summary>
		private int maxpaint = 5;
		/// <summary>
		/// Both fields start as empty placeholders, so Clear and OnPaint can run before Init
		/// without null checks on them.
		/// </summary>
		private SwitchUser switchuser = SwitchUser.Empty;
		private IQueueManager queuemanager = StateMachine.EmptyQueueManager;
		/// <summary>
		/// Last count written to the label, so the label text is reassigned only when the count
		/// changes.
		/// </summary>
		private int lastcount = 0;
		private System.ComponentModel.IContainer components = null;

		public AgentChannelsControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SetStyle(ControlStyles.ResizeRedraw, true); 
			SetStyle(ControlStyles.UserPaint, true); 
			SetStyle(ControlStyles.AllPaintingInWmPaint, true); 
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true); 
		}

		/// <summary>
		/// Runs Clear first, so repeated calls detach from the previous queue manager and drop the
		/// previous timer before subscribing again. Returns itself so it can be chained after
		/// construction.
		/// </summary>
		public AgentChannelsControl Init(SwitchUser switchuser, IQueueManager queuemanager, Label labelChannelCount)
		{
			Clear();
			updatetimer = new System.Timers.Timer();
			// One-shot timer: OnPaint sets a fresh interval and restarts it each time, and the
			// elapsed handler only invalidates.
			updatetimer.AutoReset = false;
			updatetimer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(updatetimer_Elapsed));
			this.switchuser = switchuser;
			this.queuemanager = queuemanager;
			this.queuemanager.SwitchChannelQueueLinksChanged += new EventHandler(queuemanager_SwitchChannelQueueLinksChanged);
			this.queuemanager.SwitchQueueChannelsChanged += new SwitchQueueEventHandler(queuemanager_SwitchQueueChannelsChanged);
			this.labelChannelCount = labelChannelCount;
			return this;
		}

		public void Clear()
		{
			try
			{
				if (null != updatetimer)
				{
					updatetimer.Stop();
					updatetimer.Dispose();
				}
			}
			catch (Exception ex) 
			{ 
				Log.LogExceptionLowLevel(logId, "Clear: Failed", ex);
			}
			// Removing a handler that was never added does nothing, so this is harmless on the
			// initial empty queue manager.
			queuemanager.SwitchQueueChannelsChanged -= new SwitchQueueEventHandler(queuemanager_SwitchQueueChannelsChanged);
			queuemanager.SwitchChannelQueueLinksChanged -= new EventHandler(queuemanager_SwitchChannelQueueLinksChanged);
		}

		private void queuemanager_SwitchChannelQueueLinksChanged(object sender, EventArgs e)
		{
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		private void queuemanager_SwitchQueueChannelsChanged(object sender, SwitchQueueEventArgs e)
		{
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.FillRectangle(brushbackground, e.ClipRectangle);

			// Keeps only links whose channel belongs to this exact user instance (by reference)
			// and is not processing. Links whose queue is a hold or park queue are also skipped.
			SwitchChannelQueueLink[] links = queuemanager.QueueLinks;
			List<SwitchChannelWrap> switchchannels = new List<SwitchChannelWrap>();
			foreach (SwitchChannelQueueLink link in links)
			{
				if (ReferenceEquals(link.SwitchChannel.Owner, switchuser) && !link.SwitchChannel.ZapChannel.IsProcessing)
				{
					if (link.SwitchQueue.IsHoldQueue) continue;
					if (link.SwitchQueue.IsParkQueue) continue;
					switchchannels.Add(new SwitchChannelWrap(link.SwitchChannel));
				}
			}
			// NotInWarningMode (1) sorts before InWarningMode (2), so blue bars are drawn on the
			// left and red ones after them.
			switchchannels.Sort(SwitchChannelComparison);
			// Layout at width 150: each slot is 29, each bar 28, and bars start at x = 1, 30, 59,
			// 88, 117. After the fifth bar xpos is 146, and 146 + 28 >= 150 stops the loop.
			int ALL_SPACES_BETWEEN = (Width - 2) / maxpaint;
			int LINE_WIDTH = 1;
			int totalwidth = ALL_SPACES_BETWEEN - LINE_WIDTH;
			// Smallest remaining time in milliseconds among the blue bars actually drawn. It stays
			// at MaxValue if there are none, and then the timer is not started.
			double updateInterval = double.MaxValue;

			int xpos = 1;
			for (int t = 0 ; t < switchchannels.Count ; t++)
			{
				if (t > maxpaint) break;

				Color c1;
				if (switchchannels[t].Mode == WarningMode.InWarningMode)
				{
					c1 = colorWarning;
				}
				else
				{
					c1 = colorOk;
					if (updateInterval > switchchannels[t].InvalidateInternal) 
						updateInterval = switchchannels[t].InvalidateInternal;
				}
				// Vertical gradient from a lighter tint at the top (each color channel raised by
				// 100, capped at 255) to the full color at the bottom. For blue that runs from
				// (100, 100, 255) down to (0, 0, 255).
				using (Brush theBrush = new LinearGradientBrush(new Point(0, 0), 
					   new Point(0, Height), 
					   Color.FromArgb(Math.Min(255, c1.R + 100), 
					   Math.Min(255, c1.G + 100), 
					   Math.Min(255, c1.B + 100)), c1))
				{
					e.Graphics.FillRectangle(theBrush, xpos, 1, totalwidth, Height - 2);
				}
				xpos += totalwidth + LINE_WIDTH;
				if(xpos + totalwidth >= Width) break; // No more space left on the control
			}

			// Start timer so the control is repainted when the next channel passes its warning time
			if (updateInterval > 0 && updateInterval < 3.6E6) // Zero would create a deadlock or an intervalexcetion if using extremely high values...
			{
				try
				{
					// Repaints when the earliest blue channel crosses its warning time; that paint
					// recomputes every mode and rearms the timer. The upper bound of 3.6E6 is one
					// hour in milliseconds.
					updatetimer.Interval = updateInterval;
					updatetimer.Start();
				}
				catch (Exception expt) 
				{ 
					Log.LogExceptionLowLevel(logId, "OnPaint: Updatetimer failed", expt); 
				}
			}

			// Top and bottom edges are drawn only across the clipped area, while the left and
			// right edges are drawn at full height.
			e.Graphics.DrawLine(penborder, e.ClipRectangle.X, 0, e.ClipRectangle.Right, 0);
			e.Graphics.DrawLine(penborder, e.ClipRectangle.X, Height - 1, e.ClipRectangle.Right, Height - 1);
			e.Graphics.DrawLine(penborder, 0, 0, 0, Height - 1);
			e.Graphics.DrawLine(penborder, Width - 1, 0, Width - 1, Height - 1);

			if (null != labelChannelCount)
			{
				// The count shown covers every filtered channel, including any that did not fit as
				// a bar.
				if (lastcount != switchchannels.Count)
				{
					lastcount = switchchannels.Count;
					labelChannelCount.Text = lastcount.ToString();
				}
			}
		}

		private enum WarningMode { NotInWarningMode = 1, InWarningMode = 2 }

		/// <summary>
		/// Snapshot of one channel taken at paint time: its mode and the milliseconds left until it
		/// enters warning mode.
		/// </summary>
		private struct SwitchChannelWrap
		{
			public readonly SwitchChannel SwitchChannel;
			public readonly WarningMode Mode;
			public readonly double InvalidateInternal;

			public SwitchChannelWrap(SwitchChannel switchchannel)
			{
				this.SwitchChannel = switchchannel;
				DateTime calldurationqueue;
				// If the queue-entry time is not available, the channel is shown as warning with
				// no time remaining.
				if (!switchchannel.CallDurationQueue(out calldurationqueue))
				{
					Mode = WarningMode.InWarningMode;
					InvalidateInternal = 0;
				}
				else
				{
					double secs = switchchannel.SwitchQueueLink.SwitchQueue.WarnSec * 1000;
					// Remaining time is the queue's warning seconds in ms minus the time since the
					// channel entered the queue. For a 30 s warning after 12 s: 30000 - 12000 =
					// 18000, so the bar stays blue and the timer is set to 18 s.
					this.InvalidateInternal = secs - (DateTime.Now - calldurationqueue).TotalMilliseconds;
					if (InvalidateInternal > 0)
					{
						Mode = WarningMode.NotInWarningMode;
					}
					else
					{
						Mode = WarningMode.InWarningMode;
					}
				}
			}
		}

		private int SwitchChannelComparison(SwitchChannelWrap c1, SwitchChannelWrap c2)
		{
			return c1.Mode.CompareTo(c2.Mode);
		}

		private void updatetimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// The timer is stopped before invalidating, so it is idle when the resulting paint
			// sets a new interval and starts it.
			try { updatetimer.Stop(); }
			catch (Exception ex) { Log.LogExceptionLowLevel(logId, "OnPaint: updatetimer_Elapsed failed", ex); }
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		#region Initialize
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Clear runs on both dispose paths, so the queue manager no longer holds handlers
				// that point at this control.
				Clear();
				if (disposing)
				{
					if (null != components)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch {}
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = logId;
			this.Size = new System.Drawing.Size(150, 21);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
