using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// The interval and start time are both TimeSpan values, and each one is nullable.
    /// </summary>
    [DataContract]
    public  class CiscoDirectorySyncCommonSettings
    {
        /// <summary>
        /// Gets or sets whether Client-Connector should start when OS booting.
        /// </summary>
        /// <value>bool</value>
        [DataMember]
        public bool? AutoStart { get; set; }

        /// <summary>
        /// Gets or sets whether user deletion is synchronized.
        /// </summary>
        /// <value> bool </value>
        [DataMember]
        public bool? IsUserDeletionSyncEnabled { get; set; }

        /// <summary>
        /// Gets or sets the user refresh interval.
        /// </summary>
        /// <value> TimeSpan </value>
        [DataMember]
        public TimeSpan? UserRefreshInterval { get; set; }

        /// <summary>
        /// Gets or sets the user synchronization start time.
        /// </summary>
        /// <value> TimeSpan </value>
        [DataMember]
        public TimeSpan? UserSyncStartTime { get; set; }

        /// <summary>
        /// The three phone priority members take values from the same enum type and are set
        /// independently.
        /// </summary>
        [DataMember]
        public CiscoDirectorySyncCommonSettingsPhonePriority? PhonePriorityOneId { get; set; }

        /// <summary>
        /// The property name is part of the data contract, so renaming it changes the serialized
        /// name.
        /// </summary>
        [DataMember]
        public CiscoDirectorySyncCommonSettingsPhonePriority? PhonePriorityOneTwo { get; set; }

        /// <summary>
        /// The property name is part of the data contract, so renaming it changes the serialized
        /// name.
        /// </summary>
        [DataMember]
        public CiscoDirectorySyncCommonSettingsPhonePriority? PhonePriorityOneThree { get; set; }

    }
}
