using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
    /// <summary>
    ///     An Audioqueue may contain Agents which are hard linked onto this queue.
    ///     All groups of them based on Endpoints. These Endpoints may be equal like Mobile or Skype audio endpoints.
    /// </summary>
    [DataContract]
    public class AudioQueue : Queue
    {
    }
}
