/*
 * Draws the details of the current call as stacked rows of icons and text inside a WinForms user
 * control. Init stores the category settings, state machine and icons, and each Set overload
 * stores the call data and its channel information, then asks for a repaint. OnPaint parses the
 * settings string into categories and draws each row, either through ActiveCallInfoDraw or inline.
 * It then records the total height for InfoHeight and registers the tooltip areas. Directory
 * fields that the channel information lacks are fetched on a thread-pool thread and appear on the
 * repaint that follows, while a 50 ms timer started by mouse movement shows the tooltip under the
 * cursor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using StateMachine;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using System.Text.RegularExpressions;
using Brivevan.Cs.Mod.User;
using System.Text;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls;
using System.Collections.Concurrent;

namespace Brivevan.Cs.Mod.Switch {
    /// <summary>
    /// Keeps the state of one call and paints it; the setters store values, most of them requesting
    /// a repaint, and all drawing happens in OnPaint.
    /// </summary>
    public class ActiveCallViewCallInformation : UserControl {
        private CallInformation forwardbycallinformation = CallInformation.Empty;
        /// <summary>
        /// Tag passed to every Log call in this class so its entries can be told apart.
        /// </summary>
        private const string logId = "ActiveCallViewCallInformation";
        private UserProvider userprovider = null;
        /// <summary>
        /// Set by the second Set overload. OnPaint invokes it with the cached user and casts the
        /// result to PresenceInfo, so it must accept one User argument and return a PresenceInfo;
        /// the presence row is drawn only while it is non-null.
        /// </summary>
        private Delegate presenceaggregator = null;
        /// <summary>
        /// Start time picked by Set when the incoming call tag differs from the stored one.
        /// </summary>
        private DateTime timeofcall;
        private StateMachine.StateMachine newStateMachine;
        /// <summary>
        /// Label text placed before the number in the Callback row for non-secretary calls; the
        /// first Set overload replaces this default, and the next field serves secretary calls.
        /// </summary>
        private string callbacknumber = "Callback number";
        private string dialbacknumber = "Dialback number";
        /// <summary>
        /// Shown instead of the queue name for the queuename field when the call is a secretary
        /// call.
        /// </summary>
        private string dialoutqueue = "Dialout queue";
        /// <summary>
        /// Holds the text rectangles registered during a paint; it is cleared at the start of each
        /// paint, so areas from the previous layout are dropped.
        /// </summary>
        private ToolTipHandler toolTipHandler;
        /// <summary>
        /// Polls the cursor every 50 ms once mouse movement has started it, and keeps running until
        /// the control is disposed.
        /// </summary>
        private System.Windows.Forms.Timer mouseMoveTimer;
        /// <summary>
        /// Bottom y of the last drawn layout, written at the end of each paint that completes and
        /// read through InfoHeight.
        /// </summary>
        private int infoHeight = 0;
        /// <summary>
        /// Compared with the incoming channel's tag in Set; reset to empty whenever Set receives
        /// null channel data.
        /// </summary>
        private string curZapZyTag = "";
        /// <summary>
        /// Maps a call tag to the time it was first seen. Set clears the map before each insert, so
        /// it holds at most one entry: the most recent new tag.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> timeofcalls = new ConcurrentDictionary<string, DateTime>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Optional number formatter used by FormatNumber; while it is null, numbers are shown as
        /// given.
        /// </summary>
        private StringFormatter formatter;

        /// <summary>
        /// Icons drawn at the left edge of the rows, loaded once in the constructor from the
        /// project resources.
        /// </summary>
        Image person;
        Image company;
        Image queue;
        Image originalTo;
        Image available;
        Image away;
        Image busy;
        Image offline;
        Image note;

        public ActiveCallViewCallInformation() {
            InitializeComponent();

            this.toolTipHandler = new ToolTipHandler();

            // The row and presence icons are cached in fields here, so OnPaint only reads fields.
            this.person = global::Brivevan.Cs.Mod.Switch.Properties.Resources.switch_caller_number;
            this.company = global::Brivevan.Cs.Mod.Switch.Properties.Resources.switch_company;
            this.queue = global::Brivevan.Cs.Mod.Switch.Properties.Resources.switch_queue;
            this.originalTo = global::Brivevan.Cs.Mod.Switch.Properties.Resources.switch_original_to;
            this.available = global::Brivevan.Cs.Mod.Switch.Properties.Resources.aggregated_available;
            this.away = global::Brivevan.Cs.Mod.Switch.Properties.Resources.aggregated_away;
            this.busy = global::Brivevan.Cs.Mod.Switch.Properties.Resources.aggregated_busy;
            this.offline = global::Brivevan.Cs.Mod.Switch.Properties.Resources.aggregated_offline;
            this.note = global::Brivevan.Cs.Mod.Switch.Properties.Resources.switch_note;

            // Mouse movement only starts the timer; the tooltip itself is chosen on the timer
            // tick.
            this.MouseMove += new MouseEventHandler(ActiveCallViewCallInformation_MouseMove);
            // Stops the timer when the control goes away, because no other code stops it once
            // started.
            this.Disposed += new EventHandler(ActiveCallViewCallInformation_Disposed);

            this.mouseMoveTimer = new System.Windows.Forms.Timer();
            // 50 ms between tooltip checks; each tick looks up the registered rectangle under the
            // cursor.
            this.mouseMoveTimer.Interval = 50;
            this.mouseMoveTimer.Tick += new EventHandler(this.mouseMoveTimer_Tick);
        }

        /// <summary>
        /// Write-only; storing a new value requests a repaint.
        /// </summary>
        public CallInformation ForwardedByCallInformation {
            set {
                this.forwardbycallinformation = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Stores the settings string that OnPaint parses, the state machine used in the Forwarding
        /// row to look up a queue's number, and the icons for the Callback and other-queue rows.
        /// Nothing is drawn or invalidated here; a later paint uses these values.
        /// </summary>
        public void Init(StateMachine.StateMachine newStateMachine, string settings, GScaleIcon icon_callback, GScaleIcon icon_other_queue) {
            this.activeCallInfo = settings;

            this.newStateMachine = newStateMachine;
            this.icon_callback = icon_callback;
            this.icon_other_queue = icon_other_queue;
        }

        /// <summary>
        /// Caller details for the current call. GotChannelInformation replaces it and a null Set
        /// clears it; most fields in ActiveCallInfoDraw try it before any other source.
        /// </summary>
        private ChannelInformation channelInformation = null;
        /// <summary>
        /// Replaces only the settings string; unlike the Set overloads it does not invalidate, so
        /// the new layout appears on the next paint.
        /// </summary>
        public void SetActiveCallInfo(string settings) {
            this.activeCallInfo = settings;
        }

        public void SetFormatter(StringFormatter formatter) {
            this.formatter = formatter;
        }


        /// <summary>
        /// The call being shown; while it is null, OnPaint draws rows only if channelInformation
        /// reports a match.
        /// </summary>
        ChannelData curChannelData = null;
        GScaleIcon icon_callback;
        GScaleIcon icon_other_queue;
        /// <summary>
        /// Supplies the area covered by the callback widget; AdjustHorizontalPos reads its width
        /// and height. A Set overload must have stored it before any paint that draws a row, or the
        /// row code throws into OnPaint's catch.
        /// </summary>
        CallbackControl callbackControl;

        /// <summary>
        /// Width subtracted from the callback control's width to find where shifted rows begin.
        /// </summary>
        int activeCallViewTimerStateWidth;

        /// <summary>
        /// Stores the call and refreshes its channel information, records the labels used by the
        /// Callback and queuename rows, and then requests a repaint. Null channel data clears the
        /// tag and channel information, so the next paint draws nothing unless new information
        /// arrives.
        /// </summary>
        public void Set(ChannelData channelData, CallbackControl callbackControl, UserProvider userprovider, string callback, string dialback, string dialoutqueue, int activeCallViewTimerStateWidth) {

            this.curChannelData = channelData; // Set also if null
            this.callbackControl = callbackControl;
            
            // A null call also drops the old channel information, so the previous caller's details
            // are not painted again.
            if (curChannelData == null) {
                this.curZapZyTag = "";
                channelInformation = null;
            }

            if (curChannelData != null) {
                // Pulls the full channel information from the call data and stores it as if it had
                // come from the cache; GotChannelInformation also invalidates once.
                GotChannelInformation(true, curChannelData.GetFullChannelInfo());
            }

            // A tag that differs from curZapZyTag gets a start time. For example, with tag A seen
            // first the map is {A: now}; Set with tag B clears it to {B: now}, so coming back to A
            // later counts as new again.
            if (channelData != null && curZapZyTag != channelData.ZyTag) {
                if(curChannelData != null)
                {
                    if (!timeofcalls.ContainsKey(curChannelData.ZyTag))
                    {
                        // An unseen tag empties the map and starts at the current UTC time.
                        timeofcalls.Clear();
                        DateTime now = DateTime.UtcNow;
                        timeofcalls.TryAdd(curChannelData.ZyTag, now);
                        timeofcall = now;
                    }
                    else
                    {
                        // A known tag keeps its stored time unless the call data reports a later
                        // call time, in which case the current local time is taken.
                        timeofcall = (curChannelData.CallTime > timeofcalls[channelData.ZyTag]) ? DateTime.Now : timeofcalls[channelData.ZyTag];
                    }
                }
            }

            if (channelData != null && channelData.ZyTag != "" && channelData.ZyTag.Equals(curZapZyTag)) {                
                curZapZyTag = channelData.ZyTag;
            }

            this.userprovider = userprovider;

            // Labels arrive with each Set and overwrite the defaults used by the Callback row and
            // the secretary queue name.
            this.callbacknumber = callback;
            this.dialbacknumber = dialback;
            this.dialoutqueue = dialoutqueue;
            
            this.callbackControl = callbackControl;
            this.activeCallViewTimerStateWidth = activeCallViewTimerStateWidth;

            // Repaint through the library's Invoke helper; GotChannelInformation above may already
            // have invalidated.
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
        }

        /// <summary>
        /// Works like the other overload, but instead of labels it stores the presence aggregator
        /// that enables the UniPres row.
        /// </summary>
        public void Set(ChannelData channelData, CallbackControl callbackControl, UserProvider userprovider, Delegate pressenceaggregator, int activeCallViewTimerStateWidth) {

            this.curChannelData = channelData; // Set also if null
            this.callbackControl = callbackControl;

            if (curChannelData == null) {
                this.curZapZyTag = "";
                channelInformation = null;
            }

            if (curChannelData != null) {
                GotChannelInformation(true, curChannelData.GetFullChannelInfo());
            }

            // Both overloads set curChannelData to channelData first, so once channelData is
            // non-null it can be read here without a separate null test.
            if (channelData != null &&
                curZapZyTag != channelData.ZyTag) {
                // Same single-entry time map as the first overload: an unseen tag resets the map
                // and starts at the current UTC time.
                if(!timeofcalls.ContainsKey(curChannelData.ZyTag))
                {
                    timeofcalls.Clear();
                    DateTime now = DateTime.UtcNow;
                    timeofcalls.TryAdd(curChannelData.ZyTag, now);
                    timeofcall = now;
                }
                else
                {
                    timeofcall = (curChannelData.CallTime > timeofcalls[channelData.ZyTag]) ? DateTime.Now : timeofcalls[channelData.ZyTag];
                }                
            }

            if (channelData != null && channelData.ZyTag != "" &&
                channelData.ZyTag.Equals(curZapZyTag))
            {
                curZapZyTag = channelData.ZyTag;
            }

            this.userprovider = userprovider;
            this.callbackControl = callbackControl;

            // A null aggregator turns off the UniPres row in OnPaint.
            this.presenceaggregator = pressenceaggregator;
            this.activeCallViewTimerStateWidth = activeCallViewTimerStateWidth;

            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
        }

        /// <summary>
        /// Stores the information and repaints; the cached flag only affects the log line.
        /// </summary>
        public void GotChannelInformation(bool cached, ChannelInformation information) {

            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, String.Format("GotChannelInformation, cached = {0}", cached));

            channelInformation = information;

            this.Invalidate();
        }

        /// <summary>
        /// Returns the x at which a row starting at origx should begin so that it clears the
        /// callback control. If the control's width minus activeCallViewTimerStateWidth reaches
        /// origx, and the row top (y plus this control's Top) is within the control's height, x
        /// moves two pixels past that width; otherwise origx is kept. Example: width 120, timer
        /// width 40, origx 2, y 7, Top 0 and height 50 give 80 &gt;= 2 and 7 &lt;= 50, so x = 82.
        /// </summary>
        int AdjustHorizontalPos(int callbackControlWidth, int callbackControlHeight, int origx, int y) {

            int xPos = origx;
            if (callbackControlWidth - activeCallViewTimerStateWidth >= origx && y + this.Top <= callbackControlHeight) {
                xPos = callbackControlWidth - activeCallViewTimerStateWidth + 2;
            }
            return xPos;
        }

        /// <summary>
        /// Directory user for the last fetched Dn; the Dn-based fields compare against its Dn and
        /// read from it only on a match.
        /// </summary>
        User.User usr = null;
        /// <summary>
        /// True while a fetch is queued or running; FetchUserFromDataBase starts no second fetch
        /// until SetFetchedUser clears it.
        /// </summary>
        bool fetchingUser = false;
        /// <summary>
        /// Shortens s to fit maxWidth by estimating a character count from the width of a single
        /// "a" in the font, rather than by measuring s itself. A string shorter than that count is
        /// kept; otherwise it is cut to the count minus three characters plus "...", and a count of
        /// three or less gives an empty result. Example: maxWidth 100 with an "a" 6.5 px wide gives
        /// 15, so a 20-character string becomes its first 12 characters plus "...". A 15-character
        /// string is cut as well. Null or empty input returns "".
        /// </summary>
        private string EllipsisString(string s, Font f, float maxWidth) {
            string result = "";
            int cliplength = 0;
            if (!string.IsNullOrEmpty(s)) {
                result = s;
                // A temporary Graphics for this control is created on each call just to measure,
                // and disposed at once.
                using ( Graphics g = this.CreateGraphics() ) {
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                    // GenericTypographic leaves out the extra padding that the default
                    // MeasureString format adds, so the per-character width is closer to the drawn
                    // glyph.
                    SizeF size = g.MeasureString("a", f, 
                                 new PointF(0f, 0f), StringFormat.GenericTypographic );

                    cliplength = (int)(maxWidth/size.Width);
                }

                if (s.Length < cliplength) {
                    result = s;
                }
                else if (cliplength > 3) {
                    result = s.Substring(0, cliplength - 3) + "...";
                }
                else {
                    result = "";
                }
            }

            return result;
        }

        /// <summary>
        /// Comma-separated category list such as Person{name;number}, set by Init or
        /// SetActiveCallInfo; a null or empty value draws no rows.
        /// </summary>
        private string activeCallInfo;

        /// <summary>
        /// Returns the bottom y of the last layout, which is 7 when call data was present but no
        /// row was drawn; it stays 0 until such a paint has completed.
        /// </summary>
        public int InfoHeight() {
            return infoHeight;
        }

        /// <summary>
        /// Lays out rows from top to bottom: ypos starts at 7 and each drawn row adds 18, or 21 for
        /// the Callback row, so rows appear in the order their categories have in activeCallInfo.
        /// Any exception inside, such as a null callbackControl or an entry without '{', is logged
        /// and ends the paint early, leaving infoHeight at its previous value.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            
            try {
                base.OnPaint(e);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                base.SuspendLayout();
                // Tooltip areas are rebuilt from scratch for the rows this paint draws.
                toolTipHandler.Clear();

                // Fixed 12 px Arial for every row; the text is aligned against the icon bottom
                // using the font's Height.
                Font f = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);

                Brush b = Brushes.Black;
                // Rows are drawn when there is call data, or when the channel information alone
                // reports a match.
                if (curChannelData != null || channelInformation?.FoundMatch == true) {
                    // lineWidth is the vertical step between rows; iconWidth is the gap between an
                    // icon and its text in the inline rows.
                    const int lineWidth = 18;
                    const int iconWidth = 13;

                    int org_xpos = 2;
                    int xpos = org_xpos;
                    int ypos = 7;


                    StringBuilder sb = new StringBuilder();
                    string clipped;
                    
                    
                    // Default x for text in the inline rows; the Callback and Forwarding rows
                    // recompute it after shifting xpos.
                    int xPhoneNumber = org_xpos + person.Width + iconWidth;
                    string formattedNumberString = "";
                    if (!string.IsNullOrEmpty(activeCallInfo)) {
                        // Entries are split on commas, which is why the fields inside the braces
                        // are separated by semicolons.
                        string[] infoarray = activeCallInfo.Split(',');

                        // Iterate through categories. E.g 'Person{name;number;email}'
                        foreach (string infoLine in infoarray) {
                            // categoryStart is -1 when an entry has no '{'; the Substring below
                            // then throws and the outer catch ends the paint.
                            int categoryEnd = 0;
                            int categoryStart = infoLine.IndexOf('{', categoryEnd);
                            // For "Person{name;number}" this yields "Person"; below, dataStart
                            // finds the '}' and infoData becomes "name;number".
                            string current_catagory = infoLine.Substring(categoryEnd, categoryStart - categoryEnd);

                            // Iterate through category info. E.g 'Person{name;number;email}' (name, number and email)
                            int dataEnd = categoryStart + 1;
                            int dataStart = infoLine.IndexOf('}', dataEnd);

                            // No closing '}' found for current info line. This will
                            // happen if the configuration is bad. So break in such cases
                            if (dataStart < 0) {
                                // Breaking also skips every later entry, so no row after a
                                // malformed entry is drawn.
                                break;
                            }

                            int type = 0;
                            string infoData = "";
                            // If this fails, infoData stays empty and ActiveCallInfoDraw draws
                            // nothing for the entry.
                            try {
                                infoData = infoLine.Substring(dataEnd, dataStart - dataEnd);
                            }
                            catch {
                                Log.LogErrorLowLevel(logId, String.Format("OnPaint. Getting infoData failed! index = {0}", dataEnd));
                            }

                            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, "OnPaint. currentCatagory = " + current_catagory + ", infoData = " + infoData);

                            // Person, Company, Notes and Misc all go through ActiveCallInfoDraw
                            // with a 13 px text gap, and each steps down a row only when something
                            // was drawn; Notes and Misc share the note icon at a fixed 12 x 13
                            // size.
                            switch (current_catagory) {
                                case "Person":
                                    type = 13;
                                    if (ActiveCallInfoDraw(person, person.Width, person.Height, infoData, e, f, b, org_xpos, ypos, type))
                                        ypos += lineWidth;
                                    break;
                                case "Company":
                                    type = 13;
                                    if (ActiveCallInfoDraw(company, company.Width, company.Height, infoData, e, f, b, org_xpos, ypos, type))
                                        ypos += lineWidth;
                                    break;
                                case "Notes":
                                    type = 13;
                                    if (ActiveCallInfoDraw(note, 12, 13, infoData, e, f, b, org_xpos, ypos, type))
                                        ypos += lineWidth;
                                    break;
                                case "Misc":
                                    type = 13;
                                    if (ActiveCallInfoDraw(note, 12, 13, infoData, e, f, b, org_xpos, ypos, type))
                                        ypos += lineWidth;
                                    break;
                                case "Queue":
                                    // The Queue row is skipped for plain outgoing calls (outgoing
                                    // and not a callback) but drawn for callback calls, with an 8
                                    // px text gap.
                                    if (curChannelData != null && (!(curChannelData.IsOutgoing && !curChannelData.IsCallback) || curChannelData.IsCallbackCall)) {
                                        type = 8;
                                        if (ActiveCallInfoDraw(queue, queue.Width, queue.Height, infoData, e, f, b, org_xpos, ypos, type))
                                            ypos += lineWidth;
                                    }
                                    break;
                                case "Callback":                                    
                                    // New X for general info
                                    xpos = AdjustHorizontalPos(callbackControl.GetWidth(), callbackControl.GetHeight(), 
                                                org_xpos, ypos);
                                    xPhoneNumber = xpos + person.Width + iconWidth;
                                    
                                    // Only callback calls with a non-empty callback number get a
                                    // row; the other cases only log when extended logging is on.
                                    if (curChannelData.IsCallback || curChannelData.IsCallbackCall) {
                                        if (!string.IsNullOrEmpty(curChannelData.CallbackNumber)) {
                                            // Secretary calls use the dialback label and all
                                            // others the callback label, each followed by the
                                            // number.
                                            if (curChannelData.IsSecretary) {
                                                clipped = dialbacknumber + " " + curChannelData.CallbackNumber;
                                            } else {
                                                clipped = callbacknumber + " " + curChannelData.CallbackNumber;
                                            }

                                            e.Graphics.DrawImage(icon_callback.Bitmap, new Rectangle(xpos, ypos, 
                                                                 icon_callback.Bitmap.Width, icon_callback.Bitmap.Height));

                                            // Set clipped name from big string and reduce „if text is too long“
                                            string clippedName = EllipsisString(clipped, f, this.Width - xPhoneNumber );

                                            // Draw clipped callback message
                                            e.Graphics.DrawString(clippedName, f, b, xPhoneNumber, ypos);
                                            // type is still 0 for this entry, so the tooltip spans
                                            // from xpos to the right edge of the control.
                                            toolTipHandler.Register(clippedName,
                                                new Rectangle(xpos, ypos, this.Width - (xpos + type), lineWidth));
                                            
                                            // Three extra pixels separate the callback row from
                                            // the row below it.
                                            ypos += lineWidth + 3;
                                        }
                                        else {
                                            if (Log.EnableExtendedLog) {
                                                Log.LogOkLowLevel(logId, "ChannelData CallbackNumber is empty");
                                            }
                                        }
                                    }
                                    else {
                                        if (Log.EnableExtendedLog) {
                                            Log.LogOkLowLevel(logId, "ChannelData is NOT a Callback / CallbackCall");
                                        }
                                    }
                                    break;
                                case "Forwarding":
                                    StringBuilder sb1 = new StringBuilder();
                                    bool first = true;
                                    bool yIncreaseNeeded = false;

                                    // New X for general info
                                    xpos = AdjustHorizontalPos(callbackControl.GetWidth(), callbackControl.GetHeight(), 
                                                org_xpos, ypos);
                                    xPhoneNumber = xpos + person.Width + iconWidth;

                                    // A forwarding row is drawn when the forwarded-by number or
                                    // the forwarded-by value is set and differs from the number
                                    // the state machine gives for this call's queue. A call whose
                                    // forwarding points at its own queue number therefore shows no
                                    // forwarding row.
                                    if ((!string.IsNullOrEmpty(curChannelData.ForwardedByPhoneNumber) &&
                                        curChannelData.ForwardedByPhoneNumber != newStateMachine.GetQueueNumber(curChannelData.QueueId))
                                        ||
                                        (!string.IsNullOrEmpty(curChannelData.ForwardedBy) &&
                                        curChannelData.ForwardedBy != newStateMachine.GetQueueNumber(curChannelData.QueueId))) {
                                        // topPadding moves only the forwarding icon 5 px right;
                                        // the text stays at xPhoneNumber.
                                        int topPadding = 5;
                                        // The phone number field is used over ForwardedBy when
                                        // both are set.
                                        if (!string.IsNullOrEmpty(curChannelData.ForwardedByPhoneNumber)) {
                                            formattedNumberString = FormatNumber(curChannelData.ForwardedByPhoneNumber);
                                        } else { 
                                            formattedNumberString = FormatNumber(curChannelData.ForwardedBy);
                                        }

                                        e.Graphics.DrawImage(originalTo, new Rectangle(xpos + topPadding, ypos, originalTo.Width, originalTo.Height));
                                        // With a name the text reads "name (number)"; without one,
                                        // only the formatted number is shown.
                                        string text = string.IsNullOrEmpty(curChannelData.ForwardedByName) ? 
                                                      formattedNumberString ?? "" : curChannelData.ForwardedByName + " (" + formattedNumberString + ")";

                                        // Set clipped name from big string and reduce „if text is too long“
                                        string clippedName = EllipsisString(text, f, this.Width - xPhoneNumber );

                                        // Draw clipped name
                                        e.Graphics.DrawString(clippedName, f, b, xPhoneNumber, ypos);

                                        if (!first)
                                            sb1.Append(", ");
                                        sb1.Append(clippedName);
                                        first = false;
                                        ypos += lineWidth;
                                        // Tells the queue part below that a forwarding row now
                                        // sits one line above the current ypos.
                                        yIncreaseNeeded = true;
                                    }
                                    // The first queue is shown when the call was forwarded to a
                                    // queue or now sits in a different queue from its first one,
                                    // except for secretary calls.
                                    if ((curChannelData.HistoricalState == Lib.Net.GateKeeper.services.Agent.Agent.HistoricalState.ForwardedToQueue || curChannelData.QueueId != curChannelData.FirstQueueId) && !curChannelData.IsSecretary) {
                                        if (yIncreaseNeeded) {
                                            // With a forwarding row already drawn, the first queue
                                            // goes on that same row at ypos - lineWidth, after the
                                            // forwarding text, and no new row is added.
                                            clipped = curChannelData.FirstQueue;

                                            // The offset is the measured width of the unclipped
                                            // forwarding text plus xPhoneNumber; it is added to
                                            // xpos for the icon and to xPhoneNumber for the text.
                                            int queueIconPosXOffsetFromString = 
												(int)e.Graphics.MeasureString( 
												string.IsNullOrEmpty(curChannelData.ForwardedByName) ? 
												formattedNumberString ?? "" : 
												curChannelData.ForwardedByName + " (" + formattedNumberString + ")", f).Width
                                                + xPhoneNumber;

                                            e.Graphics.DrawImage(icon_other_queue.Bitmap, new Rectangle(xpos + queueIconPosXOffsetFromString, ypos-lineWidth, 
                                                                 icon_other_queue.Bitmap.Width, icon_other_queue.Bitmap.Height));
                                            
														// Set clipped name from big string
														// and reduce „if text is too long“
														string clippedName = EllipsisString( clipped, f, this.Width - 
																		     (xPhoneNumber + queueIconPosXOffsetFromString) );

														// Draw clipped name
                                            e.Graphics.DrawString(clippedName, f, b, 
																xPhoneNumber + queueIconPosXOffsetFromString, ypos-lineWidth);

                                            if (!first)
                                                sb1.Append(", ");
                                            sb1.Append(clippedName);
                                            first = false;
                                        }
                                        else {
													// Without a forwarding row, the first queue gets a
													// row of its own; the icon is drawn only when one
													// was supplied.
													if ( icon_other_queue?.Bitmap != null ) {
														e.Graphics.DrawImage(icon_other_queue.Bitmap, new Rectangle(xpos, ypos, 
																icon_other_queue.Bitmap.Width, icon_other_queue.Bitmap.Height));
													}
                                            clipped = curChannelData.FirstQueue;

														// Set clipped name from big string
														// and reduce „if text is too long“
														string clippedName = EllipsisString( clipped, f, this.Width - xPhoneNumber );
														
														// Draw clipped name
                                            e.Graphics.DrawString(clippedName, f, b, xPhoneNumber, ypos);

                                            // Only this branch adds a row; the same-row branch
                                            // above leaves ypos unchanged.
                                            ypos += lineWidth;
                                            if (!first)
                                                sb1.Append(", ");
                                            sb1.Append(clippedName);
                                            first = false;
                                        }
                                    }

                                break;
                                // UniPres draws nothing inside the switch; its row is handled
                                // right after it.
                                case "UniPres":
                                    break;
                                default:
                                    break;
                            }

                            // The presence row needs a directory Dn on the channel information and
                            // a presence aggregator. If the cached user belongs to another Dn, a
                            // background fetch starts and this paint draws nothing for the row;
                            // the repaint after the fetch draws it.
                            if (current_catagory == "UniPres" && channelInformation != null && channelInformation.HasDn && presenceaggregator != null) {

                                xpos = org_xpos;
                                if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                    FetchUserFromDataBase(channelInformation.Dn);
                                }
                                else {
                                    // The aggregator is invoked late-bound with the cached user,
                                    // and its result must be a PresenceInfo or the cast throws
                                    // into the outer catch.
                                    PresenceInfo presenceinfo = (PresenceInfo)presenceaggregator.DynamicInvoke(usr);
                                    // Available, Away and Busy each draw their icon and the
                                    // calendar part of the presence message; any other status
                                    // draws nothing, yet ypos still advances below.
                                    switch (presenceinfo.Status) {
                                        case PresenceInfo.PresenceStatus.Available:
                                            e.Graphics.DrawImage(available, new Rectangle(xpos, ypos, available.Width,
                                                available.Height));
                                            // Text width is the control width minus the icon and
                                            // gap. The text y puts the text bottom one pixel below
                                            // the icon bottom: an icon 16 high and a font 14 high
                                            // place it at ypos + 3.
                                            clipped = EllipsisString(FormatMessage(presenceinfo.Message), f, this.Width - (xpos +
                                                available.Width + iconWidth));
                                            e.Graphics.DrawString(clipped, f, b, xpos + available.Width + iconWidth, ypos +
                                                available.Height - f.Height + 1);
                                            // type is 0 for UniPres, so the tooltip area reaches
                                            // the right edge.
                                            toolTipHandler.Register(clipped,
                                                new Rectangle(xpos, ypos, this.Width - (xpos + type), lineWidth));
                                            break;
                                        case PresenceInfo.PresenceStatus.Away:
                                            e.Graphics.DrawImage(away, new Rectangle(xpos, ypos, away.Width, away.Height));
                                            clipped = EllipsisString(FormatMessage(presenceinfo.Message), f, this.Width - (xpos +
                                                away.Width + iconWidth));
                                            e.Graphics.DrawString(clipped, f, b, xpos + away.Width + iconWidth, ypos +
                                                away.Height - f.Height + 1);
                                            toolTipHandler.Register(clipped,
                                                new Rectangle(xpos, ypos, this.Width - (xpos + type), lineWidth));
                                            break;
                                        case PresenceInfo.PresenceStatus.Busy:
                                            e.Graphics.DrawImage(busy, new Rectangle(xpos, ypos, busy.Width, busy.Height));
                                            clipped = EllipsisString(FormatMessage(presenceinfo.Message), f, this.Width -
                                                (xpos + busy.Width + iconWidth));
                                            e.Graphics.DrawString(clipped, f, b, xpos + busy.Width + iconWidth, ypos +
                                                busy.Height - f.Height + 1);
                                            toolTipHandler.Register(clipped,
                                                new Rectangle(xpos, ypos, this.Width - (xpos + type), lineWidth));
                                            break;
                                    }

                                    ypos += lineWidth;
                                }
                            }
                        }
                    }

                    // The final ypos becomes the reported height.
                    infoHeight = ypos;
                    base.ResumeLayout();
                }
            }
            catch (Exception ex) {
                // A paint failure is logged here and not rethrown.
                Log.LogExceptionLowLevel(logId, "Failed to paint active channel.", ex);
            }
        }

        /// <summary>
        /// Draws one icon row for a Person-style category. Each semicolon-separated field in data
        /// adds its value to one line, joined by ", ", and the row is drawn only when at least one
        /// field produced text; the true return tells OnPaint to step down. p is the gap between
        /// icon and text and grows by 8 for each queue color bar. Example: "name;number" with name
        /// Sales Desk and number 123 gives "Sales Desk, 123".
        /// </summary>
        private bool ActiveCallInfoDraw(Image icon, int iconWidth, int iconHeight, string data, PaintEventArgs e, Font font, Brush brush, int org_xpos, int ypos, int p) {
            // The row is shifted right when it overlaps the callback control at this y.
            int xpos = AdjustHorizontalPos(callbackControl.GetWidth(), callbackControl.GetHeight(), org_xpos, ypos);
            int y = ypos;
            int type = p;
            int width = iconWidth;
            int height = iconHeight;
            StringBuilder sb = new StringBuilder();
            // Get info set
            List<string> infoset = new List<string>();
            // Unknown field names fall through the switch and add nothing; an empty data string
            // yields one empty field.
            infoset.AddRange(data.Split(new[] { ';' }));
            // first controls the ", " separator, so values are joined without a leading comma.
            bool first = true;

            foreach (string info in infoset) {
                switch (info) {
                    case "name":
                        // When number is also requested and the looked-up name equals the
                        // extension, the name is skipped so the number does not appear twice.
                        if ( infoset.Contains( "number" ) &&
                             channelInformation != null &&
                             channelInformation.Name == curChannelData?.Extension ) {
                            break;
                        }
                        // The name is taken from the channel information first, then from the
                        // directory user for its Dn, then from the call data's own name.
                        if (channelInformation != null && channelInformation.HasName) {
                            if (!first)
                                sb.Append(", ");
                            sb.Append(channelInformation.Name);
                            first = false;
                        }
                        else if (channelInformation != null && channelInformation.HasDn) {
                            // Every Dn-based field works this way: if the cached user is for
                            // another Dn, a fetch starts and the field is left out, and the fetch
                            // ends with a repaint that finds the matching user and draws the
                            // field.
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation.Dn);
                            }
                            else {
                                string name = this.usr?.Name;
                                if (!string.IsNullOrEmpty(name)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(name);
                                    first = false;
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(curChannelData?.Name)) {
                            if ( infoset.Contains( "number" ) &&
                                 curChannelData?.Name == curChannelData?.Extension ) {
                                break;
                            }
                            if (!first)
                                sb.Append(", ");
                            sb.Append(curChannelData.Name);
                            first = false;
                        }

                        break;
                    case "number":
                        // Both branches print the extension with "sip:" removed and formatted;
                        // callback calls take the second branch.
                        if (curChannelData != null && !curChannelData.IsCallbackCall) {

                            if (!first)
                                sb.Append(", ");

                            // Example: "sip:1234" becomes "1234", which FormatNumber then hands to
                            // the formatter if one is set.
                            string dialedPhoneNumber = curChannelData?.Extension?.Replace("sip:", "");
                            string toexten = curChannelData?.ToExtension.Replace("sip:", "");
                            dialedPhoneNumber = FormatNumber(dialedPhoneNumber);
                            toexten = FormatNumber(toexten);
                            sb.Append(dialedPhoneNumber);
                            first = false;
                        }
                        else if (curChannelData != null && curChannelData.IsCallbackCall) {
                            if (!first) {
                                sb.Append(", ");
                            }
                            string cbnr = curChannelData?.Extension?.Replace("sip:", "");
                            cbnr = FormatNumber(cbnr);
                            sb.Append(cbnr);
                            first = false;
                        }
                        break;
                    case "email":
                        // email comes from the channel information, or else from the directory
                        // user's SMTP address.
                        if (channelInformation != null && channelInformation.HasEmail) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.Email);
                            first = false;
                        }
                        else if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation?.Dn);
                            }
                            else {
                                string email = this.usr?.SmtpAddress;
                                if (!string.IsNullOrEmpty(email)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(email);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "phonetype":
                        // phonetype has no directory fallback; it shows only when the channel
                        // information carries it.
                        if (channelInformation != null && channelInformation.HasNumberType) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.NumberType);
                            first = false;
                        }
                        break;
                    case "country":
                        // country comes only from the directory user, as does postalcode below;
                        // the channel information is not checked for either.
                        if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation?.Dn);
                            }
                            else {
                                string country = this.usr?.Country;
                                if (!string.IsNullOrEmpty(country)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(country);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "city":
                        if (channelInformation != null && channelInformation.HasCity) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.City);
                            first = false;
                        }
                        else if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation?.Dn);
                            }
                            else {
                                string city = this.usr?.City;
                                if (!string.IsNullOrEmpty(city)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(city);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "postalcode":
                        if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation?.Dn);
                            }
                            else {
                                string postalCode = this.usr?.PostalCode;
                                if (!string.IsNullOrEmpty(postalCode)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(postalCode);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "street":
                        if (channelInformation != null && channelInformation.HasStreetAddress) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.StreetAddress);
                            first = false;
                        }
                        else if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation.Dn);
                            }
                            else {
                                string street = this.usr?.StreetAddress;
                                if (!string.IsNullOrEmpty(street)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(street);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "company":
                        if (channelInformation != null && channelInformation.HasCompany) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.Company);
                            first = false;
                        }
                        else if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation.Dn);
                            }
                            else {
                                string company = this.usr?.Company;
                                if (!string.IsNullOrEmpty(company)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(company);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "orginization":
                        if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation.Dn);
                            }
                            else {
                                string orgination = this.usr?.Organization;
                                if (!string.IsNullOrEmpty(orgination)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(orgination);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "department":
                        if (channelInformation != null && channelInformation.HasDepartment) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.Department);
                            first = false;
                        }
                        else if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation.Dn);
                            }
                            else {
                                string department = this.usr?.Department;
                                if (!string.IsNullOrEmpty(department)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(department);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "title":
                        if (channelInformation != null && channelInformation.HasTitle) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.Title);
                            first = false;
                        }
                        else if (channelInformation != null && channelInformation.HasDn) {
                            if (!channelInformation.Dn.Equals(this.usr?.Dn)) {
                                FetchUserFromDataBase(channelInformation.Dn);
                            }
                            else {
                                string title = this.usr?.Title;
                                if (!string.IsNullOrEmpty(title)) {
                                    if (!first)
                                        sb.Append(", ");
                                    sb.Append(title);
                                    first = false;
                                }
                            }
                        }
                        break;
                    case "info":
                        string infoText = "";

                        // The info text is the channel information's info if present, else a mail
                        // subject, else social text flattened to one line.
                        if (channelInformation != null && channelInformation.HasInfo) {
                            infoText = channelInformation.Info;
                        }
                        else if (curChannelData != null && curChannelData.IsMail) {
                            infoText = curChannelData.MailSubject;
                        }
                        else if (curChannelData != null && curChannelData.IsSocial) {
                            infoText = curChannelData.SocialText.Replace("\n", " "); // replace line breaks with spaces
                        }

                        if (!string.IsNullOrEmpty(infoText)) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(infoText);
                            first = false;
                        }
                        break;
                    case "ivrdigits":
                        // The IVR digits come from the call data's QueueDigits and are wrapped in
                        // parentheses, e.g. "(12)".
                        string ivrDigits = curChannelData?.QueueDigits;
                        if (!string.IsNullOrEmpty(ivrDigits)) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append("(" + ivrDigits + ")");
                            first = false;
                        }
                        break;
                    case "priority":
                        // priority, queueweight, custid and custsegname come only from the channel
                        // information.
                        if (channelInformation != null && channelInformation.HasPriority) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.Priority);
                            first = false;
                        }
                        break;
                    case "queueweight":
                        if (channelInformation != null && channelInformation.HasQueueWeight) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.QueueWeight);
                            first = false;
                        }
                        break;
                    case "custid":
                        if (channelInformation != null && channelInformation.HasCustomerId) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.CustomerId);
                            first = false;
                        }
                        break;
                    case "custsegname":
                        if (channelInformation != null && channelInformation.HasCustomerSegmentName) {
                            if (!first)
                                sb.Append(", ");

                            sb.Append(channelInformation.CustomerSegmentName);
                            first = false;
                        }
                        break;
                    case "queuename":
                        // queuename adds a value whenever it is listed: the dialout queue label
                        // for secretary calls, the call's queue name otherwise.
                        if (!first) {
                            sb.Append(", ");
                        }
                        if (curChannelData.IsSecretary) {
                            sb.Append(dialoutqueue);
                        }
                        else {
                            sb.Append(curChannelData.Queue);
                        }
                        first = false;
                        break;
                    case "queuecolor":
                        string colorcode = curChannelData?.QueueColor;
                        // Only a '#' followed by six hex digits is used, and the pairs are read as
                        // red, green and blue, so "#FF8000" gives 255, 128, 0.
                        if (Regex.IsMatch(colorcode, @"[#]([0-9]|[a-f]|[A-F]){6}\b")) {
                            int r = Int32.Parse(colorcode.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                            int g = Int32.Parse(colorcode.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                            int b = Int32.Parse(colorcode.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                            Color color = Color.FromArgb(r, g, b);

                            int iconheight = 16;
                            int iconInfoWidth = 8;

                            if (color.A != 0) {
                                int r1 = color.R;
                                int g1 = color.G;
                                int b1 = color.B;
                                int areawidth = 8;

                                Color startColor = Color.FromArgb(30, r1, g1, b1);
                                Color endColor = Color.Transparent;
                                Graphics graphics = e.Graphics;
                                // The bar starts where the text would begin (xpos, plus the icon
                                // width, plus the current gap) and is 16 px high, reaching the
                                // right edge.
                                Rectangle rect = new Rectangle(type + xpos + width, y, this.Width, iconheight);

                                // A 4 px solid bar comes first, then a short fade from the full
                                // color to alpha 30 over the next few pixels, then a long fade to
                                // transparent across the rest of the row.
                                graphics.FillRectangle(
                                        new SolidBrush( color),
                                        new Rectangle(rect.X, rect.Y, 4, rect.Height));

                                System.Drawing.Drawing2D.LinearGradientBrush startBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                                    new System.Drawing.Point(rect.X + 3, rect.Y), 
                                                                    new System.Drawing.Point(rect.X + areawidth, rect.Y), color, startColor);
                                graphics.FillRectangle(startBrush, new Rectangle(new Point(rect.X + 3,  rect.Top),
                                new Size(areawidth-3, rect.Height)));

                                // The gradient brushes are disposed right after use; each paint
                                // creates new ones.
                                startBrush.Dispose();

                                System.Drawing.Drawing2D.LinearGradientBrush endBrush = 
                                    new System.Drawing.Drawing2D.LinearGradientBrush(
                                          new Point(rect.X + areawidth - 1, rect.Y), 
                                          new Point(rect.X + rect.Width, rect.Y), startColor, endColor);
                                graphics.FillRectangle(endBrush, 
                                        new Rectangle(new Point(rect.X + areawidth - 1, rect.Top),
                                        new Size(rect.Width - areawidth - 1, rect.Height)));

                                endBrush.Dispose();
                                // The row's text moves 8 px right so it starts after the bar.
                                // Because the text is drawn after the loop, this holds wherever
                                // queuecolor sits in the field list.
                                type += iconInfoWidth;
                            }
                        }
                        break;
                    case "queuetime":
                        if (curChannelData?.HasQueueWaitTime == true) {
                            TimeSpan queueWaitTimeSpan = curChannelData?.QueueWaitTime ?? new TimeSpan(0, 0, 0);
                            string queueTimeString = "00:00";
                            // With hours above zero the time shows as hh:mm:ss, otherwise as
                            // mm:ss: 1 h 5 min 9 s gives 01:05:09 and 4 min 7 s gives 04:07. Whole
                            // days are left out of both formats.
                            if (queueWaitTimeSpan.Hours > 0) {
                                queueTimeString = queueWaitTimeSpan.ToString("hh\\:mm\\:ss");
                            }
                            else {
                                queueTimeString = queueWaitTimeSpan.ToString("mm\\:ss");
                            }
                            if (!first) {
                                sb.Append(", ");
                            }
                            sb.Append("(" + queueTimeString + ")");
                            first = false;
                        }
                        break;
                }
            }

            // If nothing was collected, there is no icon, no text and no row step in OnPaint.
            if (sb.Length > 0) {
                // Tabs and line breaks are removed so the value stays on one line.
                string plainText = Regex.Replace(sb.ToString(), @"\t|\n|\r", "");
                e.Graphics.DrawImage(icon, new Rectangle(xpos, y, width, height));

                // Set clipped name from big string and reduce „if text is too long“
                string clippedName = EllipsisString(plainText, font, this.Width - (xpos + width + type));
                // Draw clipped name
                e.Graphics.DrawString(clippedName, font, brush, xpos + width + type, y + height - font.Height + 1);
                // The tooltip holds the full text rather than the clipped one, so hovering shows
                // what the ellipsis cut.
                toolTipHandler.Register(plainText, new Rectangle(xpos, y, this.Width - (xpos + type), height));
                return true;
            }
            return false;
        }

        /// <summary>
        /// FormatMessage extracts calendar entries from a presence message and returns them in 
        /// a formatted message.
        /// </summary>
        /// <param name="message"></param>
        /// <returns>forrmatted message</returns>
        private string FormatMessage(string message) {
            // Splits the message on "- " and keeps only the parts that start with Calendar and are
            // longer than nine characters. From each kept part it drops the first nine characters
            // and turns CRLF into spaces. Example: "Busy - Calendar: Meeting" yields " Meeting".
            // Kept parts are joined with no separator, and a message with no such part yields an
            // empty string.
            StringBuilder returnString = new StringBuilder("");
            string[] constituents;
            constituents = Regex.Split(message, "- ");
            foreach (string s in constituents) {
                if (s.StartsWith("Calendar")) {
                    if (s.Length > 9) {
                        string subittedString = s.Replace("\r\n", " ").Remove(0, 9);
                        returnString.Append(subittedString);
                    }
                }
            }
            return returnString.ToString();
        }

        /// <summary>
        /// FetchUserFromDatabase helper function for the "orgination" & "title" & "email" cases above.
        /// Any other fecthing of information will be implemented here to keep the code a litle cleaner.
        /// <paramref name="dn"></paramref>
        /// </summary>
        private void FetchUserFromDataBase(string dn) {
            // Starts at most one fetch at a time. A request for another Dn while a fetch runs is
            // dropped, and a later paint retries it because the cached Dn still differs.
            if (!fetchingUser && !string.IsNullOrEmpty(dn) && this.usr?.Dn.Equals(dn) != true) {
                fetchingUser = true;
                // The directory lookup runs on a thread-pool thread, so painting does not wait for
                // it.
                ThreadPool.QueueUserWorkItem(this.SetFetchedUser, dn);
            }
        }
        /// <summary>
        /// SetFetchedUser helper function for FetchFromDatabase.
        /// Fetchs User from UserProvider and repaints the control
        /// </summary>
        private void SetFetchedUser(object dn) {
            // Runs on the thread-pool thread: it replaces the cached user, clears the flag and
            // requests a repaint so the waiting fields are drawn.
            this.usr = userprovider.GetUserFromDn(dn.ToString());
            fetchingUser = false;
            Invalidate();
        }

        private void ActiveCallViewCallInformation_MouseMove(object sender, MouseEventArgs e) {
            // The timer is only started here; once running, it keeps polling.
            if (!this.mouseMoveTimer.Enabled) {
                this.mouseMoveTimer.Start();
            }
        }

        private void mouseMoveTimer_Tick(object sender, EventArgs e) {
            try {
                if (this.toolTipHandler != null) {
                    // Converts the screen cursor position to client coordinates so it can be
                    // matched against the rectangles registered in OnPaint.
                    this.toolTipHandler.SetToolTip(this, this.PointToClient(Control.MousePosition));
                }
            }
            catch (Exception ex) {
                // Failures are only logged, so the timer keeps ticking.
                Log.LogExceptionLowLevel(logId, "mouseMoveTimer_Tick: Failed", ex);
            }
        }

        private void ActiveCallViewCallInformation_Disposed(object sender, EventArgs e) {
            try {
                // Stops the polling timer so it no longer queries a disposed control.
                this.mouseMoveTimer.Stop();
            }
            catch (Exception ex) {
                Log.LogExceptionLowLevel(logId, "ActiveCallViewCallInformation_Disposed: Failed", ex);
            }
        }

        /// <summary>
        /// Null or empty numbers become an empty string; otherwise the formatter, when set, decides
        /// the display form.
        /// </summary>
        private string FormatNumber(string number) {
            if (string.IsNullOrEmpty(number)) {
                return "";
            }
            else if (formatter != null) {
                return formatter.FormatString(number);
            }
            return number;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults: transparent background, no automatic scaling, 4 px margins and a
        /// starting size of 197 x 182.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // ActiveCallViewCallInformation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ActiveCallViewCallInformation";
            this.Size = new System.Drawing.Size(197, 182);
            this.ResumeLayout(false);
        }
    }
}
