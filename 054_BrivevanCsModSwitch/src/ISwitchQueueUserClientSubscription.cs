/*
 * Models a user's queue subscription in two forms: the client form links a SwitchUser to a
 * SwitchQueue under a role, while the config form carries per-queue settings such as skill, limit,
 * backup enter and leave thresholds, warning values, wrapup seconds, caller lookup and call
 * reasons. Lists of the config form are what SwitchQueuesEventHandler delivers.
 */
using System;

namespace Brivevan.Cs.Mod.Switch {
	/// <summary>
	/// Ordering and equality are declared on the interface type itself, so subscriptions from
	/// different implementations can be sorted and compared for equality.
	/// </summary>
	public interface ISwitchQueueUserClientSubscription : IComparable<ISwitchQueueUserClientSubscription>, IEquatable<ISwitchQueueUserClientSubscription> {
		SwitchUser SwitchUser { get; }
		SwitchQueue SwitchQueue { get; }

		QueueSubscriptionRole SubscriptionRole { get; }
	}

	public interface ISwitchQueueUserConfigSubscription {
		QueueSubscriptionRole SubscriptionRole { get; }
		int Skill { get; }

		string QueueName { get; }
		int Limit { get; }
		string Language { get; }
		string Number { get; }

		int Priority { get; }

		bool HasValidBackupChannelValues { get; }
		bool HasValidBackupSecondValues { get; }
		bool HasZeroDefinedBackupSecondValues { get; }
		bool HasZeroDefinedBackupChannelValues { get; }

		int BackupEnterChannels { get; }
		int BackupLeaveChannels { get; }
		int BackupEnterSeconds { get; }
		int BackupLeaveSeconds { get; }

		int WarnSec { get; }
		int WarnLen { get; }
		string DisplayName { get; }
		SwitchQueueType QueueType { get; }

		int WrapupSeconds { get; }

		int CallerLookupId { get; }
		string CallerLookupName { get; }
		bool UseCallerLookupFromFirstQueue { get; }
		bool IsPublic { get; }
		string CallReasons { get; }
		bool ReasonMultiSelect { get; }
		bool ReasonForced { get; }

		int QueueColor { get; }
		string PersonalDn { get; }
		bool ZyDeskRedirect { get; }


		string CallbackCallerid { get; }

		SwitchQueueHandlerType QueueHandlerType { get; }
	}
}
