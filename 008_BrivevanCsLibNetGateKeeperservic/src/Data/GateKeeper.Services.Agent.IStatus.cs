using System;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Status of one agent or queue. Here Dn holds the id as a string, unlike State.Dn, which holds
    /// a phone number.
    /// </summary>
    public interface IStatus
    {
        /// <summary>
        /// The dn for this status element.
        /// This will be the Agents or Queues id as a string
        /// </summary>
        string Dn { get; set; }

        /// <summary>
        /// The type for this status element.
        /// Will be type user or type queue
        /// </summary>
        Status.StatusType Type { get; set; }

        /// <summary>
        /// Agent of QueueStatus
        /// </summary>
        Status.StatusValue Status { get; set; }
        /// <summary>
        /// Age is kept as a string, so callers must parse it before doing arithmetic.
        /// </summary>
        string AgeInSeconds { get; set; }
    }
}
