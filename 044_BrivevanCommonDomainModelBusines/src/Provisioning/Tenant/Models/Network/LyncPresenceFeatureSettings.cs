using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Presence settings for Lync users. As in the other optional-member contracts, a null
    /// IsActivated or DomainWhiteList is not written at all. Consumers must tell a null list, which
    /// was never sent, apart from an empty list, which is serialized as an empty collection.
    /// </summary>
    [DataContract]
    public class LyncPresenceFeatureSettings
    {
        /// <summary>
        /// Enables the presence feature and disables the pager feature
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsActivated { get; set; }

        /// <summary>
        /// Domain list of integrated users or provider (work domain). If a user want to enable presence feature his email address' domain must be member of this list.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> DomainWhiteList { get; set; }

        /// <summary>
        /// Determines whether or not the SIP Address on the user level should be the same as the Email address. A positive answer will mean that the administrator only has to populate the Email Address fields in the CMS, without needing to associate an external identity provider. A negative response will disable this and force the administrator to still fill in the SIP address field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsSipAddressSameAsEmail { get; set; }
    }
}
