/*
 * Chat request body with three strings, each written as its own XML attribute. XmlSerializer
 * leaves out any of the three attributes whose value is null.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    public class AddContact : ChatRequestBody
    {
        [XmlAttribute("target")]
        public string Target
        {
            get;
            set;
        }
        [XmlAttribute("target_display_name")]
        public string TargetDisplayName
        {
            get;
            set;
        }
        [XmlAttribute("group")]
        public string Group
        {
            get;
            set;
        }

        
    }
}
