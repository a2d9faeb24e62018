/*
 * Places a WrapUp control in a fixed, non-dockable child window that collects wrap-up input for a
 * switch channel. The file also defines a channel event for wrap-up work. The form hides instead
 * of closing, so one instance can be shown again for the next channel, with SetChannel called
 * before each showing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
	public class WrapUpForm : MdiChildForm
	{
		private WrapUp wrapup;
		
		public WrapUp WrapUp { get { return wrapup; } }

		#region Initialize
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WrapUpForm(WrapUp wrapup) : base("switch.contactcenter.wrapupform")
		{
			//
			// Required for Windows Form Designer support
			//
			InInitializeComponent = true;
			InitializeComponent();
			InInitializeComponent = false;

			this.wrapup = wrapup;
			// The supplied control fills panel3, which is anchored on all four sides and so
			// resizes with the form.
			panel3.Controls.Add(wrapup);
			wrapup.Dock = DockStyle.Fill;

			IsDockable = false;
			AllowKeyboardRedirect = false;
			MinimizeButton = false;
			MaximizeButton = false;
			CloseClicked += new EventHandler(WrapUpForm_CloseClicked);
			UseShortCuts = false;
		}

		/// <summary>
		/// The channel is set on the control before the form is shown, so it opens with that
		/// channel's data; the note is logged for tracing.
		/// </summary>
		public void Show(SwitchChannel switchchannel)
		{
			wrapup.SetChannel(switchchannel);
			Log.LogOkLowLevel("Switch/Contact Center", "WrapUpShow with note: " + switchchannel.SwitchChannelNote.ZapNote);
			base.Show();
		}

		public void ShowDialog(SwitchChannel switchchannel)
		{
			wrapup.SetChannel(switchchannel);
			Log.LogOkLowLevel("Switch/Contact Center", "WrapUpShowDialog with note: " + switchchannel.SwitchChannelNote.ZapNote);
			base.ShowDialog();
		}

		#endregion

		/// <summary>
		/// Closing only hides the form; the control keeps its state until WrapupDone clears it.
		/// </summary>
		private void WrapUpForm_CloseClicked(object sender, EventArgs e)
		{
			Hide();
		}

		/// <summary>
		/// Hides first, then clears the control so it starts empty for the next channel.
		/// </summary>
		public void WrapupDone()
		{
			Hide();
			wrapup.Clear();
		}

		/// <summary>
		/// Escape is ignored while the wrap-up control reports that it cannot close.
		/// </summary>
		protected override void EscapePressed()
		{
			if (wrapup.CanClose)
			{
				base.EscapePressed();
			}
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Size = new System.Drawing.Size(676, 351);
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.MinimumSize = new System.Drawing.Size(490, 250);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(676, 351);
			this.panel3.TabIndex = 0;
			// 
			// WrapUpForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(678, 371);
			this.CloseButton = false;
			this.ControlBox = false;
			this.DesignablesSizes = new int[0];
			this.MaximizeBox = false;
			this.MaximizeButton = false;
			this.MinimizeBox = false;
			this.MinimizeButton = false;
			this.MinimumSize = new System.Drawing.Size(678, 371);
			this.Name = "WrapUpForm";
			this.Text = "WrapUpForm";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class WrapUpSwitchChannelWorkerEvent : SwitchChannelEvent
	{
		public WrapUpSwitchChannelWorkerEvent(SwitchUser switchuser, SwitchChannel switchchannel) : base(switchuser, switchchannel, DateTime.Now)
		{
		}

		/// <summary>
		/// The event is stamped with the current time when constructed and reports its type as
		/// Unknown.
		/// </summary>
		public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.Unknown; } }
	}
}
