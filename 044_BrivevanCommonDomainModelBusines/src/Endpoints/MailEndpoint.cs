using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    /// <summary>
    ///     Describes a mail address endpoint.
    /// </summary>
    [DataContract]
    public class MailEndpoint : Endpoint
    {
        /// <summary>
        ///     Mail address.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string MailAddress { get; set; }

        /// <summary>
        /// Fixed, so the endpoint type always matches the class.
        /// </summary>
        public override EndpointType Type => EndpointType.Mail;
    }
}
