/*
 * Lays out a calls tab as a vertical stack: the offered-call panel, optional outbound name and
 * number rows, then the info logger. When the panel resizes or the number label's visibility
 * changes, OnSizeChanged restacks the rows with 5-pixel gaps and reports a new minimum height,
 * which MinHeight derives from the logger's bottom edge.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.FullTabControl;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls
{
    public partial class CallsControl : TabControl
    {
        public OfferedCallControl OfferedCallControl
        {
            get { return offeredCallControl; }
        }

        public CallInfoLocalLogger InfoLogger
        {
            get { return callInfoLocalLogger1; }
        }

        public Label OutNameKeyLabel
        {
            get { return outnamekeyLabel; }
        }

        public Label OutNumberValueLabel
        {
            get { return outnumbervalueLabel; }
        }

        public Label OutNameValueLabel
        {
            get { return outnamevalueLabel; }
        }

        public Label OutNumberKeyLabel
        {
            get { return outnumberkeyLabel; }
        }

        public bool ShowShortcuts
        {
            set
            {
                offeredCallControl.ShowShortcuts = value;

                historyLabel.Visible = value;
                // The lookup label shows only when shortcuts are on and both the offered-call
                // panel and its history button are visible; this is checked only when this setter
                // runs.
                lookupLabel.Visible = value && offeredCallControl.Visible && offeredCallControl.HistoryButton.Visible;
            }
        }

        public CallsControl()
        {
            InitializeComponent();

            offeredCallControl.SizeChanged += new EventHandler(offeredCallControl_SizeChanged);
            // Only the number key label's visibility is watched, and OnSizeChanged uses that label
            // alone to decide whether the name and number rows both take space.
            outnumberkeyLabel.VisibleChanged += new EventHandler(outnumberkeyLabel_VisibleChanged);

            historyLabel.Visible = false;
        }

        public void Init(string name, string number)
        {
            OutNameKeyLabel.Text = name;
            OutNumberKeyLabel.Text = number;
        }

        public void FixInfoControl()
        {
            // Gives equal left and right margins; for example, Left 7 in a 279-wide control gives
            // a width of 265.
            callInfoLocalLogger1.Width = Width - 2 * callInfoLocalLogger1.Left;
        }

        private void outnumberkeyLabel_VisibleChanged(object sender, EventArgs e)
        {
            OnSizeChanged();
        }

        private void offeredCallControl_SizeChanged(object sender, EventArgs e)
        {
            OnSizeChanged();
        }

        private void OnSizeChanged()
        {
            // Example: a panel bottom of 5 puts the name row at 10; with 13-pixel labels, the
            // number row goes at 28 and the logger at 46, while hidden rows put the logger at 10.
            int y = offeredCallControl.Bottom;
            y += 5;

            if (outnumberkeyLabel.Visible)
            {
                outnamekeyLabel.Top = y;
                outnamevalueLabel.Top = y;

                y = outnamekeyLabel.Bottom;
                y += 5;

                outnumberkeyLabel.Top = y;
                outnumbervalueLabel.Top = y;

                y = outnumberkeyLabel.Bottom;
                y += 5;
            }

            callInfoLocalLogger1.Top = y;

            OnMinSizeChanged();
        }

        public override bool ForceMinHeight
        {
            get { return true; }
        }

        public override int MinHeight
        {
            // Adds five pixels of padding below the logger, matching the gaps used when stacking.
            get { return callInfoLocalLogger1.Bottom + 5; }
        }

        public string AnswerShortcut
        {
            get { return offeredCallControl.AnswerShortcut; }
            set { offeredCallControl.AnswerShortcut = value; }
        }
        public string PlaybackShortcut
        {
            get { return offeredCallControl.PlaybackShortcut; }
            set { offeredCallControl.PlaybackShortcut = value; }
        }
        public string HistoryShortcut
        {
            get { return historyLabel.Text; }
            set { historyLabel.Text = value; }
        }
        public string LookupShortcut
        {
            get { return lookupLabel.Text; }
            set { lookupLabel.Text = value; }
        }
    }
}
