/*
 * Sub-response for a license check. It adds a status code and message as XML attributes to the
 * feature and count it inherits from LicenseFeatureResponse.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    [XmlRoot("LicenseResponse")]
    public class LicenseResponse : LicenseFeatureResponse
    {
        [XmlAttribute("Message")]
        public string Message { get; set; }

        [XmlAttribute("StatusCode")]
        public int StatusCodeValue { get; set; }

        [XmlIgnore]
        public LicenseStatusCode StatusCode
        {
            // A plain cast from the stored int, so a value with no named LicenseStatusCode member
            // passes through unchanged.
            get { return (LicenseStatusCode)StatusCodeValue; }
        }

        public LicenseResponse()
        {
        }

        /// <summary>
        /// Passes a null count, so the base constructor leaves Count unset and it is not
        /// serialized.
        /// </summary>
        public LicenseResponse(LicenseStatusCode statusCode, string feature)
            : this(statusCode, feature, null)
        {
        }

        public LicenseResponse(LicenseStatusCode statusCode, string feature, int? count)
            : base(feature, count)
        {
            StatusCodeValue = (int) statusCode;
            // The message comes from LicenseResponseStatus. A code that has no entry there leaves
            // Message null, and the Message attribute is then left out.
            Message = LicenseResponseStatus.ResponseMessage.ContainsKey(statusCode)
                          ? LicenseResponseStatus.ResponseMessage[statusCode]
                          : null;
        }
    }
}
