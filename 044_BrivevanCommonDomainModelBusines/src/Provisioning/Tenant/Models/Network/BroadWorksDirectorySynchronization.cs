using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Keeps the directory sync options together with the OCIP connection data; the OCIP fields sit
    /// beside the UseOCIP flag.
    /// </summary>
    [DataContract]
    public  class BroadWorksDirectorySynchronization
    {
        /// <summary>
        /// Gets or sets the SyncInterval.
        /// </summary>
        [DataMember]
        public TimeSpan? SyncInterval { get; set; }

        /// <summary>
        /// Gets or sets the SyncUser.
        /// </summary>
        [DataMember]
        public string SyncUser { get; set; }

        /// <summary>
        /// Gets or sets the DefaultGroup.
        /// </summary>
        [DataMember]
        public string DefaultGroup { get; set; }

        /// <summary>
        /// Gets or sets indicator for DepartmentGroupsEnabled.
        /// </summary>
        [DataMember]
        public bool? DepartmentGroupsEnabled { get; set; }

        /// <summary>
        /// Gets or sets indicator for EnterpriseGroupsEnabled.
        /// </summary>
        [DataMember]
        public bool? EnterpriseGroupsEnabled { get; set; }

        /// <summary>
        /// Gets or sets indicator for OverwriteOfficeNumber.
        /// </summary>
        [DataMember]
        public bool? OverwriteOfficeNumber { get; set; }

        /// <summary>
        /// Gets or sets the AuthMethodForClients.
        /// </summary>
        [DataMember]
        public string AuthMethodForClients { get; set; }

        /// <summary>
        /// Gets or sets indicator for IncludePureBwUsers.
        /// </summary>
        [DataMember]
        public bool? IncludePureBwUsers { get; set; }

        /// <summary>
        /// Gets or sets indicator for UseOCIP.
        /// </summary>
        [DataMember]
        public bool? UseOCIP { get; set; }

        /// <summary>
        /// Gets or sets the the BroadWork IP-Address or FQDN.
        /// </summary>
        [DataMember]
        public string OCIPAddress { get; set; }

        /// <summary>
        /// Gets or sets the the BroadWorks Port number for API connect.
        /// </summary>
        [DataMember]
        public int? OCIPPort { get; set; }
        
        /// <summary>
        /// Gets or sets the the BroadWork User for API connect.
        /// </summary>
        [DataMember]
        public string OCIPUser { get; set; }
        
        /// <summary>
        /// Gets or sets the the BroadWork Password for API connect.
        /// </summary>
        [DataMember]
        public string OCIPPassword { get; set; }

        /// <summary>
        /// Gets or sets indicator for UseOCIPReporting.
        /// </summary>
        [DataMember]
        public bool? UseOCIPReporting { get; set; }

    }
}
