/*
 * MDI child window that hosts one QueueChannelLinkView filling panel1. Double-clicks on the note
 * column can be forwarded through NoteColumnDoubleClicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.Mod.Switch
{
    public class QueueChannelLinkViewWindow : MdiChildForm
    {
        private QueueChannelLinkView channelView;
        public QueueChannelLinkView ChannelView { get { return channelView; } }

		/// <summary>
		/// A public delegate field rather than an event, so outside code can also replace or clear
		/// it.
		/// </summary>
		public System.EventHandler NoteColumnDoubleClicked = null;
		/// <summary>
		/// Re-raises with this window as sender; nothing happens when no handler is set.
		/// </summary>
		public void PassNoteDoubleClicked(object sender, EventArgs e) {
			if (NoteColumnDoubleClicked != null) NoteColumnDoubleClicked(this, e);
		}

        private System.ComponentModel.IContainer components = null;

        public QueueChannelLinkViewWindow()
            : base("QueueChannelLinkView")
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates channelView and adds it to panel1.
            channelView.DockToControl(panel1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			channelView = new QueueChannelLinkView();
			panel1.SuspendLayout();
			base.SuspendLayout();
			panel1.Controls.Add(channelView);
			channelView.AllowDrop = true;
			channelView.AutoScrollMinSize = new Size(0, 40);
			channelView.ClearSelectedOnSourceUpdate = false;
			channelView.Location = new Point(37, 6);
			channelView.Name = "QueueChannelLinkView";
			channelView.RowHeight = 20;
			channelView.SelectionColor = Color.LightBlue;
			channelView.Size = new Size(62, 77);
			channelView.TabIndex = 0;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(304, 322);
			DesignablesSizes = new int[0];
			base.Name = "QueueChannelLinkViewWindow";
			Text = "QueueChannelLinkViewWindow";
			panel1.ResumeLayout(false);
			base.ResumeLayout(false);
        }

        #endregion
    }
}
