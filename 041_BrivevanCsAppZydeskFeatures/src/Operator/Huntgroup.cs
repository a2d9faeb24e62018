/*
 * Holds a hunt group's id, name, number and members for the membership grid, and counts how many
 * members are active. Equality and hashing go by Id alone, so two instances with the same Id but
 * different names or members count as equal in sets and dictionaries.
 */
using System;
using System.Collections.Generic;

using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    /// <summary>
    /// A hunt group as the membership grid shows it: name, number and its members.
    /// </summary>
    public class Huntgroup : IEquatable<Huntgroup>
    {
        public Huntgroup(string id, string name, string number, List<HuntgroupSubscriber> subscriptions)
        {
            Id = id;
            Name = name;
            Number = number;
            // A null member list becomes an empty one, so the counts below give 0 instead of
            // failing.
            Subscriptions = subscriptions ?? new List<HuntgroupSubscriber>();
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
        public string Number { get; private set; }
        public List<HuntgroupSubscriber> Subscriptions { get; private set; }

        public int ActiveSubscribers
        {
            // For example, three members of which two are active give 2.
            get { return Subscriptions.FindAll(s => s.Active).Count; }
        }

        public int TotalSubscribers
        {
            get { return Subscriptions.Count; }
        }

        public bool Equals(Huntgroup other)
        {
            return other != null && other.Id == Id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Huntgroup);
        }

        public override int GetHashCode()
        {
            // A null Id hashes like the empty string, which keeps this consistent with Equals,
            // where two null Ids compare equal.
            return (Id ?? "").GetHashCode();
        }
    }

    /// <summary>
    /// A member of a hunt group and whether the member is active in it.
    /// </summary>
    public class HuntgroupSubscriber
    {
        public HuntgroupSubscriber(UserBase user, bool active)
        {
            User = user;
            Active = active;
        }

        public UserBase User { get; private set; }
        public bool Active { get; private set; }
    }
}
