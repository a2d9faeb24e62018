namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Response
{
    using System.Xml.Serialization;

    /// <summary>
    /// There are only two types of response bodies we use. Messages and general answer. I split it in two classes and a generic body
    ///  in case there are any other types.
    /// </summary>
    [XmlInclude(typeof(Message))]
    [XmlInclude(typeof(Messages))]
    public abstract class ChatResponseBody
    {
    }
}
