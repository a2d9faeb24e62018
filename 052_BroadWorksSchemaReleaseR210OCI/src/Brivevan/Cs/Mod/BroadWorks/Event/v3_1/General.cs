/*
 * Maps a subscription's target id type to a SubscriptionLevel, giving User when no type was
 * specified.
 */
using BroadWorksSchema.Release.R17_sp4;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v3_1 
{
    public static class General
    {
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
                    // ServiceProvider maps to Enterprise, not to a level of the same name.
                    case EntityType.ServiceProvider:
                        return SubscriptionLevel.Enterprise;
                    case EntityType.System:
                        return SubscriptionLevel.System;
                    default:
                        // Any EntityType value not listed throws ArgumentOutOfRangeException.
                        throw new System.ArgumentOutOfRangeException();
                }
            }
            return SubscriptionLevel.User;
        }
    }

}
