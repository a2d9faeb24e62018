/*
 * Shows SwitchChannelQueueLink items in an MDI grid backed by its own GridSource. Out-of-range
 * indexes and any selection failure give SwitchChannelQueueLink.Empty instead of an exception.
 * KeyEnterEventArgs and its delegate let listeners receive the link a key event applies to.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch
{
    public class QueueChannelLinkView : MdiGrid<SwitchChannelQueueLink> {

		public class KeyEnterEventArgs : EventArgs {
			private SwitchChannelQueueLink queuelink;
			public SwitchChannelQueueLink QueueLink {
				get {
					return queuelink;
				}
			}
			public KeyEnterEventArgs(SwitchChannelQueueLink queuelink) {
				this.queuelink = queuelink;
			}
		}
		public delegate void KeyEnterEventHandler(object sender, KeyEnterEventArgs e);

		

        private System.ComponentModel.IContainer components = null;

        public QueueChannelLinkView()
            : base(new GridSource<SwitchChannelQueueLink>())
        {
            // Set before InitializeComponent so the grid already has a fallback value for
            // out-of-range indexes.
            OutOfIndexValue = SwitchChannelQueueLink.Empty;
            InitializeComponent();
            ReselectFirstAllways = true;
            // The selection is kept when the grid source updates.
            ClearSelectedOnSourceUpdate = false;
        }
        /// <summary>
        /// Every exception from the base lookup becomes SwitchChannelQueueLink.Empty, so callers
        /// test IsEmpty rather than catching.
        /// </summary>
        public override SwitchChannelQueueLink SelectedAt(int index)
        {
            try {
                return base.SelectedAt(index);
            } catch 
            {
                return SwitchChannelQueueLink.Empty;
            }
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
