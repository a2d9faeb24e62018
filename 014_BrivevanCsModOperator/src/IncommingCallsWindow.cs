/*
 * Dockable MDI child window that hosts an IncommingCallsView and flags its dock strip tab through
 * an AlertingPainter. The view's AlertChanged event turns the alert on or off only while the
 * window is hidden, and showing the window clears it.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.Mod.Form.DockStripPainters;

namespace Brivevan.Cs.Mod.Operator
{
    public class IncommingCallsWindow : Form.MdiChildForm
    {
		AlertingPainter dockStripPainter;

		private IncommingCallsView incommingCallsView;

		public override DockStripPainter DockStripPainter
		{
			get
			{
				return dockStripPainter;
			}
		}

		public IncommingCallsView IncommingCallsView
		{
			get { return incommingCallsView; }
		}

		private System.ComponentModel.IContainer components = null;

		public IncommingCallsWindow()
			: base("IncomingCalls")
		{
			InInitializeComponent = true;
			InitializeComponent();
			InInitializeComponent = false;

			// incommingCallsView is created in InitializeComponent, so this call must come after
			// it.
			incommingCallsView.DockToControl(panel1);

			dockStripPainter = new AlertingPainter();
			incommingCallsView.AlertChanged += new IncommingCallsView.BoolDelegate(incommingCallsView_AlertChanged);

			this.VisibleChanged += IncommingCallsWindow_VisibleChanged;
		}

		/// <summary>
		/// Clears the alert whenever the window becomes visible; hiding it leaves the current state
		/// unchanged.
		/// </summary>
		private void IncommingCallsWindow_VisibleChanged(object sender, EventArgs e)
		{
			if(Visible)
				dockStripPainter.Alerting = false;
		}

		/// <summary>
		/// Ignored while visible, so a view that is on screen never lights its own tab.
		/// </summary>
		private void incommingCallsView_AlertChanged(bool value)
		{
			if (Visible)
				return;
			dockStripPainter.Alerting = value;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.incommingCallsView = new Brivevan.Cs.Mod.Operator.IncommingCallsView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.incommingCallsView);

			this.incommingCallsView.AllowDrop = true;
			this.incommingCallsView.AutoScrollMinSize = new System.Drawing.Size(0, 40);
			this.incommingCallsView.ClearSelectedOnSourceUpdate = false;
			this.incommingCallsView.ContextMenuFavoritesEnabled = false;
			this.incommingCallsView.ContextMenuSelectallEnabled = false;
			this.incommingCallsView.EnterKeyEnabled = false;
			this.incommingCallsView.Location = new System.Drawing.Point(41, 96);
			this.incommingCallsView.Name = "incommingCallsView";
			this.incommingCallsView.PaintEnabled = true;
			this.incommingCallsView.ReselectFirstAllways = true;
			this.incommingCallsView.RowHeight = 20;
			this.incommingCallsView.TabIndex = 0;
			this.incommingCallsView.Size = new System.Drawing.Size(75, 23);
			// 
			// IncommingCallsWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.DesignablesSizes = new int[0];
			this.Name = "IncommingCallsWindow";
			this.Text = "IncommingWindow";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
    }
}
