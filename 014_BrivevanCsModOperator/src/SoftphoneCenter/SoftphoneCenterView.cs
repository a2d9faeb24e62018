/*
 * An MDI child form that holds a SoftphoneTabs control. With inUse true, it hides its left, bottom
 * and bottom-left border fix points and creates an AlertingPainter for its dock strip. The
 * painter's alert is set only while the view is hidden and cleared whenever it becomes visible.
 * SetVisible and UpdateHeader can be called from any thread and re-post themselves to the UI
 * thread. Every instance reports the same hash code and so compares equal to any other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;
using Brivevan.Cs.Mod.Form.DockStripPainters;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class SoftphoneCenterView : Mod.Form.MdiChildForm
	{
		private delegate void SetVisibleDelegate(bool visible);

		private delegate void UpdateHeaderDelegate(string header);

		private AlertingPainter dockStripPainter;

		private SoftphoneTabs softphoneTabs;

        public SoftphoneCenter SoftphoneCenter
		{
			get
			{
				return softphoneTabs.SoftphoneCenter;
			}
		}
		public SoftphoneTabs SoftphoneTabs
		{
			get
			{
				return softphoneTabs;
			}
		}

		public override DockStripPainter DockStripPainter
		{
			get
			{
				return dockStripPainter;
			}
		}
		

		int staticwidth = 100;

		private System.ComponentModel.IContainer components = null;

		public SoftphoneCenterView(bool inUse)
			: base("SoftphoneCenterView")
		{
			this.InitializeComponent();

			InInitializeComponent = true;

			// With inUse false, no painter or VisibleChanged handler exists, so DockStripPainter
			// returns null and SetAlerting cannot be used.
			if (inUse)
			{
				staticwidth = this.Width;

				this.Padding = new Padding(0);
				this.AllowKeyboardRedirect = false;

				this.LeftBorderFixPoint.Hide();
				this.BottomBorderFixPoint.Hide();
				this.FixPointCornerBottomLeft.Hide();
				
				dockStripPainter = new AlertingPainter();

				VisibleChanged += new EventHandler(SoftphoneCenterView_VisibleChanged);
			}
		}

		/// <summary>
		/// Becoming visible clears any alert that was set while the view was hidden.
		/// </summary>
		private void SoftphoneCenterView_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
				dockStripPainter.Alerting = false;
		}

		/// <summary>
		/// Off the UI thread, the call is queued with BeginInvoke and returns before Visible
		/// changes.
		/// </summary>
		public void SetVisible(bool visible)
		{
			if (this.InvokeRequired)
				BeginInvoke(new SetVisibleDelegate(SetVisible), new object[] { visible });
			else
				this.Visible = visible;
		}

		/// <summary>
		/// A visible view ignores the call, so the alert state changes only while hidden.
		/// </summary>
		public void SetAlerting(bool alert)
		{
			if(!Visible)
				dockStripPainter.Alerting = alert;
		}

		/// <summary>
		/// Sets the header and the form's Text together. Off the UI thread, the call is re-posted
		/// via BeginInvoke.
		/// </summary>
		public void UpdateHeader(string header)
		{
			if (this.InvokeRequired)
				BeginInvoke(new UpdateHeaderDelegate(UpdateHeader), new object[] { header });
			else
			{
				this.FormHeader.HeaderText = header;
				this.Text = header;
			}
		}

		/// <summary>
		/// Reacts only to global clicks inside the view's bounds and turns them into an activation.
		/// </summary>
		private void Mouse_MouseDown(object sender, EventArgs e)
		{
			if (this.Spans(Control.MousePosition))
				this.PerformActivationOnGlobalMouseActivity(new MouseActivityEventArgs(MouseActivity.MouseDown, Control.MousePosition.X, Control.MousePosition.Y, 0));
		}

		/// <summary>
		/// Equality rests on the hash code alone, and GetHashCode is fixed, so any two of these
		/// views are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj.GetHashCode() == this.GetHashCode();
		}

		public override string ToString()
		{
			return "Softphone Center View";
		}

		public override int GetHashCode()
		{
			return "SoftphoneCenterView".GetHashCode();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.softphoneTabs = new SoftphoneTabs();
			this.SuspendLayout();
			// 
			// softphoneTabs
			// 
			this.softphoneTabs.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.softphoneTabs.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.softphoneTabs.BackColor = Color.WhiteSmoke;
			this.softphoneTabs.Location = new Point(2, 20);
			this.softphoneTabs.Margin = new Padding(0);
			this.softphoneTabs.Name = "softphoneTabs";
			this.softphoneTabs.Size = new Size(248, 607);
			this.softphoneTabs.TabIndex = 13;
			// 
			// SoftphoneCenterView
			// 
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(250, 629);
			this.ControlBox = false;
			this.Controls.Add(this.softphoneTabs);
			this.DesignablesSizes = new int[0];
			this.MaximizeBox = false;
			this.MaximizeButton = false;
			this.MinimizeBox = false;
			this.MinimizeButton = false;
			this.MinimumSize = new Size(0, 0);
			this.Name = "SoftphoneCenterView";
			this.Resizeable = false;
			this.RightToLeftLayout = true;
			this.Text = "ZyDesk Operator Softphone";
			this.Controls.SetChildIndex(this.softphoneTabs, 0);
			this.ResumeLayout(false);
		}
	}
}
