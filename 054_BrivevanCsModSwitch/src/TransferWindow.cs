/*
 * Hosts a transfer list above a park strip inside panel1 and keeps the two stacked to fill the
 * panel's width and height. SetControls does the layout. When a channel is parked, the park strip
 * takes one list row height at the bottom and the list fills the rest; otherwise the strip
 * collapses to zero height and the list takes the whole panel. Layout runs again on every panel
 * resize and whenever the park strip reports a parked change, marshalled to the UI thread when
 * needed. Separately, the dock strip painter's Lookit flag follows whether any channel in the
 * list's source is in the Parked state, and it is refreshed on every change to that collection.
 */
using System;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Form.DockStripPainters;

namespace Brivevan.Cs.Mod.Switch
{
    public class TransferWindow : MdiChildForm
    {
        #region delegates
        private delegate void SetControlsDelegate();
        #endregion

        #region instance variables

        private SetControlsDelegate setcontrolshandler;
        private LookitPainter dockStripPainter;
        private TransferPark transferPark;
        private TransferView transferView;
        private System.ComponentModel.IContainer components = null;
        public TransferPark TransferPark => transferPark;
        public TransferView TransferView => transferView;
        public override DockStripPainter DockStripPainter => dockStripPainter;
        public SwitchChannel LastTransfer { get; set; } = SwitchChannel.Empty;

        #endregion

        #region constructors
        public TransferWindow() : base("TransferWindow")
        {
            // The painter must exist before InitializeComponent, because DockStripPainter returns
            // this field.
            dockStripPainter = new LookitPainter();
            InitializeComponent();
            // Lays the controls out once before any resize or park event arrives.
            this.SetControls();
            this.setcontrolshandler = new SetControlsDelegate(this.SetControls);
            this.transferPark.ParkedChanged += new EventHandler(this.transferPark_ParkedChanged);
            this.transferView.GridSource.CollectionChanged += GridSource_CollectionChanged;
        }

        private void GridSource_CollectionChanged(object sender, EventArgs e)
        {
            // True while at least one listed channel is parked, false otherwise.
            this.dockStripPainter.Lookit = this.transferView.GridSource.Contains(c => c.CallState == SwitchChannelCallState.Parked);
        }

        private void transferPark_ParkedChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the layout asynchronously, so the handler returns before the
            // layout runs on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(setcontrolshandler);
            }
            else
            {
                this.SetControls();
            }
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            this.SetControls();
        }

        private void SetControls()
        {
            this.transferPark.Left = 0;
            this.transferPark.Width = this.panel1.Width;
            this.transferView.Location = new System.Drawing.Point(0, 0);
            this.transferView.Width = this.panel1.Width;

            if (this.transferPark.Parked != SwitchChannel.Empty)
            {
                // With RowHeight 20 and a panel height of 300, the park strip spans from 280 to
                // 300 and the list's height becomes 280.
                this.transferPark.Height = this.transferView.RowHeight;
                this.transferPark.Top = this.panel1.Height - this.transferPark.Height;
                this.transferView.Height = this.transferPark.Top;
            }
            else
            {
                this.transferPark.Height = 0;
                this.transferView.Height = this.panel1.Height;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer component container, when one was created, before the base form's
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.transferView = new TransferView();
            this.transferPark = new TransferPark();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.transferView);
            this.panel1.Controls.Add(this.transferPark);
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // transferView
            // 
            this.transferView.AllowDrop = true;
            this.transferView.AutoScrollMinSize = new System.Drawing.Size(0, 40);
            this.transferView.ClearSelectedOnSourceUpdate = true;
            this.transferView.EnterKeyEnabled = true;
            this.transferView.Location = new System.Drawing.Point(10, 6);
            this.transferView.Name = "transferView";
            this.transferView.PaintEnabled = true;
            this.transferView.ReselectFirstAllways = false;
            this.transferView.RowHeight = 20;
            this.transferView.Size = new System.Drawing.Size(280, 213);
            this.transferView.TabIndex = 0;
            // 
            // transferPark
            // 
            this.transferPark.BackColor = System.Drawing.Color.Gainsboro;
            this.transferPark.Location = new System.Drawing.Point(11, 226);
            this.transferPark.Name = "transferPark";
            this.transferPark.Size = new System.Drawing.Size(279, 65);
            this.transferPark.TabIndex = 3;
            // 
            // TransferWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.ClientSize = new System.Drawing.Size(304, 322);
            this.DesignablesSizes = new int[0];
            this.Name = "TransferWindow";
            this.Text = "CampOnViewWindow";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
