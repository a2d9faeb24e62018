/*
 * Request body whose password and resource strings are written as XML attributes, each left out
 * when null.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    public class Login : ChatRequestBody
    {
        [XmlAttribute("password")]
        public string Password
        {
            get;
            set;
        }
        [XmlAttribute("resource")]
        public string Resource 
        { 
            get; set; 
        }
    }
}
