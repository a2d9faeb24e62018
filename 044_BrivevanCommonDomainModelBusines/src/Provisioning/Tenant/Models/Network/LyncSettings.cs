using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Tenant settings for connecting agents to a Lync or Skype for Business edge server. Every
    /// member is nullable and marked EmitDefaultValue = false, so a null value is left out of the
    /// serialized contract and a missing element reads back as null. Null therefore means "not
    /// provided", which is not the same as false or zero.
    /// </summary>
    [DataContract]
    public class LyncSettings
    {
        /// <summary>
        /// The URI or URL of the OCS Edge Server.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OcsAddress { get; set; }

        /// <summary>
        /// This controls the port, specifically for agents connecting to the Lync User Proxy.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? OcsPort { get; set; }

        /// <summary>
        /// Determines whether or not the OCS client uses TLS when connecting to OCS.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? OcsUseTls { get; set; }

        /// <summary>
        /// The SIP trunk that Brivevan will use to send seamless SIP messages through, integrating with Lync. This value corresponds to the display name field in the Lync Trunk configuration.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OcsSipTrunkName { get; set; }

        /// <summary>
        /// The voicemail trunk to map to when it comes to forwarding voicemail calls to Lync. This acts a bridge - positioned midway between Lync and Brivevan’s SIP endpoint.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LyncVoiceMailTrunkId { get; set; }

        /// <summary>
        /// Determines whether or not Brivevan should use SIP Uri format even if the agent is not a Lync user
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseSipUriForNonEvUsers { get; set; }

        /// <summary>
        /// Determines whether or not to user one number related SIP proxy
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseOneNumberSipProxy { get; set; }

        /// <summary>
        /// The proxy address
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OneNumberSipProxyAddress { get; set; }
    }
}
