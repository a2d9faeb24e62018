using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// BroadworksUserProxyPresence Settings
    /// </summary>
    [DataContract]
    public  class BroadWorksUserProxyPresence
    {
        /// <summary>
        /// Gets or sets the the BroadWorkProxyAddress on a other Server.
        /// </summary>
        [DataMember]
        public string BroadWorkProxyAddress { get; set; }
        
        /// <summary>
        /// Gets or sets the the BroadWorkProxyPort on a other Server.
        /// </summary>
        [DataMember]
        public  int? BroadWorkProxyPort { get; set; }
        
        /// <summary>
        /// Gets or sets the the UserProxyCallbackAddress.
        /// </summary>
        [DataMember]
        public string UserProxyCallbackAddress { get; set; }
        
        /// <summary>
        /// Gets or sets the the UserProxyCallbackPort.
        /// </summary>
        [DataMember]
        public int? UserProxyCallbackPort { get; set; }

        
        /// <summary>
        /// Gets or sets the the UserProxyBroadWorksProtocol.
        /// </summary>
        [DataMember]
        public string UserProxyBroadWorksProtocol { get; set; }
        
        /// <summary>
        /// Gets or sets the the UserInterval for reconnect.
        /// </summary>
        [DataMember]
        public TimeSpan? UserInterval { get; set; }
        
        /// <summary>
        /// Gets or sets the the VerifyPresence Method.
        /// </summary>
        [DataMember]
        public string VerifyPresence { get; set; }
        
        /// <summary>
        /// Gets or sets the the VerifyPresenceTime.
        /// </summary>
        [DataMember]
        public TimeSpan? VerifyPresenceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the UseSplittetPresence.
        /// </summary>
        [DataMember]
        public string UseSplittetPresence { get; set; }
        
        /// <summary>
        /// Gets or sets the the Nofify others of changes has occured
        /// </summary>
        [DataMember]
        public string NotifyMobileEvents  { get; set; }

        /// <summary>
        /// Gets or sets the ISO-3166-code of localization.
        /// </summary>
        /// <value>The ownCountry type.</value>
        [DataMember]
        public  string OwnCountry { get; set; }

        /// <summary>
        /// Gets or sets indicator for UseLyncFederation.
        /// </summary>
        [DataMember]
        public bool? UseLyncFederation { get; set; }

        /// <summary>
        /// Gets or sets indicator for PreferSelectiveCallForwarding.
        /// </summary>
        [DataMember]
        public bool? PreferSelectiveCallForwarding { get; set; }

        /// <summary>
        /// Gets or sets the CallForwardingCriteria.
        /// </summary>
        [DataMember]
        public string CallForwardingCriteria { get; set; }
        
        
        /// <summary>
        /// StatePollingInterval is nullable like the other intervals, so a missing value stays
        /// distinct from TimeSpan.Zero.
        /// </summary>
        [DataMember]
        public TimeSpan? StatePollingInterval { get; set; }
    }
}
