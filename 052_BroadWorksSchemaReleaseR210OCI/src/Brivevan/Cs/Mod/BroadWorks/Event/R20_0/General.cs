/*
 * Holds the R20 Xsi version string and maps a subscription's target entity type to a
 * SubscriptionLevel.
 */
using System;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Mod.BroadWorks.Mod;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R20_0
{
    public static class General
    {
        public const string Xsiversion = "20.0";

        /// <summary>
        /// Service provider targets map to Enterprise level. An unset target type counts as User,
        /// and an enum value outside the four handled cases throws ArgumentOutOfRangeException.
        /// </summary>
        public static SubscriptionLevel GetSubLevel(Subscription subscription)
        {
            if (subscription.targetIdTypeSpecified)
            {
                switch (subscription.targetIdType)
                {
                    case EntityType.User:
                        return SubscriptionLevel.User;
                    case EntityType.Group:
                        return SubscriptionLevel.Group;
                    case EntityType.ServiceProvider:
                        return SubscriptionLevel.Enterprise;
                    case EntityType.System:
                        return SubscriptionLevel.System;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            //No level is defined means User level
            return SubscriptionLevel.User;
        }
    }
}
