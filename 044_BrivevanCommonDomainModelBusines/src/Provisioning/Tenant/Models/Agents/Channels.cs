/*
 * ChannelsDTO groups an agent's inbound, other and outbound channels, and it is exchanged under
 * the contract name Channels. Chat, mail and mobile settings are nested below it. Several members
 * use EmitDefaultValue = false, so null strings and false UseDefault flags vanish from the
 * serialized form. [Required] on the nullable members is checked only by DataAnnotations
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Common;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    /// <summary>
    /// Name = "Channels" sets the data-contract name, so serialized data carries Channels instead
    /// of the class name.
    /// </summary>
    [DataContract(Name = "Channels")]
    public class ChannelsDTO
    {
        [DataMember]
        public InboundChannel InboundChannel { get; set; }

        [DataMember]
        public OtherChannelDTO OtherChannel { get; set; }

        [DataMember]
        public OutboundChannel OutboundChannel { get; set; }
    }

    [DataContract]
    public class Chat
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public ChatSfb SkypeForBusiness { get; set; }

        [DataMember]
        public ChatXmpp Xmpp { get; set; }
    }

    [DataContract]
    public class ChatSfb
    {
        [DataMember]
        public bool UseDefault { get; set; }

        [DataMember]
        public string User { get; set; }
    }

    [DataContract]
    public class ChatXmpp
    {
        [DataMember(EmitDefaultValue = false)]
        public string Password { get; set; }

        /// <summary>
        /// This is a non-nullable bool with EmitDefaultValue = false, so false is never written,
        /// and it reads back as false when absent.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool UseDefault { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string User { get; set; }
    }

    [DataContract]
    public class InboundChannel
    {
        [DataMember]
        [Required]
        public PhoneTypeEnum? Device { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Extension { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public InboundChannelMobile Mobile { get; set; }

        /// <summary>
        /// Omitted from the output while null, yet [Required] still reports it as missing during
        /// validation.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required]
        public SipUriSchemaEnum? Registration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [Required]
        public int? SipTrunkId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SoftphoneAccount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SoftphoneAccountPassword { get; set; }
    }

    [DataContract]
    public class InboundChannelMobile
    {
        [DataMember]
        public string Number { get; set; }

        [DataMember]
        [Required]
        public int? SipTrunkId { get; set; }
    }

    [DataContract]
    public class Mail
    {
        [DataMember]
        public string Signature { get; set; }

        /// <summary>
        /// Behaves like ChatXmpp.UseDefault: a false value is left out of the output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool UseDefault { get; set; }
    }
}
