using System.Linq;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Groups the per-area BroadWorks settings, and each section may be null when it is not
    /// supplied.
    /// </summary>
    [DataContract]
    public class BroadWorksSettings
    {
        /// <summary>
        /// Broadworks Service Provider Configuration 
        /// </summary>
        [DataMember]
        public BroadWorksServiceProviderSettings ServiceProviderSettings { get; set; }

        /// <summary>
        /// Broadworks ServiceProvider XSI Processor
        /// </summary>
        [DataMember]
        public BroadWorksServiceProviderXsiSettings ServiceProviderXsiSettings { get; set; }

        /// <summary>
        /// Broadworks ServiceProvider CTI Processor
        /// </summary>
        [DataMember]
        public BroadWorksServiceProviderCtiSettings ServiceProviderCtiSettings { get; set; }

        /// <summary>
        /// Broadwork Directory Synchronization
        /// </summary>
        [DataMember]
        public BroadWorksDirectorySynchronization DirectorySynchronization { get; set; }

        /// <summary>
        /// Broadwork Received Events 
        /// </summary>
        [DataMember]
        public BroadWorksUserProxyPresence UserProxyPresence { get; set; }

        /// <summary>
        /// Broadworks Presence and Call Logging from external Database to display in Gui 
        /// </summary>
        [DataMember]
        public BroadWorksPresenceCallLoggingExternal PresenceCallLoggingExternal { get; set; }

    }
}
