/*
 * Form that places one ActiveCallView inside the inherited panel and re-raises the view's events
 * with the window itself as sender, so subscribers never deal with the inner view. The view's
 * history-button click comes out as HistoryButtonClicked, and a double-click with note on the
 * view's incoming history list comes out as ActiveCallDoubleClickedWithNote.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch
{
    public class ActiveCallWindow : Cs.Mod.Form.MdiChildForm
    {
        public event EventHandler HistoryButtonClicked;
        public event EventHandler FinishButtonClicked;
        /// <summary>
        /// A public delegate field rather than an event, so outside code can replace its handlers
        /// by assignment as well as add to them.
        /// </summary>
        public EventHandler ActiveCallDoubleClickedWithNote;

        private ActiveCallView activeCallView;
        private System.ComponentModel.IContainer components = null;

        public ActiveCallView ActiveCallView { get { return activeCallView; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveCallWindow"/> class.
        /// </summary>
        public ActiveCallWindow() : base("ActiveCalls")
        {
            // Must run first: it creates activeCallView, which the subscriptions below
            // dereference.
            InitializeComponent();
            this.MinimumSize = new Size(450,180);
            activeCallView.HistoryButtonClicked += new EventHandler(OnHistoryButtonClicked);
            activeCallView.ActiveCallViewHistoryIncoming.DoubleClickedWithNote += new EventHandler(DoubleClickedHistoryWithNote);
        }

        /// <summary>
        /// The null check skips raising when nothing is subscribed; the window, not the inner view,
        /// is passed on as sender.
        /// </summary>
        void OnHistoryButtonClicked(object sender, EventArgs e)
        {
            if (HistoryButtonClicked != null)
            {
                HistoryButtonClicked(this, e);
            }
        }

        void OnFinishButtonClicked(object sender, EventArgs e)
        {
            if (FinishButtonClicked != null)
            {
                FinishButtonClicked(this, e);
            }
        }

        void DoubleClickedHistoryWithNote(object sender, EventArgs e)
        {
            if(ActiveCallDoubleClickedWithNote != null) ActiveCallDoubleClickedWithNote(this, e);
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
            this.activeCallView = new ActiveCallView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.activeCallView);
            this.panel1.Size = new Size(437, 246);
            this.activeCallView.BackColor = Color.White;
            this.activeCallView.Dock = DockStyle.Fill;
            this.activeCallView.Location = new Point(0, 0);
            this.activeCallView.Margin = new Padding(4, 4, 4, 4);
            this.activeCallView.MinimumSize = new Size(425, 150);
            this.activeCallView.Name = "activeCallView";
            this.activeCallView.Size = new Size(437, 246);
            this.activeCallView.TabIndex = 0;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(439, 266);
            this.DesignablesSizes = new int[0];
            this.HideToolStrip = true;
            this.Name = "ActiveCallWindow";
            this.Text = "ActiveCallWindow";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
