/*
 * Shows the switch's users in an MDI child grid and describes a call destination. UserView is the
 * SwitchUser grid. UserViewWindow hosts it and listens to the connection manager, the queue
 * manager and, in advanced mode, a queue filter. Every such change goes through a 100 ms one-shot
 * timer into a thread-pool rebuild of the grid's collection. Destination wraps a Zap.Destination
 * and finds, on construction, the switch user the destination points at. It also caches
 * CallInformation from the state machine's call manager and fetches it again when it has no number
 * or when another tag is asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using System.Drawing;
using System.ComponentModel;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;

using Zap;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;

using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch.Properties;
using Brivevan.Cs.Mod.ID;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Grid of SwitchUser rows backed by its own GridSource; the window replaces the source's
    /// Collection with a newly built list on each refresh.
    /// </summary>
    public class UserView : MdiGrid<SwitchUser>
    {
        private System.ComponentModel.IContainer components = null;

        public UserView()
            : base(new GridSource<SwitchUser>())
        {
            OutOfIndexValue = SwitchUser.Empty;
            InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
    }

    public class UserViewWindow : MdiChildForm
    {
        private System.ComponentModel.IContainer components = null;

        private UserView userView;

        #region Public members

        public UserView UserView
        {
            get { return userView; }
        }

        #endregion

        public SwitchChannel OwnSwitchchannel
        {
            get
            {
                return ownswitchchannel;
            }
            set
            {
                ownswitchchannel = value;
            }
        }

        private SwitchUser switchuser = SwitchUser.Empty;

        /// <summary>
        /// Fixed at construction. When true, the Filter button is created and the queue filter is
        /// optional; when false, the list is always limited to users who share the own user's queue
        /// subscriptions.
        /// </summary>
        private bool isadvancedswitch = false;

        private IConnectionManager connectionmanager;
        private IQueueManager queuemanager;

        /// <summary>
        /// Created only in advanced mode and null otherwise, which is why SetUsers reads it only
        /// when isadvancedswitch is set.
        /// </summary>
        private QueueFilterDropDownButton filter;

        public QueueFilterDropDownButton Filter
        {
            get { return filter; }
        }

        private SwitchChannel ownswitchchannel = null;

        /// <summary>
        /// Raised after a grid column click, once OwnSwitchchannel has been refreshed.
        /// </summary>
        public event EventHandler OnColumnClicked;

        /// <summary>
        /// Debounce timer, replaced on every change notification.
        /// </summary>
        private System.Timers.Timer beginSetUsersTimer;

        private SingleMethodConstruct setusermethodconstruct = new SingleMethodConstruct();

        public UserViewWindow(IConnectionManager connectionmanager, IQueueManager queuemanager, bool advancedswitch)
            : base("UserView")
        {
            InitializeComponent();

            this.Name = "UserViewWindow";
            this.Text = "UserViewWindow";

            // For setting users afterwards
            this.connectionmanager = connectionmanager;
            // The user, queue subscriber and filter handlers all just call WaitBeginSetUsers, so a
            // burst of notifications leads to one rebuild.
            this.connectionmanager.SwitchUsersChanged += new System.EventHandler(connectionmanager_SwitchUsersChanged);

            this.queuemanager = queuemanager;
            this.queuemanager.SwitchQueueSubscribersChanged += new SwitchQueueEventHandler(queuemanager_SwitchQueueSubscribersChanged);

            this.userView.ColumnClicked += new System.EventHandler(userView_ColumnClicked);

            isadvancedswitch = advancedswitch;

            SetControls();

            if (isadvancedswitch)
            {
                HideToolStrip = false;

                // The filter starts on All, so advanced mode first shows users from every queue.
                filter = new QueueFilterDropDownButton();
                filter.FilterChanged += new EventHandler(userfilterbutton_FilterChanged);
                filter.SourceText = "Filters";

                filter.AddDropDownButton(QueueFilterDropDownButton.FilterType.All, "All");
                filter.AddDropDownButton(QueueFilterDropDownButton.FilterType.MyQueues, "Same Queues");
                filter.ClickFilterItem(QueueFilterDropDownButton.FilterType.All);


                RegisterToolStripItem(filter);
            }


        }


        private void userfilterbutton_FilterChanged(object sender, EventArgs e)
        {
            WaitBeginSetUsers();
        }

        void queuemanager_SwitchQueueSubscribersChanged(object sender, SwitchQueueEventArgs e)
        {
            WaitBeginSetUsers();
        }


        void connectionmanager_SwitchUsersChanged(object sender, System.EventArgs e)
        {
            WaitBeginSetUsers();
        }

        /// <summary>
        /// Restarts a 100 ms one-shot countdown; stopping the previous timer drops its pending
        /// refresh. Example: events at 0, 40 and 90 ms give a single rebuild at about 190 ms.
        /// </summary>
        private void WaitBeginSetUsers()
        {
            if (beginSetUsersTimer != null)
            {
                beginSetUsersTimer.Stop();
            }
            beginSetUsersTimer = new System.Timers.Timer(100);
            beginSetUsersTimer.Elapsed += new ElapsedEventHandler(BeginSetUsers);
            beginSetUsersTimer.AutoReset = false;
            beginSetUsersTimer.Start();
        }

        /// <summary>
        /// With no SynchronizingObject set, Elapsed runs on a pool thread; the rebuild is queued as
        /// its own work item.
        /// </summary>
        private void BeginSetUsers(object sender, ElapsedEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(SetUsers));
        }

        /// <summary>
        /// Builds the visible user list off the UI thread and hands it to the grid source in one
        /// assignment. If the own user is empty, the list stays empty and the grid is cleared.
        /// </summary>
        void SetUsers(object state)
        {
            using (setusermethodconstruct)
            {

                List<SwitchUser> l = new List<SwitchUser>();

                SwitchUser own = connectionmanager.OwnUser;

                if (own.IsEmpty == false)
                {

                    l.AddRange(connectionmanager.SwitchUsers);

                    // Advanced mode filters by queue only when Same Queues is chosen; the empty
                    // else keeps everyone for All.
                    if (isadvancedswitch)
                        if (filter.Filter == QueueFilterDropDownButton.FilterType.MyQueues)
                        {
                            l.RemoveAll(u => own.HasSameQueueSubscriptions(u) == false);
                        }
                        else { }
                    else
                    {
                        l.RemoveAll(u => own.HasSameQueueSubscriptions(u) == false);
                    }

                    // Restricted and inactive users are dropped in both modes, after the queue
                    // filter.
                    l.RemoveAll(u => u.ZapUser.Access == AccessLevel.Restricted);
                    l.RemoveAll(u => u.ZapUser.WorkState.State == UserWorkState.Inactive);

                    // The own user is added back when Contains doesn't find it, even if a filter
                    // above removed it, so the list is never empty here.
                    if (l.Contains(own) == false)
                    {
                        l.Add(own);
                    }

                    // Orders by display text using string.CompareTo, which compares by culture, so
                    // the own user takes its alphabetical place.
                    l.Sort((s1, s2) => s1.ToString().CompareTo(s2.ToString()));
                }

                userView.GridSource.Collection = l;
            }
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            SetControls();
        }

        /// <summary>
        /// Pins the grid to panel1's top-left corner at the panel's full size, replacing the
        /// designer's 30,32 location and 75x23 size.
        /// </summary>
        private void SetControls()
        {
            userView.Location = Point.Empty;
            userView.Size = panel1.Size;
        }

        /// <summary>
        /// OnClick raises the window's own Click first. OwnSwitchchannel is then read from the own
        /// user's switch link before OnColumnClicked fires, so handlers of that event see the
        /// current channel.
        /// </summary>
        private void userView_ColumnClicked(object sender, EventArgs e)
        {
            OnClick(e);
            OwnSwitchchannel = connectionmanager.OwnUserProxy.OwnUser.SwitchLink.SwitchChannel;
            this.ColumnClicked(this, new EventArgs());
        }

        private void ColumnClicked(object sender, System.EventArgs e)
        {
            if (OnColumnClicked != null)
            {
                OnColumnClicked(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a new delegate works because delegates for the same method and target
                // compare equal; without this, the managers would keep calling into a disposed
                // window.
                connectionmanager.SwitchUsersChanged -= new System.EventHandler(connectionmanager_SwitchUsersChanged);
                queuemanager.SwitchQueueSubscribersChanged -= new SwitchQueueEventHandler(queuemanager_SwitchQueueSubscribersChanged);
                if (beginSetUsersTimer != null)
                {
                    // Stops a pending countdown so that this timer queues no rebuild after
                    // disposal.
                    beginSetUsersTimer.Stop();
                }
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.userView = new UserView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.userView);
            this.panel1.Size = new System.Drawing.Size(302, 302);
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // userView
            // 
            this.userView.AllowDrop = true;
            this.userView.AutoScrollMinSize = new System.Drawing.Size(0, 40);
            this.userView.ClearSelectedOnSourceUpdate = true;
            this.userView.EnterKeyEnabled = true;
            this.userView.Location = new System.Drawing.Point(30, 32);
            this.userView.Name = "userView";
            this.userView.PaintEnabled = true;
            this.userView.ReselectFirstAllways = false;
            this.userView.RowHeight = 20;
            this.userView.Size = new System.Drawing.Size(75, 23);
            this.userView.TabIndex = 0;
            // 
            // UserViewWindow
            // 
            this.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.ClientSize = new System.Drawing.Size(304, 322);
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.HeaderForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Name = "UserViewWindow";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }


    /// <summary>
    /// Call destination keyed by its ZapDestination: equality, hashing and text all go to it, while
    /// the state machine supplies the matching switch user and the call information.
    /// </summary>
    public class Destination
    {
        public static readonly Destination Empty = new Destination(StateMachine.Empty, string.Empty, string.Empty);
        /// <summary>
        /// Built with the same arguments as Empty but a separate object, so IsEmpty, which compares
        /// references, is false for it.
        /// </summary>
        public static readonly Destination Trivial = new Destination(StateMachine.Empty, string.Empty, string.Empty);

        public readonly Zap.Destination ZapDestination;

        /// <summary>
        /// Starts without a number, so the first CallInformation call that has a state machine and
        /// an extension fetches it.
        /// </summary>
        private CallInformation callinformation = new CallInformation("", "");

        private IStateMachine statemachine;

        /// <summary>
        /// Returns the cached information unless it lacks a number or was fetched for another tag;
        /// then, if a state machine and an extension exist, it asks the call manager again.
        /// Example: cached for tag "" with a number, then called with "A" gives a fetch; called
        /// again with "A" returns the cached copy.
        /// </summary>
        public CallInformation CallInformation(string zapZyTag = "")
        {
            using(callinformation.Lock())
            {
                if ((callinformation.HasNumber == false || callinformation.ZapZyTag != zapZyTag) && statemachine != null && !string.IsNullOrEmpty(this.ZapDestination.Extension))
                {
                    callinformation = statemachine.CallManager.GetCallInformation("", this.ZapDestination.Extension, zapZyTag);
                    Log.LogOkLowLevel("Destination", string.Format("GetCallinformation: HasNumber = {0}, HasZapZyTag = {1}, ZapDestination.Extension = {2}, callinformation.ZapZyTag = {3}, zapZyTag = {4}, Number = {5}, Name = {6}", callinformation.HasNumber, callinformation.HasZapZyTag, ZapDestination.Extension, callinformation.ZapZyTag, zapZyTag, callinformation.Number, callinformation.Name));
                }
                return callinformation;
            }
        }

        public string Extension
        {
            get { return ZapDestination.Extension; }
        }

        public string SipTrunk
        {
            get { return ZapDestination.SipTrunk; }
        }

        public bool HasExtension
        {
            get
            {
                return string.IsNullOrEmpty(Extension) == false;
            }
        }

        private SwitchUser extensionasswitchuser = SwitchUser.Empty;

        public SwitchUser ExtensionAsSwitchUser
        {
            get { return extensionasswitchuser; }
        }

        public bool IsEmpty
        {
            get
            {
                return this == Destination.Empty;
            }
        }

        /// <summary>
        /// statemachine and ZapDestination are set before the scan because IsDestination receives
        /// this object. The first matching switch user wins; with no match, ExtensionAsSwitchUser
        /// stays SwitchUser.Empty.
        /// </summary>
        public Destination(IStateMachine statemachine, Zap.Destination dest)
        {
            this.statemachine = statemachine;
            this.ZapDestination = dest;

            List<SwitchUser> l = new List<SwitchUser>(statemachine.ConnectionManager.SwitchUsers);
            for (int d = 0; d < l.Count; d++)
                if (l[d].IsDestination(this))
                {
                    this.extensionasswitchuser = l[d];
                    break;
                }
        }

        public Destination(IStateMachine statemachine, string siptrunk, string extension)
            : this(statemachine, new Zap.Destination(siptrunk, extension))
        {
        }

        /// <summary>
        /// Two destinations are equal when their ZapDestination values are, regardless of state
        /// machine or cached call information; GetHashCode uses the same key.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Destination)
            {
                Destination dest = (obj as Destination);
                return this.ZapDestination.Equals(dest.ZapDestination);
            }
            else return false;
        }

        public override int GetHashCode()
        {
            return this.ZapDestination.GetHashCode();
        }

        public override string ToString()
        {
            return this.ZapDestination.ToString();
        }

        public CallInformation RequestInvalidate(Control c, string zapZyTag = "")
        {
            return RequestCallback(
                delegate
                {
                    Invoke.Invalidate(c);
                },
                zapZyTag);
        }

        /// <summary>
        /// The tag-aware lookup can replace the callinformation field, so the IsUpdatedOnce check
        /// reads the new object. The callback is attached only while that object has not been
        /// updated once; otherwise the caller gets it back with no subscription.
        /// </summary>
        public CallInformation RequestCallback(MethodInvoker callback, string zapZyTag)
        {
            using(callinformation.Lock())
            {
            
                CallInformation c = CallInformation(zapZyTag);

                if (callinformation.IsUpdatedOnce == false)
                {
                    c.Updated += delegate(object o, EventArgs e)
                    {
                        callback();
                    };
                }
                return c;
            }
        }

        /// <summary>
        /// Same as RequestCallback, for a SetInformationCallback with an optional tag.
        /// </summary>
        public CallInformation RequestCallBack(SetInformationCallback callback, string zapZyTag = "")
        {
            using (callinformation.Lock())
            {
                CallInformation c = CallInformation(zapZyTag);

                if (callinformation.IsUpdatedOnce == false)
                {
                    c.Updated += delegate(object o, EventArgs e)
                    {
                        callback();
                    };
                }
                return c;
            }
        }
    }
}
