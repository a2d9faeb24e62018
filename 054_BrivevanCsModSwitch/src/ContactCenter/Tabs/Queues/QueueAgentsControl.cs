/*
 * Draws a queue's subscribed agents as a row of gradient bars colored by each agent's state, with
 * a tooltip that lists them grouped by state. Init hooks the queue's subscriber-change event and
 * the connection manager's user-update event, and either one triggers a repaint. Clear unhooks
 * both and needs Init to have run first, because statemachine is null until then. On each paint
 * the subscriber array is sorted by the state rank from ToInt and the tooltip is rebuilt in that
 * same order. The control then draws one bar per agent or, with more than maxpaint agents, four
 * summary bars, each followed by a two-digit count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using zap = Brivevan.Cs.Lib.Data.Sql.sqlZapSwitch;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
	/// <summary>
	/// Summary description for QueueAgentsControl.
	/// </summary>
	public class QueueAgentsControl : UserControl
	{
		#region fields, that depend on switchqueue

		/// <summary>
		/// Set by Init. basequeuecontrol starts as BaseQueueControl.Empty so it is non-null before
		/// Init, but statemachine is not.
		/// </summary>
		private IStateMachine statemachine;
		private BaseQueueControl basequeuecontrol = BaseQueueControl.Empty;
		private ToolTip tooltip;
		/// <summary>
		/// Supplies the localized state headings used by CreateTooltip.
		/// </summary>
		private QueuesControl.ILanguage lang;

		#endregion

		#region statics

		private Brush brushbackground = Brushes.Transparent;
		/// <summary>
		/// State colors. Each is the bottom of a vertical gradient whose top adds 150 to every RGB
		/// channel, clamped at 255.
		/// </summary>
		private Color coloridle = Color.DarkGreen;
		private Color colorbusy = Color.DarkRed;
		private Color colorwrapup = Color.Yellow;
		private Color colorloggedout = Color.Gray;
		private Color colorunavailable = Color.Black;
		private Color colorstandby = Color.DarkOrange;
		
		#endregion

		/// <summary>
		/// Number of bar slots across the control. With more subscribers than this, OnPaint
		/// switches to the summary view.
		/// </summary>
		private int maxpaint = 11;

		private System.ComponentModel.IContainer components = null;

		public QueueAgentsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.tooltip = new ToolTip();
			this.tooltip.AutoPopDelay = 30000;

			// Bar width is derived from Width, so the control repaints on resize. The other styles
			// let OnPaint draw everything double-buffered without a separate background erase.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Must run before the first paint or Clear. Clear can remove these handlers with new
		/// delegates because delegates with the same target and method compare equal.
		/// </summary>
		public void Init(IStateMachine statemachine, BaseQueueControl basequeuecontrol, QueuesControl.ILanguage lang)
		{
			this.lang = lang;

			this.basequeuecontrol = basequeuecontrol;
			this.basequeuecontrol.QueueSubscribersChanged += new EventHandler(switchqueue_QueueSubscribersChanged);
			
			this.statemachine = statemachine;
			this.statemachine.ConnectionManager.SwitchUserUpdated += new SwitchUserEventHandler(connectionmanager_SwitchUserUpdated);
		}

		public void Clear()
		{
			basequeuecontrol.QueueSubscribersChanged -= new EventHandler(switchqueue_QueueSubscribersChanged);
			statemachine.ConnectionManager.SwitchUserUpdated -= new SwitchUserEventHandler(connectionmanager_SwitchUserUpdated);
		}

		/// <summary>
		/// Maps a summary-slot index to its color: 0 idle, 1 busy, 2 logged out, 3 standby, and 4
		/// light gray as the alternate for slot 2. Any other value returns Color.Empty.
		/// </summary>
		private Color getColor(int type) 
		{
			Color color = Color.Empty;
			switch (type) 
			{
				case 0:
					color = coloridle;
					break;
				case 1:
					color = colorbusy;
					break;
				case 2:
					color = colorloggedout;
					break;
				case 3:
					color = colorstandby;
					break;
				case 4:
					color = Color.LightGray;
					break;
			}
			return color;
		}

		#region Event overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			// Measures a two-digit count so each summary number gets the same text width, whatever
			// its value.
			SizeF textsize = e.Graphics.MeasureString("00", new Font("Arial", 9, GraphicsUnit.Point));

			e.Graphics.Clear(BackColor);

			// Sort
			SwitchUser[] swisersub = basequeuecontrol.SubscribersWithBackupReady;
			// Sorting by ToInt rank keeps agents of one state together, idle (1) first and standby
			// (6) last. CreateTooltip relies on this grouping.
			Array.Sort(swisersub, new Comparison<SwitchUser>(SwitchUserComparison));

			// Tooltip
			this.tooltip.SetToolTip(this, CreateTooltip(swisersub));

			// Paint
			int basepx = 0;				
			int offset = 2;
			// Example: Width 220 gives 220 / 11 - 2 = 18 px per bar.
			int rwidth = this.Width / maxpaint - offset;
			// Added to each RGB channel for the gradient's top color. For example, DarkRed
			// (139,0,0) becomes (255,150,150) after clamping.
			int lighten = 150;

			bool hasstandby = false;

			int[] count = new int[4]; // corresponds to colors idle, busy, loggedoff, standby

			// Summary mode: ranks are tallied into the four slots, with wrapup counted together
			// with busy and unavailable counted together with logged off.
			if (swisersub.Length > maxpaint) 
			{
				for (int i = 0; i < swisersub.Length; i++) 
				{
					switch (ToInt(swisersub[i])) 
					{
						case 1: // idle
							count[0]++;
							break;
						case 2: // wrapup
							count[1]++;
							break;
						case 3: // busy
							count[1]++;
							break;
						case 4: // unavailable
							count[2]++;
							break;
						case 5: // logged off
							count[2]++;
							break;
						case 6: // standby
							count[3]++;
							break;
						case 7: // unknown
							hasstandby = true;
							count[2]++;
							break;
					}
				}

				for (int x = 0; x < count.Length; x++) {

					Color color;
					// Slot 2 is drawn light gray instead of gray when hasstandby was set during
					// counting.
					if (x == 2 && hasstandby)
						color = getColor(4);
					else
						color = getColor(x);

					using (Brush brush = new LinearGradientBrush(
							   new Point(0, 0),
							   new Point(0, this.Height - 1),
							   Color.FromArgb(
								   Math.Min(255, color.R + lighten),
								   Math.Min(255, color.G + lighten),
								   Math.Min(255, color.B + lighten)), color))
					{

						e.Graphics.FillRectangle(brush, basepx, 0, rwidth, this.Height - 1);
						e.Graphics.DrawRectangle(Pens.Black, basepx, 0, rwidth, this.Height - 1);

						// The count text starts rwidth + 1 px after the bar's left edge, just
						// right of its border.
						basepx += rwidth + offset - 1;
					}

					// write number
					Rectangle rect = new Rectangle(basepx, -2, (int)textsize.Width + 1, (int)textsize.Height);

					// Counts are padded to two digits: 7 shows as "07", 42 as "42", and 100 or
					// more as " X ", so the text fits the slot measured from "00".
					string countText = "";
					if (count[x] < 10)
						countText = "0" + count[x].ToString();
					else if (count[x] < 100)
						countText = count[x].ToString();
					else
						countText = " X ";
					
					e.Graphics.DrawString(countText, new Font("Arial", 9, GraphicsUnit.Point), Brushes.Black, rect);					
					
					// The next summary bar starts after the text slot.
					basepx += (int)textsize.Width + offset - 1;
				}
			} 
			else 
			{
				// Per-agent mode: one bar per sorted subscriber, colored directly from its rank.
				// Any rank without its own case gets the logged-out color.
				for (int i = 0; i < swisersub.Length && i < maxpaint; i++) 
				{
					Color color;

					switch (ToInt(swisersub[i])) 
					{
						case 1: // idle
							color = coloridle;
							break;
						case 2: // wrapup
							color = colorwrapup;
							break;
						case 3: // busy
							color = colorbusy;
							break;
						case 4: // unavailable
							color = colorunavailable;
							break;
						case 6: // standby
							color = colorstandby;
							break;
						case 7: // unkown
							color = Color.LightGray;
							break;
						default: // loggedoff
							color = colorloggedout;
							break;							
					}
					
					// border for paint
					if (basepx + rwidth >= this.Width)
						break;

					using (Brush brush = new LinearGradientBrush(
							   new Point(0, 0),
							   new Point(0, this.Height - 1),
							   Color.FromArgb(
								   Math.Min(255, color.R + lighten),
								   Math.Min(255, color.G + lighten),
								   Math.Min(255, color.B + lighten)), color)) 
					{

						e.Graphics.FillRectangle(brush, basepx, 0, rwidth, this.Height - 1);
						e.Graphics.DrawRectangle(Pens.Black, basepx, 0, rwidth, this.Height - 1);

						basepx += rwidth + offset + 1;
					}
				}
			}
			
		}

		#endregion

		#region Methods
		
		/// <summary>
		/// Writes one line per agent in the given order and adds a localized heading whenever the
		/// rank changes, so sorted input gives each heading once. An agent's work-state reason is
		/// appended in parentheses when its text is non-empty.
		/// </summary>
		private string CreateTooltip(SwitchUser[] users) 
		{
			StringBuilder str = new StringBuilder();

			// -1 matches no rank, so the first agent always starts a heading.
			int currenttype = -1;
			foreach (SwitchUser su in users)
			{
				int type = ToInt(su);

				if (type != currenttype) 
				{
					currenttype = type;

					switch (type)
					{
						case 1:
							str.Append(lang.Idle).AppendLine(": ");
							break;

						case 2:
							str.Append(lang.Wrapup).AppendLine(": ");
							break;

						case 3:
							str.Append(lang.Busy).AppendLine(": ");
							break;

						case 4:
							str.Append(lang.Unavailable).AppendLine(": ");
							break;

						case 5:
							str.Append(lang.Loggedoff).AppendLine(": ");
							break;

						case 6:
							str.Append(lang.QueuesStandby).AppendLine(": ");
							break;

						case 7:
							str.Append(lang.InactiveQC).AppendLine(": ");
							break;
					}
				}

				if (string.IsNullOrEmpty(su.ZapUser.WorkState.Reason.ToString()))
					str.Append("  ").AppendLine(su.DisplayName);
				else
					str.Append("  ").Append(su.DisplayName).Append(" (").Append(su.ZapUser.WorkState.Reason.ToString()).AppendLine(")");
			}

			return str.ToString();
		}

		/// <summary>
		/// Orders by ToInt rank only. Agents of equal rank have no defined order, because
		/// Array.Sort is not stable.
		/// </summary>
		private int SwitchUserComparison(SwitchUser c1, SwitchUser c2) 
		{
			return this.ToInt(c1).CompareTo(this.ToInt(c2));
		}

		/// <summary>
		/// Ranks an agent for sorting, color and tooltip: 1 idle, 2 wrapup, 3 active or busy, 4
		/// unavailable, 5 logged off or not working, 6 standby.
		/// </summary>
		private int ToInt(SwitchUser su)
		{
			switch (su.State)
			{
				case SwitchUserState.Active:
				case SwitchUserState.Busy:
					return 3;

				case SwitchUserState.Idle:
					switch (su.WorkState) 
					{
						case SwitchUserWorkState.Active:
						case SwitchUserWorkState.Standby:
							// While the queue's standby is active, standby and backup agents count
							// as ready (1). Otherwise an idle agent in Standby work state, or one
							// subscribed to this queue as Backup, ranks 6.
							if (basequeuecontrol.SwitchQueue.IsStandbyActive) {
								// Green
								return 1;
							}
							else if (su.WorkState == SwitchUserWorkState.Standby || su.SubscriptionRole(basequeuecontrol.SwitchQueue.QueueName) == QueueSubscriptionRole.Backup) {
								return 6;
							}

							// Green
							return 1;

						// An agent that is idle but in a non-working work state ranks as logged
						// off.
						case SwitchUserWorkState.Unknown:
						case SwitchUserWorkState.Monitor:
						case SwitchUserWorkState.Inactive:
						case SwitchUserWorkState.InactiveQC:
							// Grey
							return 5;		

						default:
							break;
					}					
					// An idle agent with any other work state falls through to the final return 5.
					break;

				case SwitchUserState.Unavailable:
					// Black
					return 4;

				case SwitchUserState.Wrapup:
					// Yellow
					return 2;

				default:
					// Grey
					return 5;
			}

			// logged off
			return 5;	
		}

		#endregion

		#region EventHandlers

		/// <summary>
		/// Repaints only for updates to users subscribed to this queue.
		/// </summary>
		private void connectionmanager_SwitchUserUpdated(object sender, SwitchUserEventArgs e) 
		{
			if (basequeuecontrol.IsSubscribing(e.SwitchUser))
				Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		/// <summary>
		/// Subscriber list changed: the repaint redraws the bars and rebuilds the tooltip.
		/// </summary>
		private void switchqueue_QueueSubscribersChanged(object sender, System.EventArgs e)
		{
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components and the base control. Any exception from either is
			// swallowed.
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
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}
		#endregion
	}
}
