/*
 * Root chat_response element that carries an id, an error and an error message as attributes. Its
 * optional body is resolved to Message or Messages through ChatResponseBody.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Response
{
    using System.Xml.Serialization;

    [XmlRoot("chat_response")]
    public class ChatResponse
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, so this one must stay even
        /// though it is empty.
        /// </summary>
        public ChatResponse()
        { }

        /// <summary>
        /// Builds an error reply without a body; Body stays null, so no body element is written.
        /// </summary>
        public ChatResponse(string id, ChatError error, string errorMessage)
        {
            Id = id;
            Error = error;
            ErrorMessage = errorMessage;
        }

        [XmlAttribute("id")]
        public string Id { get; set; }
        [XmlAttribute("error")]
        public ChatError Error { get; set; }
        [XmlAttribute("error_message")]
        public string ErrorMessage { get; set; }

        [XmlElement("body")]
        public ChatResponseBody Body { get; set; }
    }
}
