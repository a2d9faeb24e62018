/*
 * Aggregate of the Lync settings. It holds general settings, chat and voice queue handler
 * settings, three user proxy sections and three feature settings objects. Each section is a
 * separate nullable object omitted from output when null. A payload may therefore carry any subset
 * of sections, and a reader must check each one for null.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class LyncConfiguration
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncSettings Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncChatQueueHandlerUcmaSettings ChatQueueHandlerUcmaSettings { get; set; }

        /// <summary>
        /// The property name drops the Ucma part of its type name,
        /// LyncVoiceQueueHandlerUcmaSettings. The serialized member name follows the property, not
        /// the type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncVoiceQueueHandlerUcmaSettings VoiceQueueHandlerSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncUserProxyGeneral UserProxyGeneral { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncUserProxyUCWA UserProxyUCWA { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncUserProxyUCMA UserProxyUCMA { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncPresenceFeatureSettings PresenceFeatureSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncFederationFeatureSettings FederationFeatureSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncBusyOnBusyFeatureSettings BusyOnBusyFeatureSettings { get; set; }
    }
}
