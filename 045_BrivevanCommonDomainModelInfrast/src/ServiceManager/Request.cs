/*
 * XML request sent to the service manager. It holds a request type, an id, an optional tenant id
 * and key/value content items, and its constructors chain to set the type first.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    [XmlRoot("Request")]
    public class Request
    {
        [XmlElement("TenantId", IsNullable = true)]
        public int? TenantId { get; set; }

        /// <summary>
        /// Leaves TenantId out of the XML when it is null, instead of writing an element marked
        /// nil.
        /// </summary>
        public bool ShouldSerializeTenantId()
        {
            return TenantId.HasValue;
        }

        [XmlElement("RequestType")]
        public string RequestType { get; set; }

        [XmlElement("Id")]
        public string Id { get; set; }

        [XmlElement("ContentItems")]
        public ContentItems ContentItems { get; set; }

        public Request(){ }

        public Request(string requestType)
        {
            RequestType = requestType;
        }

        public Request(string requestType, ContentItems contentItems) : this(requestType)
        {
            ContentItems = contentItems;
        }

        public override string ToString()
        {
            // With a null Id and TenantId and one item a=1, this yields "ContentItems: a=1, Id: ,
            // RequestType: X, TenantId: ".
            return string.Format("ContentItems: {0}, Id: {1}, RequestType: {2}, TenantId: {3}", ContentItems, Id, RequestType, TenantId);
        }
    }
}
