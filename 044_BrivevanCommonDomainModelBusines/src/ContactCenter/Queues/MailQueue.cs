using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
    /// <summary>
    ///     A mail queue describes all important interation relevant details of a contact center while the interaction is
    ///     handled by agents who are contact center agents with mail endpoints.
    /// </summary>
    [DataContract]
    public class MailQueue : Queue
    {
    }
}
