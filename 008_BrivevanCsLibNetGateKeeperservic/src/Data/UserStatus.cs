/*
 * Carries one user's statuses as event data, keeping at most one status per type keyed by its
 * Type, so a later SetStatus with the same type replaces the earlier one.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public class UserStatus : EventArgs
    {
        public string Dn { get; private set; }
        private Dictionary<Status.StatusType, IStatus> Statuses { get; } = new Dictionary<Status.StatusType, IStatus>();

        public UserStatus(string dn)
        {
            Dn = dn;
        }

        /// <summary>
        /// On a miss, status is set to null and false is returned.
        /// </summary>
        public bool GetStatus(Status.StatusType type, out IStatus status)
        {
            if (Statuses.TryGetValue(type, out status))
            {
                return true;
            }

            return false;
        }

        public void SetStatus(IStatus status)
        {
            Statuses[status.Type] = status;
        }

        public override string ToString()
        {
            return Dn;
        }
    }
}
