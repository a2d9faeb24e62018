using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Install
{
    /// <summary>
    /// Portal capabilities. Both groups are optional and omitted when null.
    /// </summary>
    [DataContract]
    public class PortalSettings
    {
        /// <summary>
        /// If the portal instance support integration
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public PortalSettingsIntegrations Integrations { get; set; }

        /// <summary>
        /// If the portal instance support functions
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public PortalSettingsFunctions Functions { get; set; }
    }

    /// <summary>
    /// Integration flags for the portal. Each one is a nullable bool, so null means "unspecified"
    /// and is different from false.
    /// </summary>
    [DataContract]
    public class PortalSettingsIntegrations
    {
        /// <summary>
        /// If the media server is set
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? MediaServer { get; set; }

        /// <summary>
        /// If the lync chat feature is supported
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? LyncChat { get; set; }

        /// <summary>
        /// If the xmpp chat feature is supported
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? XmppChat { get; set; }
    }
}
