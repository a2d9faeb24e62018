using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Federation settings for Skype for Business. Each busy text pairs with a source flag in
    /// LyncFederationFrom: Mobile, Cisco, Switch and BroadWorks. DoNotDisturbText has no source
    /// flag. All members are optional, so any of them can arrive as null.
    /// </summary>
    [DataContract]
    public class LyncFederationFeatureSettings
    {
        /// <summary>
        /// Indicates if the federation feature is enabled or not.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsActivated { get; set; }

        /// <summary>
        /// List of domains whitelisting the open federation to trusted partners.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> DomainWhiteList { get; set; }

        /// <summary>
        /// Indicates where the number is retrieved from for a federated log-on request.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncFederationFrom FederationFrom { get; set; }

        /// <summary>
        /// Mapping from e-mail address used for federated log-on request to specific client version.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<LyncFederationClientLanguages> ClientLanguages { get; set; }

        /// <summary>
        /// The database column that contains mobile numbers
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncFederationMobileColumn? MobileColumn { get; set; }

        /// <summary>
        /// The database column that contains agent login ids
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncFederationCiscoColumn? CiscoColumn { get; set; }

        /// <summary>
        /// The configured message which is displayed when a user sets his status to “Do not disturb” within Skype for Business.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DoNotDisturbText { get; set; }

        /// <summary>
        /// The configured message which is displayed when a user sets his status to Busy on his Mobile.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string MobileBusyText { get; set; }

        /// <summary>
        /// The configured message which is displayed when a user sets his status to Busy on his Cisco.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CiscoBusyText { get; set; }

        /// <summary>
        /// The configured message which is displayed when a user sets his status to Busy on his Switch.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SwitchBusyText { get; set; }

        /// <summary>
        /// The configured message which is displayed when a user sets his status to Busy on his BroadWorks.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string BroadWorksBusyText { get; set; }
    }

    /// <summary>
    /// Flags that select which number sources are used for a federated log-on. Each flag is a
    /// nullable bool and is omitted when null. Nothing in this type limits how many flags are true
    /// at once.
    /// </summary>
    [DataContract]
    public class LyncFederationFrom
    {
        /// <summary>
        /// If the mobile number should be used
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Mobile { get; set; }

        /// <summary>
        /// If the cisco number should be used
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Cisco { get; set; }

        /// <summary>
        /// If the BroadWorks Number Should Be Used
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? BroadWorks { get; set; }

        /// <summary>
        /// If the switch number should be used
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Switch { get; set; }
    }

    /// <summary>
    /// One entry in the federation client-language list. Because both members are nullable and
    /// omitted when null, an entry can deserialize with no language set. Readers should check for
    /// that case before using the entry.
    /// </summary>
    [DataContract]
    public class LyncFederationClientLanguages
    {
        /// <summary>
        /// Null means the entry names no language. The element is then left out of the serialized
        /// form.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncFederationClientLanguage? Language { get; set; }

        /// <summary>
        /// Null leaves the enabled state unspecified. It is not the same as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsEnabled { get; set; }
    }
}
