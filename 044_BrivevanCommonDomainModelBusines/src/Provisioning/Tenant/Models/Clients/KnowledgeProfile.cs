/*
 * Knowledge profile data: KnowledgeProfile groups its KnowledgeProfileMessage entries into five
 * separate lists. Each message points back to its profile through KnowledgeProfileId and carries a
 * media type, a position and text. ClientKnowledgeProfile links a client's license to a profile by
 * optional id and name. Each message list is omitted only when null, so an unset list and an empty
 * one stay distinct.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public class KnowledgeProfile
    {
        [DataMember]
        public int Id { get; set; }
        
        [DataMember]
        public string Name { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public List<KnowledgeProfileMessage> UnknownMessages { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public List<KnowledgeProfileMessage> VoiceMessages { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public List<KnowledgeProfileMessage> ChatMessages { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public List<KnowledgeProfileMessage> MailMessages { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public List<KnowledgeProfileMessage> SocialMessages { get; set; }

        public KnowledgeProfile(){}
    }

    [DataContract]
    public class KnowledgeProfileMessage
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int KnowledgeProfileId { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public KnowledgeProfileMessageMediaType MediaType { get; set; }
        /// <summary>
        /// Position is a plain int with no range check, and nothing in these classes orders the
        /// lists by it.
        /// </summary>
        [DataMember]
        public int Position { get; set; }
        [DataMember]
        public string Message { get; set; }

        public KnowledgeProfileMessage(){}
    }

    [DataContract]
    public class ClientKnowledgeProfile
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public string LicenseName { get; set; }
        
        /// <summary>
        /// Null is omitted, so a client with no profile has no id written, while an id of 0 is
        /// still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? KnowledgeProfileId { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public string KnowledgeProfileName { get; set; }

        public ClientKnowledgeProfile(){}
    }
}
