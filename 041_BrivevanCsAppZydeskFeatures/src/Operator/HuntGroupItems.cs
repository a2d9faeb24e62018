/*
 * Converts GateKeeper hunt group data into the objects the hunt group window shows. Each HuntGroup
 * wraps its subscriptions as Subscriber objects and works out the console user's membership and
 * activity by comparing member directory names with HuntGroupControl.OwnerDn. The status and count
 * texts come from HuntGroupControl's static strings. Set OwnerDn and those strings before building
 * a HuntGroup, because everything is computed once in the constructor and never refreshed.
 */
using System.Collections.Generic;
using System.Linq;

using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    /// <summary>The console user's state in a hunt group.</summary>
    public enum OwnerStatusInHuntGroup
    {
        Active,
        Inactive,
        NotAMember
    }

    /// <summary>
    /// A hunt group as the hunt group window shows it: its members and the console user's state
    /// in it.
    /// </summary>
    public class HuntGroup
    {
        public HuntGroup(HuntGroupData data)
        {
            HuntGroupDn = data.Id;
            HuntGroupName = data.Name;
            HuntGroupNumber = data.PhoneNumber;
            IsMyHuntGroup = data.IsMyHuntGroup;
            // The subscriptions are copied into a list once; a null Subscription makes Select
            // throw.
            Subscribers = data.Subscription.Select(s => new Subscriber(s)).ToList();
            // The first member whose directory name equals OwnerDn counts as the console user; any
            // later duplicates are ignored.
            Subscriber own = Subscribers.FirstOrDefault(s => s.SubscriberDN == HuntGroupControl.OwnerDn);
            IsActive = own != null && own.IsSubscriberActive;
            // With no own row the result is NotAMember, whatever IsActive holds.
            UserStatus = own == null ? OwnerStatusInHuntGroup.NotAMember : IsActive ? OwnerStatusInHuntGroup.Active : OwnerStatusInHuntGroup.Inactive;
            ActiveStatusText = own == null ? HuntGroupControl.Not_A_Member : IsActive ? HuntGroupControl.You_Are_Active : HuntGroupControl.You_Are_Inactive;
            // With 5 members of which 3 are subscribed and the default text, this gives "3/5
            // active"; an empty group gives "0/0 active".
            ActiveSubscriberCount = Subscribers.Count(s => s.IsSubscriberActive) + "/" + Subscribers.Count + " " + HuntGroupControl.Active;
        }

        public string HuntGroupDn { get; set; }
        public string HuntGroupName { get; set; }
        public string HuntGroupNumber { get; set; }
        public bool IsMyHuntGroup { get; set; }
        public List<Subscriber> Subscribers { get; set; }
        public OwnerStatusInHuntGroup UserStatus { get; set; }
        public string ActiveStatusText { get; set; }
        public bool IsActive { get; set; }
        public string ActiveSubscriberCount { get; set; }
    }

    /// <summary>A member of a hunt group with his office phone.</summary>
    public class Subscriber
    {
        public Subscriber(HuntGroupSubscriptionData data)
        {
            SubscriberDN = data.UserDn;
            SubscriberName = data.Name;
            IsSubscriberActive = data.Subscribed;
            SubscriberOfficePhone = data.OfficePhone;
        }

        public string SubscriberDN { get; set; }
        public string SubscriberName { get; set; }
        public bool IsSubscriberActive { get; set; }
        public OfficePhone SubscriberOfficePhone { get; set; }
    }
}
