/*
 * Holds one user's subscription to one switch queue in two forms: a config form built by
 * FromConfig, which carries the queue settings but no live user or queue, and a client form built
 * by the public constructor, which links a live SwitchUser and SwitchQueue and leaves most
 * settings at their defaults. The config settings are read through explicit
 * ISwitchQueueUserConfigSubscription members, so callers must hold the object as that interface.
 * The live pair is read through ISwitchQueueUserClientSubscription, whose getters throw while the
 * pair is still the Empty placeholder. Equality, hashing and ordering look at the user and queue,
 * not at the config settings.
 */
using System;

namespace Brivevan.Cs.Mod.Switch
{
	public class SwitchQueueUserSubscription:
		IDisposable,
		ISwitchQueueUserConfigSubscription,
		ISwitchQueueUserClientSubscription,
		IComparable<ISwitchQueueUserClientSubscription>,
		IEquatable<ISwitchQueueUserClientSubscription>
	{

		/// <summary>
		/// Factory for the config form; it only forwards its arguments, in the same order, to the
		/// private constructor.
		/// </summary>
		public static SwitchQueueUserSubscription FromConfig(
			string queuename,
			QueueSubscriptionRole subscriptionrole,
			int skill,
			string language,
			int priority,
			string number,
			int limit,
			int warn_sec,
			int warn_len,
			int backupenter,
			int backupleave,
			string displayName,
			int backupenterseconds,
			int backupleaveseconds,
			SwitchQueueType queuetype,
			int wrapupseconds,
			int callerlookupid,
			string callerlookupname,
			bool useCallerLookupFromFirstQueue,
			bool isPublic,
			string callReasons,
			bool reasonMultiSelect,
			bool reasonForced,
			int queueColor,
			string personalDn,
			bool zyDeskRedirect,
			string callbackCallerid,
			SwitchQueueHandlerType queueHandlerType)
		{
			return new SwitchQueueUserSubscription(queuename,
													subscriptionrole,
													skill,
													language,
													priority,
													number,
													limit,
													warn_sec,
													warn_len,
													backupenter,
													backupleave,
													displayName,
													backupenterseconds,
													backupleaveseconds,
													queuetype,
													wrapupseconds,
													callerlookupid,
													callerlookupname,
													useCallerLookupFromFirstQueue,
													isPublic,
													callReasons,
													reasonMultiSelect,
													reasonForced,
													queueColor,
													personalDn,
													zyDeskRedirect,
													callbackCallerid,
													queueHandlerType);
		}

		#region Members

		/// <summary>
		/// Set to SwitchUser.Empty by the config constructor and to the given user by the public
		/// one; Dispose sets it to null.
		/// </summary>
		private SwitchUser switchuser;
		/// <summary>
		/// Same lifecycle as switchuser: Empty after FromConfig, the live queue after the public
		/// constructor, null after Dispose.
		/// </summary>
		private SwitchQueue switchqueue;
		private QueueSubscriptionRole subscriptionrole;
		private int skill;
		private string queuename;
		private string displayName;
		private string language;
		private int priority;
		private string number;
		private int limit;
		private int warn_sec;
		private int warn_len;
		/// <summary>
		/// Channel thresholds: HasValidBackupChannelValues needs leave to be at least 0 and enter
		/// to be strictly above leave.
		/// </summary>
		private int backupenterchannels;
		private int backupleavechannels;
		/// <summary>
		/// Second thresholds, checked the same way as the channel pair by
		/// HasValidBackupSecondValues.
		/// </summary>
		private int backupenterseconds;
		private int backupleaveseconds;
		private SwitchQueueType queuetype;
		private int wrapupseconds;
		private int callerlookupid;
		private string callerlookupname;
		private bool useCallerLookupFromFirstQueue;
		private bool isPublic;
		private string callReasons;
		/// <summary>
		/// These initializers matter only for the public constructor; the private one overwrites
		/// each of them from its arguments.
		/// </summary>
		private bool reasonMultiSelect = false;
		private bool reasonForced = false;
		/// <summary>
		/// The default colour is the ARGB integer of Color.Transparent.
		/// </summary>
		private int queueColor = System.Drawing.Color.Transparent.ToArgb();
		private string personalDn = string.Empty;
		private bool zyDeskRedirect = false;
		private string callbackCallerid = string.Empty;
		/// <summary>
		/// Readonly, so it is fixed at construction; the public constructor leaves it Unknown.
		/// </summary>
		private readonly SwitchQueueHandlerType queueHandlerType = SwitchQueueHandlerType.Unknown;
		#endregion

		#region Properties.

		/// <summary>
		/// Explicit implementation, visible only through the client interface. It throws while the
		/// user is still the Empty placeholder, which is the case for every object built by
		/// FromConfig.
		/// </summary>
		SwitchUser ISwitchQueueUserClientSubscription.SwitchUser
		{
			get
			{
				if (switchuser == SwitchUser.Empty)
				{
					throw new Exception("SwitchUser not available!");
				}
				return switchuser;
			}
		}

		/// <summary>
		/// Same guard for the queue. CompareTo and the IEquatable Equals read the other side
		/// through these getters, so they throw when the other object is a
		/// SwitchQueueUserSubscription built by FromConfig.
		/// </summary>
		SwitchQueue ISwitchQueueUserClientSubscription.SwitchQueue
		{
			get
			{
				if (switchqueue == SwitchQueue.Empty)
				{
					throw new Exception("SwitchQueue not available!");
				}
				return switchqueue;
			}
		}

		/// <summary>
		/// The same role field backs the SubscriptionRole member of both interfaces.
		/// </summary>
		QueueSubscriptionRole ISwitchQueueUserClientSubscription.SubscriptionRole
		{
			get { return subscriptionrole; }
		}

		QueueSubscriptionRole ISwitchQueueUserConfigSubscription.SubscriptionRole
		{
			get { return subscriptionrole; }
		}

		int ISwitchQueueUserConfigSubscription.Skill
		{
			get { return skill; }
		}

		string ISwitchQueueUserConfigSubscription.QueueName
		{
			get { return queuename; }
		}

		string ISwitchQueueUserConfigSubscription.DisplayName
		{
			get { return displayName; }
		}

		string ISwitchQueueUserConfigSubscription.Language
		{
			get { return language; }
		}

		int ISwitchQueueUserConfigSubscription.Priority
		{
			get { return priority; }
		}

		string ISwitchQueueUserConfigSubscription.Number
		{
			get { return number; }
		}

		int ISwitchQueueUserConfigSubscription.Limit
		{
			get { return limit; }
		}

		int ISwitchQueueUserConfigSubscription.WarnSec
		{
			get { return warn_sec; }
		}

		int ISwitchQueueUserConfigSubscription.WarnLen
		{
			get { return warn_len; }
		}

		int ISwitchQueueUserConfigSubscription.BackupEnterChannels
		{
			get { return backupenterchannels; }
		}

		int ISwitchQueueUserConfigSubscription.BackupLeaveChannels
		{
			get { return backupleavechannels; }
		}

		int ISwitchQueueUserConfigSubscription.BackupEnterSeconds
		{
			get { return backupenterseconds; }
		}

		int ISwitchQueueUserConfigSubscription.BackupLeaveSeconds
		{
			get { return backupleaveseconds; }
		}

		/// <summary>
		/// True only when leave is at least 0 and enter is strictly greater: leave 2 with enter 5
		/// gives true, leave 3 with enter 3 gives false, and leave -1 gives false whatever enter
		/// is.
		/// </summary>
		bool ISwitchQueueUserConfigSubscription.HasValidBackupChannelValues
		{
			get { return backupleavechannels > -1 && backupenterchannels > backupleavechannels; }
		}

		/// <summary>
		/// Same rule on the seconds pair: leave 0 with enter 30 is valid, while 0 with 0 is not.
		/// </summary>
		bool ISwitchQueueUserConfigSubscription.HasValidBackupSecondValues
		{
			get { return backupleaveseconds > -1 && backupenterseconds > backupleaveseconds; }
		}

		/// <summary>
		/// Both seconds are zero. This pair fails HasValidBackupSecondValues, since 0 is not
		/// greater than 0, so the two checks describe separate cases.
		/// </summary>
		bool ISwitchQueueUserConfigSubscription.HasZeroDefinedBackupSecondValues
		{
			get { return backupleaveseconds == 0 && backupenterseconds == 0; }
		}

		/// <summary>
		/// Channel counterpart of the zero check above; 0 with 0 likewise fails
		/// HasValidBackupChannelValues.
		/// </summary>
		bool ISwitchQueueUserConfigSubscription.HasZeroDefinedBackupChannelValues
		{
			get { return backupleavechannels == 0 && backupenterchannels == 0; }
		}

		/// <summary>
		/// The public members from here on can be read without an interface cast. After the public
		/// constructor they hold 0, null or false, except the fields that have initializers.
		/// </summary>
		public SwitchQueueType QueueType
		{
			get { return queuetype; }
		}

		public int WrapupSeconds
		{
			get { return wrapupseconds; }
		}

		public int CallerLookupId
		{
			get { return callerlookupid; }
		}

		public string CallerLookupName
		{
			get { return callerlookupname; }
		}

		public bool UseCallerLookupFromFirstQueue
		{
			get { return this.useCallerLookupFromFirstQueue; }
		}

		public bool IsPublic
		{
			get { return isPublic; }
		}

		public string CallReasons
		{
			get { return callReasons; }
		}

		public bool ReasonMultiSelect
        {
			get { return reasonMultiSelect; }
        }

		public bool ReasonForced
        {
			get { return reasonForced; }
        }

		public int QueueColor
        {
			get { return queueColor; }
        }

		public string PersonalDn
        {
			get { return personalDn; }
        }

		public bool ZyDeskRedirect
        {
			get { return zyDeskRedirect; }
        }

		public string CallbackCallerid
        {
			get { return callbackCallerid; }
        }

		public SwitchQueueHandlerType QueueHandlerType
        {
			get { return queueHandlerType; }
        }

		#endregion

		/// <summary>
		/// Stores every setting and puts the Empty placeholders in for the user and queue;
		/// backupenter and backupleave become the channel thresholds.
		/// </summary>
		private SwitchQueueUserSubscription(
			string queuename,
			QueueSubscriptionRole subscriptionrole,
			int skill,
			string language,
			int priority,
			string number,
			int limit,
			int warn_sec,
			int warn_len,
			int backupenter,
			int backupleave,
			string displayName,
			int backupenterseconds,
			int backupleaveseconds,
			SwitchQueueType queuetype,
			int wrapupseconds,
			int callerlookupid,
			string callerlookupname,
			bool useCallerLookupFromFirstQueue,
			bool isPublic,
			string callReasons,
			bool reasonMultiSelect,
			bool reasonForced,
			int queueColor,
			string personalDn,
			bool zyDeskRedirect,
			string callbackCallerid,
			SwitchQueueHandlerType queueHandlerType)

		{
			// Empty rather than null, so the client getters can detect that no live queue or user
			// is attached.
			switchqueue = SwitchQueue.Empty;
			this.queuename = queuename;
			this.displayName = displayName;
			switchuser = SwitchUser.Empty;
			this.subscriptionrole = subscriptionrole;
			this.skill = skill;
			this.language = language;
			this.priority = priority;
			this.number = number;
			this.limit = limit;
			this.warn_len = warn_len;
			this.warn_sec = warn_sec;
			this.backupenterchannels = backupenter;
			this.backupleavechannels = backupleave;
			this.backupenterseconds = backupenterseconds;
			this.backupleaveseconds = backupleaveseconds;
			this.queuetype = queuetype;
			this.wrapupseconds = wrapupseconds;
			this.callerlookupid = callerlookupid;
			this.callerlookupname = callerlookupname;
			this.useCallerLookupFromFirstQueue = useCallerLookupFromFirstQueue;
			this.isPublic = isPublic;
			this.callReasons = callReasons;
			this.reasonMultiSelect = reasonMultiSelect;
			this.reasonForced = reasonForced;
			this.queueColor = queueColor;
			this.personalDn = personalDn;
			this.zyDeskRedirect = zyDeskRedirect;
			this.callbackCallerid = callbackCallerid;
			this.queueHandlerType = queueHandlerType;
		}

		/// <summary>
		/// Takes the queue name from the live queue's ZapQueue, so switchqueue must not be null
		/// here. All config settings keep their defaults.
		/// </summary>
		public SwitchQueueUserSubscription(SwitchQueue switchqueue, SwitchUser switchuser, QueueSubscriptionRole role)
		{
			this.switchqueue = switchqueue;
			this.queuename = switchqueue.ZapQueue.Queuename;
			this.switchuser = switchuser;
			this.subscriptionrole = role;
		}

		/// <summary>
		/// Drops the references to the user and queue, so the object must not be compared or hashed
		/// after Dispose.
		/// </summary>
		public void Dispose()
		{
			switchqueue = null;
			switchuser = null;
		}

		/// <summary>
		/// Matches only another SwitchQueueUserSubscription with an equal user, an equal queue and
		/// an equal queue name; any other type, including null, gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is SwitchQueueUserSubscription)
			{
				SwitchQueueUserSubscription u = obj as SwitchQueueUserSubscription;
				return switchuser.Equals(u.switchuser) && switchqueue.Equals(u.switchqueue) && queuename.Equals(u.queuename);
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Joins the two hash codes into a string such as "17 42" and hashes that string.
			// Leaving out queuename still gives equal objects equal hashes, since Equals also
			// requires an equal user and queue.
			return (switchuser.GetHashCode() + " " + switchqueue.GetHashCode()).GetHashCode();
		}

		#region IComparable<ISwitchQueueUserClientSubscription> Members

		/// <summary>
		/// Orders by username first and by queue name only on a tie: users "anna" and "bert" sort
		/// by name whatever their queues, while two "anna" entries sort by QueueName.
		/// </summary>
		public int CompareTo(ISwitchQueueUserClientSubscription other)
		{
			int comparison = switchuser.Username.CompareTo(other.SwitchUser.Username);
			if (comparison == 0)
			{
				return switchqueue.QueueName.CompareTo(other.SwitchQueue.QueueName);
			}
			else
			{
				return comparison;
			}
		}

		#endregion

		#region IEquatable<ISwitchQueueUserClientSubscription> Members

		/// <summary>
		/// Unlike Equals(object), this compares only the user and the queue, not queuename, and it
		/// reads the other side through the interface getters.
		/// </summary>
		public bool Equals(ISwitchQueueUserClientSubscription other)
		{
			return switchuser.Equals(other.SwitchUser) && switchqueue.Equals(other.SwitchQueue);
		}

		#endregion
	}
}
