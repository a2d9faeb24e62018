/*
 * Adapts one SwitchQueue to the BaseQueueControl members that the agent bars, channel bars and
 * queue panel read. The constructor hooks the queue's subscriber, channel and update events.
 * Channel and update events are re-raised as this control's own, while a subscriber change first
 * reloads the cached subscription array and then raises QueueSubscribersChanged. Subscribers and
 * IsSubscribing read that cache under a lock, while SubscribersWithBackupReady, the counts and
 * QueueChannels query the queue directly. Clear runs the base cleanup and then unhooks what the
 * constructor hooked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using zap = Brivevan.Cs.Lib.Data.Sql.sqlZapSwitch;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
	/// <summary>
	/// Summary description for QueueControl.
	/// </summary>
	public class QueueControl : BaseQueueControl
    {
        #region Fields

        private IStateMachine statemachine;
        private SwitchQueue switchqueue;

		#endregion

		#region Events

		/// <summary>
		/// Raised from the queue's own events. Each raising handler checks for null first, so
		/// raising with no listeners does nothing.
		/// </summary>
		public override event EventHandler QueueSubscribersChanged;
        public override event EventHandler QueueChannelsChanged;
        public override event EventHandler QueueUpdated;

        #endregion

        #region Properties

        protected override string DisplayName
        {
            get
            {
                return switchqueue.DisplayName;
            }
        }

        public SwitchQueue GetSwitchQueue
        {
            get
            {
                return switchqueue;
            }
        }

        /// <summary>
        /// True when the state machine's own user subscribes to this queue.
        /// </summary>
        protected override bool IsSubscribed
        {
            get
            {
                return statemachine.CallManager.OwnUser.IsSubscribing(switchqueue);
            }
        }

        protected override int SubscribersCount
        {
            get
            {
                return switchqueue.QueueSubscribersCount;
            }
        }

        protected override int StandbyCount
        {
            get
            {
                return switchqueue.QueueBackupSubscribersCount;
            }
        }

		/// <summary>
		/// Copies the users out of the cached subscriptions under the lock, so the caller gets its
		/// own array to keep or sort.
		/// </summary>
		public override SwitchUser[] Subscribers
		{
			get
			{
				using (ZyLock.Lock(subs, "-")) {
					SwitchUser[] ret = new SwitchUser[subs.Length];
					for(int i = 0; i < subs.Length; i++)
						ret[i] = subs[i].SwitchUser;

					return ret;
				}
			}
		}

		/// <summary>
		/// Reads the queue's current subscriptions rather than the cache and returns a fresh array
		/// each call. Sorting it, as the agents bar does, therefore leaves the queue's list
		/// untouched.
		/// </summary>
		public override SwitchUser[] SubscribersWithBackupReady
		{
            get
            {
                ISwitchQueueUserClientSubscription[] subscribers = this.switchqueue.QueueSubscribers;
                SwitchUser[] ret = new SwitchUser[subscribers.Length];
                for (int i = 0; i < subscribers.Length; i++)
                {
                    ret[i] = subscribers[i].SwitchUser;
                }

                return ret;
            }
        }

        /// <summary>
        /// Asks the queue manager for this queue's channels, keeping only those without an owner.
        /// </summary>
        public override SwitchChannel[] QueueChannels
        {
			get
			{
				return this.statemachine.QueueManager.GetSwitchChannels(switchqueue, new Predicate<SwitchChannel>(this.QueueChannelsNoOwner));
            }
        }

        #endregion

        /// <summary>
        /// Cached subscriptions, replaced by LoadSubs. It starts empty so the lock and the loops
        /// work before the first load.
        /// </summary>
        private ISwitchQueueUserClientSubscription[] subs = new ISwitchQueueUserClientSubscription[0];

		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-only constructor. statemachine and switchqueue stay null, so the queue-backed
        /// members cannot be used.
        /// </summary>
        public QueueControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
		}
		public QueueControl(IStateMachine statemachine, SwitchQueue switchqueue, QueuesControl.ILanguage lang)
			: base(statemachine, switchqueue, lang)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            this.statemachine = statemachine;
			this.switchqueue = switchqueue;
            this.switchqueue.QueueSubscribersChanged += new EventHandler(this.switchqueue_QueueSubscribersChanged);
            this.switchqueue.QueueChannelsChanged += new EventHandler(this.switchqueue_QueueChannelsChanged);
			this.switchqueue.SwitchQueueUpdated += new EventHandler(this.switchqueue_SwitchQueueUpdated);
		
			// Fills the cache at construction so Subscribers and IsSubscribing have data before
			// any change event.
			LoadSubs();
		}

        #region Methods

        /// <summary>
        /// The delegates removed here match those added in the constructor, because delegate
        /// equality compares target and method.
        /// </summary>
        protected override void Clear()
        {
            base.Clear();

            this.switchqueue.QueueSubscribersChanged -= new EventHandler(this.switchqueue_QueueSubscribersChanged);
            this.switchqueue.QueueChannelsChanged -= new EventHandler(this.switchqueue_QueueChannelsChanged);
			this.switchqueue.SwitchQueueUpdated -= new EventHandler(this.switchqueue_SwitchQueueUpdated);
		}

        #endregion

        #region Delegates

        private bool QueueChannelsNoOwner(SwitchChannel switchchannel)
        {
            return !switchchannel.HasOwner;
        }

        #endregion

        #region EventHandlers

        private void switchqueue_SwitchQueueUpdated(object sender, EventArgs e)
        {
            if (this.QueueUpdated != null)
            {
                this.QueueUpdated(sender, e);
            }
        }

        private void switchqueue_QueueChannelsChanged(object sender, System.EventArgs e)
        {
            if (QueueChannelsChanged != null)
            {
                QueueChannelsChanged(sender, e);
            }
        }

        private void switchqueue_QueueSubscribersChanged(object sender, System.EventArgs e)
        {
			LoadSubs();
		}

		/// <summary>
		/// Swaps the cache under the lock, then notifies listeners with the queue as sender. The
		/// agents bar, for example, repaints on this event.
		/// </summary>
		private void LoadSubs()
		{
			using (ZyLock.Lock(subs, "-"))
				subs = switchqueue.QueueSubscribers;

			if (QueueSubscribersChanged != null)
			{
				QueueSubscribersChanged(switchqueue, EventArgs.Empty);
			}
		}

        #endregion

        #region Unattended transfer and calback redirect
        
        /// <summary>
        /// Puts the channel back into this queue as a public call through the call manager.
        /// </summary>
        protected override void TransferUnattended(SwitchChannel switchchannel)
        {
            statemachine.CallManager.EnqueueAsPublic(switchchannel, switchqueue);
        }

        /// <summary>
        /// Linear search of the cached subscriptions using SwitchUser.Equals. The agents bar calls
        /// this for every user update.
        /// </summary>
        public override bool IsSubscribing(SwitchUser switchuser)
        {
			using (ZyLock.Lock(subs, "-")) {
				for(int i = 0; i < subs.Length; i++)
					if (subs[i].SwitchUser.Equals(switchuser))
						return true;

				return false;
			}
		}

		/// <summary>
		/// Redirects a callback channel to this queue, reporting the callback status as Success.
		/// </summary>
		protected override void Redirect(SwitchChannel switchchannel)
        {
            statemachine.CallManager.CallbackRedirect(switchchannel, switchqueue, SwitchChannelCallbackStatusResult.Success);
        }

        #endregion
        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch { }
        }

        #endregion // Dispose

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
		#endregion
	}
}
