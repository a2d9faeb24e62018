/*
 * XML reply to a service manager request. It echoes the id and request type, carries an optional
 * status code and message, and lists typed license sub-responses. ShouldSerialize methods leave
 * out an empty Id, an empty Message and an unset status code.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    [XmlRoot("Response")]
    public class Response
    {
        [XmlElement("Id")]
        public string Id { get; set; }

        public bool ShouldSerializeId()
        {
            return !string.IsNullOrEmpty(Id);
        }

        [XmlElement("Message")]
        public string Message { get; set; }

        private int? _statusCodeValue;

        [XmlElement("StatusCode")]
        public int StatusCodeValue 
        {
            get { return _statusCodeValue ?? 0; }
            // The setter ignores its value, so only the four-argument constructor fills
            // _statusCodeValue. After deserialization the property reads 0 and is not written
            // again.
            set {}
        }

        public bool ShouldSerializeStatusCodeValue()
        {
            return _statusCodeValue.HasValue;
        }

        public bool ShouldSerializeMessage()
        {
            return !string.IsNullOrEmpty(Message);
        }

        [XmlElement("RequestType")]
        public string RequestType { get; set; }

        /// <summary>
        /// Each item gets the element name mapped to its exact runtime type, so a LicenseResponse
        /// is written as License.
        /// </summary>
        [XmlArray("Responses")]
        [XmlArrayItem("License", typeof(LicenseResponse))]
        [XmlArrayItem("LicenseFeature", typeof(LicenseFeatureResponse))]
        [XmlArrayItem("LicenseInfo", typeof(LicenseInfoResponse))]
        public List<BaseSubResponse> SubResponses { get; set; }

        public Response(){}

        public Response(string id, string requestType, List<BaseSubResponse> subResponses, LicenseStatusCode? statusCode)
        {
            Id = id;
            RequestType = requestType;
            SubResponses = subResponses;

            // A null status code leaves both StatusCode and Message unset. LicenseExpired, for
            // example, stores its integer value and the text "License has expired".
            if (statusCode != null)
            {
                _statusCodeValue = (int) statusCode;

                Message = LicenseResponseStatus.ResponseMessage.ContainsKey((LicenseStatusCode) statusCode)
                              ? LicenseResponseStatus.ResponseMessage[(LicenseStatusCode) statusCode]
                              : null;
            }

        }
    }
}
