/*
 * Event body with no fields, so its type alone carries the event.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    public class LoggedOut : ChatEventBody
    {
    }
}
