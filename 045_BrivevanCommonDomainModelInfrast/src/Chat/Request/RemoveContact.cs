/*
 * Request body carrying a single target attribute, left out of the XML when null.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    public class RemoveContact : ChatRequestBody
    {
        [XmlAttribute("target")]
        public string Target
        {
            get;
            set;
        }
    }
}
