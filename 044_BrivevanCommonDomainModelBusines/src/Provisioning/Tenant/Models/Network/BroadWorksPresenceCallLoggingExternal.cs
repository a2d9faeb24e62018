using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// The SQL password here is serialized as plain string data along with the other connection
    /// settings.
    /// </summary>
    [DataContract]
    public  class BroadWorksPresenceCallLoggingExternal
    {
        /// <summary>
        /// Gets or sets the the UseCallLogging.
        /// </summary>
        [DataMember]
        public bool? UseCallLogging { get; set; }

        /// <summary>
        /// Gets or sets the the DB-Server.
        /// </summary>
        [DataMember]
        public string CallLoggingSqlServer { get; set; }
        /// <summary>
        /// Gets or sets the the DB-Instance.
        /// </summary>
        [DataMember]
        public string CallLoggingSqlDatabase { get; set; }

        /// <summary>
        /// Gets or sets the the DB-User.
        /// </summary>
        [DataMember]
        public string CallLoggingSqlUser { get; set; }

        /// <summary>
        /// Gets or sets the the DB-Password.
        /// </summary>
        [DataMember]
        public string CallLoggingSqlPassword { get; set; }
        /// <summary>
        /// Gets or sets the the CallLoggingBlacklistRegex.
        /// </summary>
        [DataMember]
        public string CallLoggingBlacklistRegex { get; set; }

        /// <summary>
        /// Get or sets the ON-Network Phone Numbers
        /// </summary>
        [DataMember]
        public List<string> CallLoggingIgnorePhonenumberList { get; set; }
    }
}
