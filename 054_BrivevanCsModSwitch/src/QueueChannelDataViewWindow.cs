/*
 * Child form that hosts a ChannelDataView in the inherited panel, connects it to the agent state
 * machine and registers it with the ChannelTargetManager as a target setter. PassNoteDoubleClicked
 * is a public handler that re-raises NoteColumnDoubleClicked with the window as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch
{
    public class QueueChannelDataViewWindow : Cs.Mod.Form.MdiChildForm
    {
        /// <summary>
        /// A public delegate field rather than an event, so it can be assigned as well as added to.
        /// </summary>
        public EventHandler NoteColumnDoubleClicked;

        private ChannelDataView channelView;
        private System.ComponentModel.IContainer components = null;

        public ChannelDataView ChannelDataView { get { return channelView; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueChannelDataViewWindow"/> class.
        /// </summary>
        public QueueChannelDataViewWindow(StateMachine.StateMachine statemachine, ChannelTargetManager targetManager) : base("ChannelDataView")
        {
            // InitializeComponent creates channelView, so it must come before docking, Init and
            // registration.
            InitializeComponent();
            channelView.DockToControl(panel1);
            channelView.Init(statemachine);
            targetManager.RegisterTargetSetter(channelView);
        }

        public void PassNoteDoubleClicked(object sender, EventArgs e)
        {
            if (NoteColumnDoubleClicked != null) NoteColumnDoubleClicked(this, e);
        }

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
            this.channelView = new ChannelDataView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.channelView);
            this.channelView.AllowDrop = true;
            this.channelView.AutoScrollMinSize = new Size(0, 40);
            this.channelView.ClearSelectedOnSourceUpdate = false;
            this.channelView.Location = new Point(37, 6);
            this.channelView.Name = "ChannelDataView";
            this.channelView.RowHeight = 20;
            this.channelView.SelectionColor = Color.LightBlue;
            this.channelView.Size = new Size(62, 77);
            this.channelView.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(304, 322);
            this.DesignablesSizes = new int[0];
            this.Name = "QueueChannelDataViewWindow";
            this.Text = "QueueChannelDataViewWindow";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
