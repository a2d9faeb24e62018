/*
 * Wraps an ActiveCallViewHistoryInformation child in a Windows Forms control. Init and Set pass
 * their arguments on to that child, and Set also keeps the ChannelData so this control knows
 * whether there is anything to draw or open. Each paint positions the child, and a double-click is
 * passed on to listeners only for channel data with notes or last links.
 */
namespace Brivevan.Cs.Mod.Switch
{
	using StateMachine;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
	using Brivevan.Cs.Mod.User;

	public class ActiveCallViewHistory : UserControl
	{
		private IContainer components = null;
		/// <summary>
		/// Raised from a double-click only when the current channel data has at least one note or
		/// last link, with this control as the sender.
		/// </summary>
		public System.EventHandler DoubleClickedWithNote;

		private ActiveCallViewHistoryInformation historyInformation;
		private ChannelData channelData = null;

		public ActiveCallViewHistory()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.historyInformation = new ActiveCallViewHistoryInformation();
			this.Controls.Add(this.historyInformation);
		}

		#region Metoder
		public void Init(StateMachine newStateMachine,
			Brivevan.Cs.Mod.User.UserProvider userProvider, 
			CallStatusTranslator statusTranslator,
			ActiveCallViewHistoryInformation.Lang langconf,
			Image withdrawn, Image noAnswer, Image campWithdrawn, Image campReturned, Image campFailed)
		{
			historyInformation.Init(newStateMachine,
				userProvider, statusTranslator, langconf, withdrawn, noAnswer, campWithdrawn, campReturned, campFailed);
		}

		public void Set(ChannelData channelData)
		{
			this.channelData = channelData;
			historyInformation.Set(channelData);
		}

		#region Protected

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The child is laid out again on every paint. With a 200x100 control it sits at
			// (25,25) and is sized 175x75, which leaves the left strip for the line drawn below.
			historyInformation.Location = new Point(25, 25);
			historyInformation.Size = new Size(this.Width - 25, this.Height - 25);
			if (channelData != null)
			{
				e.Graphics.FillRectangle(Brushes.White, e.ClipRectangle);
				e.Graphics.DrawLine(Pens.Gainsboro, 20, 5, 20, this.Height - 6);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		#region Events
		private void ActiveCallViewHistory_DoubleClick(object sender, System.EventArgs e)
		{
			if (channelData != null && (channelData.Notes.Count > 0 || channelData.LastLinks.Count > 0))
			{
				if (this.DoubleClickedWithNote != null)
				{
					DoubleClickedWithNote(this, e);
				}
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ActiveCallViewHistory
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "ActiveCallViewHistory";
			this.DoubleClick += new System.EventHandler(this.ActiveCallViewHistory_DoubleClick);
			this.ResumeLayout(false);

		}
	}
}
