using System;
using System.Runtime.Serialization;
using Brivevan.Cs.Lib.SocialMediaInterface.Common;
using SocialMediaTypes = Brivevan.Cs.Lib.SocialMediaInterface.Common.Constants.SocialMediaTypes;

namespace Brivevan.Cs.Lib.SocialMediaInterface
{
    [DataContract]
    public class SocialMediaEntity
    {
        /// <summary>
        /// Represents the social media network type of this message
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SocialMediaTypes? SocialType { get; set; }

        /// <summary>
        /// Represents the tag that uniquely represents this message as sent from Brivevan TAG interface
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = true, Order = 1)]
        public string Zytag { get; set; }

        /// <summary>
        /// Represents the queue which this message was pulled from
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string Queuename { get; set; }

        /// <summary>
        /// Order fixes the element order in the XML output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string Message { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string FromName { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string FromId { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public Uri Link { get; set; }
    }
}
