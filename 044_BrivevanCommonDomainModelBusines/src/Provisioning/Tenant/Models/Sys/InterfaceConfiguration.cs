/*
 * Serializable interface configuration grouping four optional sections: internal service
 * endpoints, links to web portals, LDAP authentication and proxy settings for internet access. The
 * root members and the first five client service API members use EmitDefaultValue = false, so they
 * disappear from serialized output when null. All other members use a plain DataMember, which
 * writes them even when null, so the serialized form lists every such endpoint, link, LDAP and
 * proxy field whether set or not. Moving a member from one style to the other changes what appears
 * in stored or transmitted data.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class InterfaceConfiguration
    {
        /// <summary>
        /// The root sections have no DefaultValue attribute, unlike the members inside them, but a
        /// null section is still omitted because of EmitDefaultValue = false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public InterfaceInternalInterfaces? InternalInterfaces { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public InterfaceInternalLinks? InternalLinks { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public InterfaceAuthentication? Authentication { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public InterfaceInternetAccess? InternetAccess { get; set; }
    }
    
    [DataContract]
    public class InterfaceInternalInterfaces
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ClientServiceApiUseSSL { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? ClientServiceApiUserName { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? ClientServiceApiPassword { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? ClientServiceApiHost { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ClientServiceApiPort { get; set; }
        
        /// <summary>
        /// From here on, members use a plain DataMember and are serialized with a null value when
        /// not set.
        /// </summary>
        [DataMember]
        public string? QueueManagerHost { get; set; }
        
        [DataMember]
        public int? QueueManagerPort { get; set; }

        [DataMember]
        public string? ServiceManagerHost { get; set; }
        
        [DataMember]
        public int? ServiceManagerPort { get; set; }

        [DataMember]
        public string? MailQueueHandlerHost { get; set; }
        
        /// <summary>
        /// Ports are nullable ints, and this class applies no range check to them.
        /// </summary>
        [DataMember]
        public int? MailQueueHandlerPort { get; set; }

        [DataMember]
        public int? MailQueueHandlerClientPort { get; set; }
        
        /// <summary>
        /// AbsenceHostAndPort keeps host and port in one string, unlike the separate host and port
        /// pairs around it, so any splitting happens where the value is read.
        /// </summary>
        [DataMember]
        public string? AbsenceHostAndPort { get; set; }
        
        [DataMember]
        public string? ZyCallVoicemailHost { get; set; }
        
        [DataMember]
        public string? ZytePortalUri { get; set; }
        
        [DataMember]
        public string? BrivevanGatekeeperUri { get; set; }
        
        [DataMember]
        public int? BrivevanGatekeeperLanPort { get; set; }
        
        [DataMember]
        public int? BrivevanGatekeeperWanPort { get; set; }
        
        [DataMember]
        public string? CiscoUserProxy { get; set; }
        
        [DataMember]
        public string? AuthenticationHostUri { get; set; }
        
        [DataMember]
        public string? ActivityServerHost { get; set; }
        
        [DataMember]
        public int? ActivityServerPort { get; set; }
    }
    
    [DataContract]
    public class InterfaceInternalLinks
    {
        /// <summary>
        /// Every link is a plain string; none is parsed as a Uri here.
        /// </summary>
        [DataMember]
        public string? AdministrationPortalUri { get; set; }
        
        [DataMember]
        public string? StatisticsPortalUri { get; set; }
        
        [DataMember]
        public string? WallboardUri { get; set; }
        
        [DataMember]
        public string? WebChatUri { get; set; }
        
        [DataMember]
        public string? HelpUri { get; set; }
    }
    
    [DataContract]
    public class InterfaceAuthentication
    {
        [DataMember]
        public string? LdapUri { get; set; }
        
        [DataMember]
        public string? LdapSystemUser { get; set; }
        
        [DataMember]
        public string? LdapSystemUserPassword { get; set; }
        
        /// <summary>
        /// A null value here is still written, so readers of the serialized form see it as
        /// explicitly null rather than missing.
        /// </summary>
        [DataMember]
        public bool? AllowZyDeskPwLoginToPortal { get; set; }
    }
    
    [DataContract]
    public class InterfaceInternetAccess
    {
        [DataMember]
        public string? ProxyHost { get; set; }
        
        [DataMember]
        public int? ProxyPort { get; set; }
        
        [DataMember]
        public string? ProxyUser { get; set; }
        
        [DataMember]
        public string? ProxyUserPassword { get; set; }
    }
}
