using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Holds the LDAP connection and search settings for one domain, and each domain keeps its own
    /// credentials.
    /// </summary>
    [DataContract]
    public  class DirectorySyncDomain
    {

        /// <summary>
        /// Gts or Sets the Domain Name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the server.
        /// </summary>
        [DataMember]
        public string Server { get; set; }

        /// <summary>
        /// Gets or sets the server port.
        /// </summary>
        [DataMember]
        public int? Port { get; set; }

        /// <summary>
        /// Gets or sets the username for this domain.
        /// </summary>
        [DataMember]
        public string User { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        [DataMember]
        public string UserPassword { get; set; }

        /// <summary>
        /// Gets or sets the Base DN for search.
        /// </summary>
        [DataMember]
        public string GroupBaseDn { get; set; }

        /// <summary>
        /// Gets or sets the base tree node, starts with DC=.
        /// </summary>
        [DataMember]
        public string RootDn { get; set; }

        /// <summary>
        /// Gets or sets the ldap ignore without members-filter, simple or eleborated filter should be set.
        /// </summary>
        [DataMember]
        public DirectorySyncLdapFilterType? LdapFilterType { get; set; }

        /// <summary>
        /// Gets or sets expand roups based on contact order.
        /// </summary>
        [DataMember]
        public bool? ExpandMembers { get; set; }

        /// <summary>
        /// Gets or sets the Select Filter expression for LDAP Queries.
        /// </summary>
        [DataMember]
        public string LdapFilter { get; set; }
    }
}
