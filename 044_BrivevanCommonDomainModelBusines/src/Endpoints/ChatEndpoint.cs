using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    /// <summary>
    /// Used to describe conversation with chat endpoints.
    /// </summary>
    [DataContract]
    public class ChatEndpoint : Endpoint
    {
        /// <summary>
        /// Gets the type of the endpoint.
        /// </summary>
        /// <value>
        /// The type of the endpoint.
        /// </value>
        public override EndpointType Type => EndpointType.Chat;

        /// <summary>
        /// Returns the chat platform. Each chat endpoint has to inform how to address the endpoint as part of a conversation.
        /// </summary>
        [DataMember]
        [DefaultValue(ChatPlatform.Unknown)]
        public virtual ChatPlatform ChatPlatform { get; }

        /// <summary>
        /// This is the endpoint to send chat messages to, or to start a conversation on the relevant chat platform.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ChatUri { get; set; }
    }
}
