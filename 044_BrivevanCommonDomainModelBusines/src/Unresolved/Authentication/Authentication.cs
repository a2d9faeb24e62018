/*
 * Carries an authentication result as a data contract: token and authenticated flag, capabilities,
 * client key, license expiry and expired state, UID, version, update path, logo MD5, configuration
 * and profile. Every member except IsLicenseExpired is nullable or a reference and is omitted
 * while null.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved.Authentication
{
    [DataContract]
    public class Authentication
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String Token { get; set; }

        /// <summary>
        /// This flag is nullable, so an unset state is omitted and stays distinct from false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]

        public Boolean? IsAuthenticated { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<Capability> Capabilities { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String ClientKey { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public DateTime? LicenseExpiration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String UID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String Version { get; set; }

        /// <summary>
        /// This Boolean is not nullable, so with EmitDefaultValue false a false value is omitted
        /// and reads back as false, while true is always written. The DefaultValue(null) attribute
        /// does not change that.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Boolean IsLicenseExpired { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String UpdatePath { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String LogoMd5 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Config Configuration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String Profile { get; set; }

    }
}
