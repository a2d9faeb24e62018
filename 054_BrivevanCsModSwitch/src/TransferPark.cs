/*
 * Shows the number of the call parked in this slot. Setting Parked stores the channel, schedules a
 * repaint and raises ParkedChanged; OnPaint then draws the caller's extension for an incoming
 * channel, or the receiver's extension otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch
{
	public partial class TransferPark: UserControl
	{

		private delegate void InvalidateHandler();

		private Font font;

		#region Properties.

		public event EventHandler ParkedChanged;

		private SwitchChannel parked = SwitchChannel.Empty;

		/// <summary>
		/// Null is stored as SwitchChannel.Empty, so OnPaint can test against Empty. ParkedChanged
		/// fires on every set. The setter also repaints the control.
		/// </summary>
		public SwitchChannel Parked
		{
			get { return parked; }
			set
			{
				if (value == null)
				{
					parked = SwitchChannel.Empty;
				}
				else
				{
					parked = value;
				}

				// Invalidate is posted to the UI thread when the setter runs on another thread;
				// ParkedChanged is still raised on the calling thread.
				if (InvokeRequired)
				{
					BeginInvoke(new InvalidateHandler(Invalidate));
				}
				else
				{
					Invalidate();
				}

				OnParkedChanged(EventArgs.Empty);
			}
		}

		#endregion

		public TransferPark()
		{
			InitializeComponent();
			font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// An Empty slot paints nothing beyond the background.
			if (parked != SwitchChannel.Empty)
			{
				string toDraw;
				if (parked.ChannelType == SwitchChannelCallDirection.Incoming)
				{
					toDraw = parked.OrigCallerNumber.Extension;
				}
				else
				{
					toDraw = parked.ZapReceiver.Extension;
				}

				e.Graphics.DrawString(toDraw, font, Brushes.White, 3, 3);
			}
		}

		private void OnParkedChanged(EventArgs e)
		{
			if (ParkedChanged != null)
			{
				ParkedChanged(this, e);
			}
		}
	}
}
