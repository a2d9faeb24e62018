using System;
using System.Collections.Generic;
using System.Drawing;


namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Wachtrij en gerelateerde data.
    /// </summary>
    public class SwitchQueue : IComparable<SwitchQueue>, IDisposable, IEquatable<SwitchQueue>
    {
        // unique colorcodes for queues
        private static int colorcodecounter = 0;
        /// <summary>
        /// Palette of 18 ARGB values for queue colours; values repeat only in pattern, not exactly,
        /// so 18 queues can hold distinct codes.
        /// </summary>
        private static int[] colorcodes = new int[]{
            Color.FromArgb(250, 0, 0).ToArgb(), 
            Color.FromArgb(0, 250, 0).ToArgb(), 
            Color.FromArgb(0, 0, 250).ToArgb(),
            Color.FromArgb(200, 200, 0).ToArgb(), 
            Color.FromArgb(200, 0, 200).ToArgb(), 
            Color.FromArgb(0, 200, 200).ToArgb(),
            Color.FromArgb(160, 0, 0).ToArgb(), 
            Color.FromArgb(0, 160, 0).ToArgb(), 
            Color.FromArgb(0, 0, 160).ToArgb(),
            Color.FromArgb(130, 130, 0).ToArgb(), 
            Color.FromArgb(130, 0, 130).ToArgb(), 
            Color.FromArgb(0, 130, 130).ToArgb(),
            Color.FromArgb(100, 0, 0).ToArgb(), 
            Color.FromArgb(0, 100, 0).ToArgb(), 
            Color.FromArgb(0, 0, 100).ToArgb(),
            Color.FromArgb(80, 80, 0).ToArgb(), 
            Color.FromArgb(80, 0, 80).ToArgb(), 
            Color.FromArgb(0, 80, 80).ToArgb()
        };

        /// <summary>
        /// Starts palette assignment from the first colour again.
        /// </summary>
        internal static void ResetColorCodeCounter()
        {
            colorcodecounter = 0;
        }

        /// <summary>
        /// A SwitchQueue variable with an empty instance
        /// </summary>
        public static SwitchQueue Empty
        {
            get { return empty; }
        }

        // variables
        private int colorcode = 0;
        /// <summary>
        /// Settable fields that raise SwitchQueueUpdated on change; the Zap.Queue holds the name
        /// that defines identity.
        /// </summary>
        private int limit = 0;
        private int warn_sec = 0;
        private int warn_len = 0;
        private string displayName = string.Empty;
        private string queuenumber = "";
        private SwitchQueueType queuetype = SwitchQueueType.Switch;
        /// <summary>
        /// Defaults to one second of wrap-up when not configured.
        /// </summary>
        private int wrapupseconds = 1;
        private bool useCallerLookupFromFirstQueue = false;
        private bool isPublic = false;
        private string callbackCallerid = string.Empty;
        private string callReasons;
        private bool reasonMultiSelect = false;
        private bool reasonForced = false;
        private int callerlookupid = 0;
        private string callerlookupname = string.Empty;

        // private variables
        private static readonly SwitchQueue empty = new SwitchQueue(new Zap.Queue("-empty-", 0, 0, 0, 0, 0, 0, 0, 0, false, 0, false, true, "", 0, false, false, 0), StateMachine.EmptyQueueManager);
        

        // private internal data
        private IQueueManager queuemanager;
        private Zap.Queue zapqueue;

        // events
        /// <summary>
        /// A queue has changed
        /// </summary>
        public event EventHandler SwitchQueueUpdated;
        /// <summary>
        /// Called when the subscribers of this queue have changed
        /// </summary>
        public event EventHandler QueueSubscribersChanged;
        /// <summary>
        /// Called when the channels of this queue have changed
        /// </summary>
        public event EventHandler QueueChannelsChanged;

        /// <summary>
        /// Identifier of the color code of the queue.
        /// </summary>
        public int ColorCode
        {
            // Every setter of this kind raises SwitchQueueUpdated even when the value is
            // unchanged.
            get { return colorcode; }
            set { colorcode = value; OnSwitchQueueUpdated(EventArgs.Empty); }
        }

        /// <summary>
        /// Limit of waiting switch channels in queue before switching to external overflow queue <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueLimit">Configuration</see>
        /// </summary>
        public int Limit
        {
            get { return limit; }
            set { limit = value; OnSwitchQueueUpdated(EventArgs.Empty); }
        }

        /// <summary>
        /// Limit of seconds in queue before switching to external overflow queue <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueWarnSec">Configuration</see>
        /// </summary>
        public int WarnSec
        {
            get { return warn_sec; }
            set { warn_sec = value; OnSwitchQueueUpdated(EventArgs.Empty); }
        }

        /// <summary>
        /// Warning length of the queue <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueWarnLen">Configuration</see>
        /// </summary>
        public int WarnLen
        {
            get { return warn_len; }
            set { warn_len = value; OnSwitchQueueUpdated(EventArgs.Empty); }
        }

        /// <summary>
        /// Presentation name of the queue <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueName">Configuration</see>
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; OnSwitchQueueUpdated(EventArgs.Empty); }
        }

        /// <summary>
        /// Number of the queue <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueQueueNumber">Configuration</see>
        /// </summary>
        public string QueueNumber
        {
            get { return queuenumber; }
            set { queuenumber = value; OnSwitchQueueUpdated(EventArgs.Empty); }
        }

        /// <summary>
        /// Type of the queue <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueQueueType">Configuration</see>
        /// </summary>
        public SwitchQueueType QueueType
        {
            get { return queuetype; }
            set { queuetype = value; OnSwitchQueueUpdated(EventArgs.Empty); }
        }

        /// <summary>
        /// Seconds for wrapping 
        /// </summary>
        public int WrapupSeconds
        {
            get { return wrapupseconds; }
            set { wrapupseconds = value; OnSwitchQueueUpdated(EventArgs.Empty); }
        }

        /// <summary>
        /// Use/force caller lookup from queue taking over the call <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueCallerLookup">Configuration</see>
        /// </summary>
        public bool UseCallerLookupFromFirstQueue
        {
            get { return useCallerLookupFromFirstQueue; }
            // The settings from here through CallerLookupName change silently: no
            // SwitchQueueUpdated is raised for them.
            set { useCallerLookupFromFirstQueue = value; }
        }

        /// <summary>
        /// Public or presonel queue <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueIsPublic">Configuration</see>
        /// </summary>
        public bool IsPublic
        {
            get { return isPublic; }
            set { isPublic = value; }
        }

        /// <summary>
        /// Telephone number rendered to queue operators when queue is public and they have enabled the callor button <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueCallbackCallerid">Configuration</see>
        /// </summary>
        public string CallbackCallerid
        {
            get { return callbackCallerid; }
            set { callbackCallerid = value; }
        }

        /// <summary>
        /// List of reasons( comma delimited ) for calling this queue <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueCallReasons">Configuration</see>
        /// </summary>
        public string CallReasons
        {
            get { return callReasons; }
            set { callReasons = value; }
        }

        /// <summary>
        /// Call reason may be a comma seperated list <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueReasonMultiSelect">Configuration</see>
        /// </summary>
        public bool ReasonMultiSelect
        {
            get { return reasonMultiSelect; }
            set { reasonMultiSelect = value; }
        }

        /// <summary>
        /// call reason is forced ( can't be removed ) for Individual calls <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueReasonForced">Configuration</see>
        /// </summary>
        public bool ReasonForced
        {
            get { return reasonForced; }
            set { reasonForced = value; }
        }

        /// <summary>
        /// ID of caller lookup table <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueCallerLookupID">Configuration</see>
        /// </summary>
        public int CallerLookupId
        {
            get { return callerlookupid; }
            set { callerlookupid = value; }
        }

        /// <summary>
        /// Name of caller lookup table <see cref="Brivevan.Cs.Mod.ID.SwitchID.SwitchQueueCallerLookupName">Configuration</see>
        /// </summary>
        public string CallerLookupName
        {
            get { return callerlookupname; }
            set { callerlookupname = value; }
        }

        /// <summary>
        /// Is call hold queue
        /// </summary>
        public bool IsHoldQueue
        {
            get
            {
                // Matches only the exact, case-sensitive reserved name; a null zapqueue after
                // Dispose makes this throw.
                return (zapqueue.Queuename.Equals(HOLD_QUEUE));
            }
        }

        /// <summary>
        /// Is park switch queue
        /// </summary>
        public bool IsParkQueue
        {
            get
            {
                return (zapqueue.Queuename.Equals(PARK_QUEUE));
            }
        }

        /// <summary>
        /// Name of call hold queue
        /// </summary>
        public static string HOLD_QUEUE
        {
            get { return hold_queue; }
        }

        /// <summary>
        /// Name of call park queue
        /// </summary>
        public static string PARK_QUEUE
        {
            get { return park_queue; }
        }
        private static readonly string hold_queue = "ZyQueueOnhold";
        private static readonly string park_queue = "ZyQueueOnPark";

        /// <summary>
        /// Whether instance is the empty SwitchQueue <see cref="Brivevan.Cs.Mod.Switch.SwitchQueue.Empty"/>
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Reference comparison with the shared Empty instance; Equals compares queue names
                // and would also match any queue named like the empty one.
                return this == Empty; // don't remove!
            }
        }

        /// <summary>
        /// Get the queue object
        /// </summary>
        public Zap.Queue ZapQueue
        {
            get
            {
                return this.zapqueue;
            }
        }

        /// <summary>
        /// Get the queue name 
        /// </summary>
        public string QueueName
        {
            get { return this.zapqueue.Queuename; }
        }

        /// <summary>
        /// Array of  subscribers in this queue.
        /// </summary>
        public ISwitchQueueUserClientSubscription[] QueueSubscribers
        {
            get
            {
                // Subscribers and channels are not stored here; every access asks the queue
                // manager again, so repeated reads can differ.
                return this.queuemanager.GetQueueUserSubscriptions(this);
            }
        }

        /// <summary>
        /// Number of subscribers in this queue. Optimized to faster response on large subscriber counts 
        /// </summary>
        public int QueueSubscribersCount
        {
            get
            {
                return this.queuemanager.GetQueueUserSubscriptionsCount(this);
            }
        }

        /// <summary>
        /// Number of ready backup subscribers in this queue, zero when standby is active
        /// </summary>
        public int QueueBackupSubscribersCount
        {
            get
            {
                // While standby is active the backup count is reported as zero without asking the
                // queue manager.
                return ZapQueue.StandbyActive ? 0 : this.queuemanager.GetQueueUserSubscriptionsBackupReadyOnlyCount(this);
            }
        }

        /// <summary>
        /// Queue may use backup subscribers if it has no primary subscribers
        /// </summary>
        public bool IsStandbyActive
        {
            get { return ZapQueue.StandbyActive; }
        }


        /// <summary>
        /// Array of calls in this queue.
        /// </summary>
        public SwitchChannel[] QueueChannels
        {
            get
            {
                return this.queuemanager.GetSwitchChannels(this);
            }
        }

        /// <summary>
        /// Number of calls in this queue.
        /// Optimized for faster response on large channel counts
        /// </summary>
        public int QueueChannelsCount
        {
            get
            {
                return this.queuemanager.GetSwitchChannelsCount(this);
            }
        }

        /// <summary>
        /// Longest time in queue, in whole seconds, among the channels that report a queue start
        /// time; zero when none do. For example, a start 75.8 seconds ago yields 75.
        /// </summary>
        public int QueueChannelsMaxDurationCount
        {
            get
            {
                int count = 0;
                foreach (SwitchChannel sc in QueueChannels)
                {
                    DateTime datetime;
                    if (sc.CallDurationQueue(out datetime))
                    {
                        // Uses local time, so the start time must be local as well for the
                        // difference to be meaningful.
                        TimeSpan callduration = DateTime.Now - datetime;
                        // Compares against the fractional value, then truncates; a duration of 0.4
                        // seconds leaves the count at zero.
                        if (count < callduration.TotalSeconds)
                            count = (int)callduration.TotalSeconds;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Constructs a new queue.
        /// </summary>
        /// <param name="zapqueue">queue from switchmanager.</param>
        /// <param name="queuemanager">Used by the queue to query for instances.</param>
        public SwitchQueue(Zap.Queue zapqueue, IQueueManager queuemanager)
        {
            this.zapqueue = zapqueue;
            this.queuemanager = queuemanager;
            // Starts transparent rather than taking a palette entry; a colour from the palette
            // must be set through ColorCode.
            this.colorcode = Color.Transparent.ToArgb();
        }

        /// <summary>
        /// Frees memory
        /// </summary>
        public void Dispose()
        {
            // Drops subscribers of only two events; SwitchQueueUpdated handlers stay attached.
            // After this, name-based members such as Equals, GetHashCode and ToString throw
            // because zapqueue is null.
            QueueChannelsChanged = null;
            QueueSubscribersChanged = null;
            zapqueue = null;
        }

        /// <summary>
        /// Swaps the underlying queue without raising any event; if the new queue has a different
        /// name, equality and hash change, so a copy stored in a hash set or dictionary can no
        /// longer be found.
        /// </summary>
        internal void SetZapQueue(Zap.Queue queue)
        {
            this.zapqueue = queue;
        }

        /// <summary>
        /// Subscribe current user ( who ) to this queue
        /// </summary>
        public void Subscribe(QueueSubscriptionRole role, int skill)
        {
            queuemanager.Subscribe(this, role, skill);
        }

        /// <summary>
        /// Unsubscribe current user ( who ) to this queue
        /// </summary>
        public void Unsubscribe()
        {
            queuemanager.Unsubscribe(this);
        }

        public SwitchChannel[] GetSwitchChannels(Predicate<SwitchChannel> predicate)
        {
            return queuemanager.GetSwitchChannels(this, predicate);
        }

        public int GetSwitchChannelsCount(Predicate<SwitchChannel> predicate)
        {
            return queuemanager.GetSwitchChannelsCount(this, predicate);
        }

        /// <summary> 
        /// Subscribers of the queue have changed
        /// </summary>
        internal void OnQueueSubscribersChanged()
        {
            OnQueueSubscribersChanged(EventArgs.Empty);
        }

        /// <summary> 
        /// Channels of the queue have changed
        /// </summary>
        internal void OnQueueChannelsChanged()
        {
            OnQueueChannelsChanged(EventArgs.Empty);
        }

        /// <summary> 
        /// Subscribers of the queue have changed
        /// </summary>
        /// <param name="e"></param>
        private void OnQueueSubscribersChanged(EventArgs e)
        {
            // Checks then invokes the field directly, so a handler removed on another thread
            // between the two steps can still cause a NullReferenceException.
            if (this.QueueSubscribersChanged != null)
                this.QueueSubscribersChanged(this, e);
        }

        /// <summary> 
        /// Channels of the queue have changed
        /// </summary>
        /// <param name="e"></param>
        private void OnQueueChannelsChanged(EventArgs e)
        {
            if (this.QueueChannelsChanged != null)
                this.QueueChannelsChanged(this, e);
        }


        /// <summary>
        /// Queue has been updated
        /// </summary>
        internal void OnSwitchQueueUpdated()
        {
            OnSwitchQueueUpdated(EventArgs.Empty);
        }

        /// <summary>
        /// Queue has been updated
        /// </summary>
        /// <param name="e"></param>
        private void OnSwitchQueueUpdated(EventArgs e)
        {
            if (this.SwitchQueueUpdated != null)
                this.SwitchQueueUpdated(this, e);
        }

        /// <summary>
        /// Orders queues by name with the culture-sensitive string comparison, while Equals uses
        /// ordinal name equality, so the two may disagree for some names.
        /// </summary>
        int IComparable<SwitchQueue>.CompareTo(SwitchQueue switchqueue)
        {
            return this.zapqueue.Queuename.CompareTo(switchqueue.zapqueue.Queuename);
        }

        #region IEquatable<SwitchQueue> Members
        /// <summary>
        /// Bepaalt of het object gelijk is aan het opgegeven object.
        /// </summary>
        /// <param name="other">
        /// Het  <see cref="SwitchQueue">SwitchQueue</see>-object waarmee vergeleken moet worden.
        /// </param>
        public bool Equals(SwitchQueue other)
        {
            // Two queues are equal when their names match, whatever their settings; a null
            // argument throws.
            return this.zapqueue.Queuename.Equals(other.zapqueue.Queuename);
        }
        #endregion

        /// <summary>
        /// Bepaalt of het object gelijk is aan het opgegeven object
        /// </summary>
        /// <param name="obj">
        /// Het object waarmee vergeleken moet worden.
        /// </param>
        public override bool Equals(object obj)
        {
            if (obj is SwitchQueue)
                return Equals(obj as SwitchQueue);
            return false;
        }

        /// <summary>
        /// Haalt de waarde van de hash op voor dit object.
        /// </summary>
        public override int GetHashCode()
        {
            // Hash taken from the name only, consistent with Equals.
            return this.zapqueue.Queuename.GetHashCode();
        }

        /// <summary>
        /// This methods returns the textual representation of this instance.
        /// </summary>
        /// <returns>The text string that indicates the current identification.</returns>
        /// <remarks>
        /// <p>The tostring method returns the textual Switch queue name.</p>
        /// </remarks>
        public override string ToString()
        {
            return this.zapqueue.Queuename;
        }
    }

    /// <summary>
    /// Supplies data for queues .
    /// </summary>
    /// <remarks>
    /// <p>The SwitchQueueEventArgs contains
    /// the new <see cref="Brivevan.Cs.Mod.Switch.SwitchQueue">SwitchQueue</see> instance.</p>
    /// </remarks>
    /// <seealso cref="Brivevan.Cs.Mod.Switch.SwitchQueue">SwitchQueue</seealso>
    public class SwitchQueueEventArgs : EventArgs
    {
        private SwitchQueue switchqueue;

        /// <summary>
        /// Get the SwitchQueue instance.
        /// </summary>
        public SwitchQueue SwitchQueue
        {
            get { return switchqueue; }
        }

        /// <summary>
        /// Constructs a new queue eventargs instance.
        /// </summary>
        /// <param name="switchqueue">The SwitchQueue instance that caused the event.</param>
        public SwitchQueueEventArgs(SwitchQueue switchqueue)
        {
            this.switchqueue = switchqueue;
        }
    }
}
