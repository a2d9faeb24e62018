/*
 * Empty body; serializing it yields only a body element typed as Logout.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;


    public class Logout : ChatRequestBody
    {
    }
}
