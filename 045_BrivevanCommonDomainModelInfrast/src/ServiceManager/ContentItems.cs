/*
 * Holds a request's key/value content as repeated ContentItem elements directly under
 * ContentItems, and renders them as text through ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    [XmlRoot("ContentItems")]
    public class ContentItems
    {
        [XmlElement(ElementName = "ContentItem", Type = typeof(ContentItem))]
        public List<ContentItem> Items { get; set; }

        public override string ToString()
        {
            if (Items != null)
            {
                // Two items with key a and value 1, and key b and value null, give "a=1, b=". A
                // null Items list gives an empty string.
                return string.Join(", ", Items.Select(x => string.Format("{0}={1}", x.Key, x.Value)));
            }

            return string.Empty;
        }
    }
}
