/*
 * Helpers for the R21.0 event schema: a version string and a mapping from a subscription's target
 * type to the application's SubscriptionLevel.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R21_0
{
		public static class General
		{
				public const string Xsiversion = "21.0";

				public static SubscriptionLevel GetSubLevel(BroadWorksSchema.Release.R21_0.Subscription subscription)
				{
						// When targetIdType is not marked as specified, its value is ignored and
						// the subscription is treated as user level.
						if (!subscription.targetIdTypeSpecified)
						{
								return SubscriptionLevel.User;
						}
						switch (subscription.targetIdType)
						{
								case BroadWorksSchema.Release.R21_0.EntityType.User:
										return SubscriptionLevel.User;
								case BroadWorksSchema.Release.R21_0.EntityType.Group:
										return SubscriptionLevel.Group;
								case BroadWorksSchema.Release.R21_0.EntityType.ServiceProvider:
										// The schema's ServiceProvider target is what this code
										// calls enterprise level.
										return SubscriptionLevel.Enterprise;
								case BroadWorksSchema.Release.R21_0.EntityType.System:
										return SubscriptionLevel.System;
								default:
										// Any enum value not listed, for example one cast from an
										// unexpected number, throws.
										throw new ArgumentOutOfRangeException();
						}
				}
		}
}
