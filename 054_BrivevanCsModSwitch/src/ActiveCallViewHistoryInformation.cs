/*
 * Draws a numbered, scrollable list of one channel's transfer and camp outcomes, each row a status
 * image and a two-line label. Init must supply the state machine, user lookup, texts and images
 * first. Set stores the channel and asks the state machine for its history, and the
 * GotChannelHistory callback stores that list and forces a repaint. OnPaint builds and draws the
 * rows, shortening long lines and registering their full text with the tooltip handler. A 50 ms
 * timer, started only after a paint that drew history, feeds the mouse position to that handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using Brivevan.Cs.Mod.Switch.Properties;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using StateMachine;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Switch
{
    public class ActiveCallViewHistoryInformation : UserControl
    {
        public interface Lang
        {
            string Camp { get; }
            string CampWithdrawn { get; }
            string NoAnswer { get; }
            string Aborted { get; }
            string Cancelled { get; }
            string TimedOut { get; }
            string TransferWithdrawn { get; }
            string TransferFailed { get; }
            string Transferred { get; }
            string Notes { get; }
            string History { get; }
            string Lookup { get; }
            string PlayingMessage { get; }
            string Stop { get; }
            string MessageLeftStopCallingAndHearNow { get; }
            string CallbackMessage { get; }
            string Play { get; }
            string Call { get; }
            string Finish { get; }
            string CallControlHeader { get; }
            string CallControlNumber { get; }
            string CallControlCancel { get; }
            string CallCustom { get; }
        }

        #region members
        private const string LOG = "ActiveCallViewHistoryInformation";

        /// <summary>
        /// Supplies channel history through GetChannelHistory; set by Init and needed before Set is
        /// called.
        /// </summary>
        private StateMachine.StateMachine newStateMachine = null;

        private ChannelData channelData = null;
        /// <summary>
        /// Replaced as a whole by each history callback; when it is null, OnPaint draws nothing and
        /// resets the scroll area.
        /// </summary>
        private List<ChannelHistory> histories = new List<ChannelHistory>();

        private CallStatusTranslator statusTranslator = null;
        /// <summary>
        /// Polls the mouse position for tooltips; it is stopped at the start of every paint and
        /// restarted only when history was drawn.
        /// </summary>
        private Timer mouseMoveTimer = null;
        private ActiveCallViewHistoryInformation.Lang langconf = null;

        private Image withdrawn;
        private Image noAnswer;
        private Image note;
        private Image campWithdrawn;
        private Image campReturned;
        private Image campFailed;

        /// <summary>
        /// Holds the tooltip regions that EllipsisString registers during a paint; OnPaint clears
        /// them first so regions from an earlier layout or scroll position do not linger.
        /// </summary>
        private ToolTipHandler toolTipHandler = new ToolTipHandler();
        private UserBaseProvider userBaseProvider = null;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region creator

        public ActiveCallViewHistoryInformation()
        {
            InitializeComponent();

            mouseMoveTimer = new Timer();
            mouseMoveTimer.Interval = 50;
            mouseMoveTimer.Tick += new EventHandler(mouseMoveTimer_Tick);
        }

        /// <summary>
        /// Converts the screen mouse position to client coordinates and hands it to the tooltip
        /// handler, which matches it against the regions registered in the last paint. Exceptions
        /// are logged at low level and swallowed, so a failure does not escape the timer event.
        /// </summary>
        private void mouseMoveTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                Point p = this.PointToClient(Control.MousePosition);
                if (toolTipHandler != null) toolTipHandler.SetToolTip(this, p);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOG, "mouseMoveTimer_Tick: Failed", ex);
            }
        }
        #endregion

        /// <summary>
        /// Must run before Set and before any paint with data, because Set calls newStateMachine
        /// and OnPaint uses userBaseProvider, langconf and the images directly. The note image
        /// comes from the module resources rather than a parameter, and only the user base provider
        /// is kept from userProvider.
        /// </summary>
        public void Init(StateMachine.StateMachine newStateMachine, UserProvider userProvider, CallStatusTranslator statusTranslator, Lang langconf,
            Image withdrawn, Image noAnswer, Image campWithdrawn, Image campReturned, Image campFailed)
        {
            this.newStateMachine = newStateMachine;
            this.statusTranslator = statusTranslator;
            this.langconf = langconf;
            this.withdrawn = withdrawn;
            this.noAnswer = noAnswer;
            this.note = Resources.switch_note;
            this.campWithdrawn = campWithdrawn;
            this.campReturned = campReturned;
            this.campFailed = campFailed;
            userBaseProvider = userProvider.UserBaseProvider;
        }


        /// <summary>
        /// The channel is stored at once, so the next paint uses it. Until GotChannelHistory is
        /// called back, histories still holds the list delivered for the previous channel.
        /// </summary>
        public void Set(ChannelData channelData)
        {
            this.channelData = channelData;
            newStateMachine.GetChannelHistory(channelData, new ChannelHistoryDelegate(GotChannelHistory));
        }

        /// <summary>
        /// Callback passed to GetChannelHistory. It replaces the list and requests a repaint
        /// through the Invoke helper, so OnPaint rebuilds every row from the new list.
        /// </summary>
        public void GotChannelHistory(List<ChannelHistory> channelHistory)
        {
            histories = channelHistory;
            Lib.Windows.Forms.Invoke.Invalidate(this);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Font f = new Font("Arial", 8);
            Brush fontBrush = Brushes.Black;

            // Stopping the timer and clearing the tooltip regions first lets this paint rebuild
            // the regions from scratch.
            mouseMoveTimer.Stop();
            toolTipHandler.Clear();

            StringBuilder sb = new StringBuilder();
            List<Image> images = new List<Image>();
            List<string> strings = new List<string>();


            // Empty channels, mail channels and a missing history list draw nothing, and the else
            // branch turns scrolling off.
            if (channelData != null && !channelData.IsEmpty && !channelData.IsMail && histories != null)
            {
                foreach (ChannelHistory history in histories)
                {
                    // The builder is reset for each entry. An entry that appends nothing is
                    // skipped below, and every branch that appends text also adds exactly one
                    // image, so strings[i] and images[i] stay paired.
                    sb.Length = 0;
                    UserBase ub = userBaseProvider.GetUserBaseFromDn(history.AgentDn);
                    string agentName = ub.DisplayName;

                    // Entries whose agent has no display name produce no row.
                    if (!String.IsNullOrEmpty(agentName))
                    {
                        // For queue-missed entries only the MissedCall result is shown; any other
                        // result appends nothing.
                        if (history.EventType == ChannelHistoryEventType.QueueMissed)
                        {
                            if (history.TransferResult == ChannelHistoryTransferResult.MissedCall)
                            {
                                // Each label is a heading line, a newline, and then the route. For
                                // example, agent X and destination 1234 named Sales give the
                                // heading, then "X  ->  Sales (1234)", or "X  ->  1234" when there
                                // is no destination name.
                                sb.Append(langconf.Transferred + " (" + langconf.NoAnswer + ")").Append(Environment.NewLine);

                                if (String.IsNullOrEmpty(history.DestinationName))
                                    sb.Append(agentName + "  ->  " + history.Destination);
                                else
                                    sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                images.Add(noAnswer);
                            }
                        }

                        else if (history.EventType == ChannelHistoryEventType.OutgoingTransfer)
                        {
                            // Maps each transfer result to a heading and an image; results not
                            // listed here produce no row.
                            switch (history.TransferResult)
                            {
                                case ChannelHistoryTransferResult.MissedCall:
                                    sb.Append(langconf.Transferred + " (" + langconf.NoAnswer + ")").Append(Environment.NewLine);

                                    if (String.IsNullOrEmpty(history.DestinationName))
                                        sb.Append(agentName + "  ->  " + history.Destination);
                                    else
                                        sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                    images.Add(noAnswer);
                                    break;

                                // Both no-response and busy targets share the TransferFailed
                                // heading and the noAnswer image.
                                case ChannelHistoryTransferResult.TargetFailedToRespond:
                                case ChannelHistoryTransferResult.TargetBusy:
                                    sb.Append(langconf.Transferred + " (" + langconf.TransferFailed + ")").Append(Environment.NewLine);

                                    if (String.IsNullOrEmpty(history.DestinationName))
                                        sb.Append(agentName + "  ->  " + history.Destination);
                                    else
                                        sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                    images.Add(noAnswer);
                                    break;

                                case ChannelHistoryTransferResult.Timeout:
                                    // A "camp" transfer type uses the camp heading and the
                                    // campFailed image; any other type uses the transfer heading
                                    // with noAnswer.
                                    if (history.TransferType.Equals("camp"))
                                    {
                                        sb.Append(langconf.Camp + " (" + langconf.TimedOut + ")").Append(Environment.NewLine);

                                        if (String.IsNullOrEmpty(history.DestinationName))
                                            sb.Append(agentName + "  ->  " + history.Destination);
                                        else
                                            sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                        images.Add(campFailed);
                                    }
                                    else
                                    {
                                        sb.Append(langconf.Transferred + " (" + langconf.TimedOut + ")").Append(Environment.NewLine);

                                        if (String.IsNullOrEmpty(history.DestinationName))
                                            sb.Append(agentName + "  ->  " + history.Destination);
                                        else
                                            sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                        images.Add(noAnswer);
                                    }
                                    break;

                                // When cancelled, a camp shows CampWithdrawn with the
                                // campWithdrawn image, and any other transfer shows
                                // TransferWithdrawn with the withdrawn image.
                                case ChannelHistoryTransferResult.Cancelled:
                                    if (history.TransferType.Equals("camp"))
                                    {
                                        sb.Append(langconf.CampWithdrawn + " (" + langconf.Cancelled + ")").Append(Environment.NewLine);

                                        if (String.IsNullOrEmpty(history.DestinationName))
                                            sb.Append(agentName + "  ->  " + history.Destination);
                                        else
                                            sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                        images.Add(campWithdrawn);
                                    }
                                    else
                                    {
                                        sb.Append(langconf.TransferWithdrawn + " (" + langconf.Cancelled + ")").Append(Environment.NewLine);

                                        if (String.IsNullOrEmpty(history.DestinationName))
                                            sb.Append(agentName + "  ->  " + history.Destination);
                                        else
                                            sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                        images.Add(withdrawn);
                                    }
                                    break;

                                // A failed route uses the Aborted text, paired with the
                                // campReturned image for camps and the withdrawn image otherwise.
                                case ChannelHistoryTransferResult.RouteFailed:
                                    if (history.TransferType.Equals("camp"))
                                    {
                                        sb.Append(langconf.CampWithdrawn + " (" + langconf.Aborted + ")").Append(Environment.NewLine);

                                        if (String.IsNullOrEmpty(history.DestinationName))
                                            sb.Append(agentName + "  ->  " + history.Destination);
                                        else
                                            sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                        images.Add(campReturned);
                                    }
                                    else
                                    {
                                        sb.Append(langconf.TransferWithdrawn + " (" + langconf.Aborted + ")").Append(Environment.NewLine);

                                        if (String.IsNullOrEmpty(history.DestinationName))
                                            sb.Append(agentName + "  ->  " + history.Destination);
                                        else
                                            sb.Append(agentName + "  ->  " + history.DestinationName + " (" + history.Destination + ")");

                                        images.Add(withdrawn);
                                    }
                                    break;
                            }
                        }
                    }
                    if (sb.Length > 0)
                        strings.Add(sb.ToString());
                }

                // Rows are 30 pixels tall and start 5 pixels down. Images sit at x 0 and text at x
                // 20, and both are shifted by the scroll offsets so the content scrolls.
                int startx = 0;
                int indent = 20;
                int height = 30;

                int starty = 5;

                int scrollX = this.HorizontalScroll.Value;
                int scrollY = this.VerticalScroll.Value;

                // Draws from the last entry to the first, numbering each row by its 1-based list
                // position. With three entries, rows 3, 2 and 1 go at y 5, 35 and 65 before
                // scrolling, and starty ends at 95.
                for (int i = strings.Count - 1; i > -1; i--)
                {
                    e.Graphics.DrawImage(images[i], new Rectangle(startx - scrollX, starty - scrollY, images[i].Width, images[i].Height));
                    // The control width is the character budget, and the row rectangle becomes the
                    // tooltip region if the text gets cut.
                    e.Graphics.DrawString((i + 1) + ": " + EllipsisString(strings[i], f, this.Width, new Rectangle(new Point(startx, starty - scrollY), new Size(this.Width, height))),
                        f, fontBrush, indent - scrollX, starty - scrollY);
                    starty += height;
                }


                // The scroll height becomes the drawn content height, 95 in the three-row example.
                // With no rows, starty is still 5 and scrolling is turned off. The scroll width
                // keeps its earlier value.
                this.AutoScrollMinSize = (starty > 5) ? new Size(AutoScrollMinSize.Width, starty) : Size.Empty;
                mouseMoveTimer.Start();
            }
            else
            {
                this.AutoScrollMinSize = Size.Empty;
            }
        }

        /// <summary>
        /// Estimates how many characters fit in maxwidth from the width of a single "a" in the
        /// font, then shortens each line of s that does not fit. For example, a 300 pixel width and
        /// a 6 pixel "a" give maxChars 50, and a 60 character line becomes its first 47 characters
        /// plus "...". A newline is added only after the first line, so the two-line labels from
        /// OnPaint keep their break. If any line was shortened, the full text is registered as a
        /// tooltip for rect.
        /// </summary>
        private string EllipsisString(string s, Font f, float maxwidth, Rectangle rect)
        {
            StringBuilder sb = new StringBuilder();
            if (!String.IsNullOrEmpty(s))
            {
                using (Graphics g = this.CreateGraphics())
                {
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    SizeF averageCharSize = g.MeasureString("a", f, new PointF(0f, 0f), StringFormat.GenericTypographic);
                    int maxChars = (int)(maxwidth / averageCharSize.Width);

                    bool firstTry = true;
                    bool cutString = false;
                    foreach (string split in s.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
                    {
                        // Lines shorter than maxChars are kept whole. When maxChars is 3 or less,
                        // a line that does not fit is dropped rather than cut.
                        if (split.Length < maxChars)
                            sb.Append(split);
                        else if (maxChars > 3)
                        {
                            sb.Append(split.Substring(0, maxChars - 3) + "...");
                            cutString = true;
                        }

                        if (firstTry)
                        {
                            sb.Append(Environment.NewLine);
                            firstTry = false;
                        }
                    }

                    if (cutString)
                        toolTipHandler.Register(s, rect);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The timer is stopped and disposed along with the control, so its tick no longer touches
        /// this control once it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (mouseMoveTimer != null))
            {
                mouseMoveTimer.Stop();
                mouseMoveTimer.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ActiveCallViewHistoryInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ActiveCallViewHistoryInformation";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
