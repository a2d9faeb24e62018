/*
 * Holds the selective call forwarding state of a user: an on/off flag, a default target number and
 * a map from criterion ID to whether that criterion is on. Equals and GetHashCode work as a pair.
 * Every inactive instance compares and hashes the same, whatever its number or criteria. Active
 * ones must match in number and in each criterion's key and status.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    [Serializable()]
    public class CallForwardingSelective
    {
        public string DefaultForwardToPhoneNumber { get; set; }

        public Boolean Active { get; set; }

        // Dictionary<ID of criteria, corresponding activation status>
        public Dictionary<string, Boolean> CriteriaActivated { get; set; }

        /// <summary>
        /// Keeps the caller's dictionary instance itself, so later changes the caller makes to it
        /// show through Equals.
        /// </summary>
        public CallForwardingSelective(Boolean active, string defaultForwardToPhoneNumber, Dictionary<string, Boolean> criteriaActivated)
        {
            this.Active = active;
            this.DefaultForwardToPhoneNumber = defaultForwardToPhoneNumber;
            this.CriteriaActivated = criteriaActivated;
        }

        public CallForwardingSelective() {}

        public override bool Equals(Object obj)
        {
            // A null argument fails the type test and yields false.
            if(!(obj is CallForwardingSelective)) { return false; }
            CallForwardingSelective comp = (CallForwardingSelective)obj;

            // Other fields are ignored here, so two inactive instances with different numbers or
            // criteria are equal.
            if(!this.Active && !comp.Active) { return true; } // no comparison necessary

            if(this.Active != comp.Active || !string.Equals(this.DefaultForwardToPhoneNumber, comp.DefaultForwardToPhoneNumber)) { return false; }

            if((this.CriteriaActivated != null && comp.CriteriaActivated == null) ||
               (this.CriteriaActivated == null && comp.CriteriaActivated != null))
            {
                return false;
            }

            if(this.CriteriaActivated != null && comp.CriteriaActivated != null)
            {
                // compare dictionary

                if(this.CriteriaActivated.Count != comp.CriteriaActivated.Count) { return false; }

                if(this.CriteriaActivated.Keys.Except(comp.CriteriaActivated.Keys).Any()) { return false; }

                if(comp.CriteriaActivated.Keys.Except(this.CriteriaActivated.Keys).Any()) { return false; }

                // Both key sets match by now, so the indexer cannot miss; for example {a: true}
                // against {a: false} passes every earlier check and fails only here.
                if(this.CriteriaActivated.Any(pair => pair.Value != comp.CriteriaActivated[pair.Key])) { return false; }
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Matches Equals: all inactive instances share this hash, and active ones hash only
            // the number and the criteria count, which equal instances always share.
            if (!this.Active) { return this.Active.GetHashCode(); }
            int hashCode = this.Active.GetHashCode() & (this.DefaultForwardToPhoneNumber == null ? 0 : this.DefaultForwardToPhoneNumber.GetHashCode());
            if(this.CriteriaActivated != null) { hashCode &= this.CriteriaActivated.Count.GetHashCode(); }
            return hashCode;
        }
    }
}
