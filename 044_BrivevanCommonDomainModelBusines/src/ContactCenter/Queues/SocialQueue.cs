/*
 * Queue subtype whose serialized form must include the social media type it serves.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.Endpoints;

  [DataContract]
  public class SocialQueue : Queue
  {
    /// <summary>
    /// Social media type
    /// </summary>
    [DataMember(IsRequired = true)]
    public SocialMediaType SocialMediaType { get; set; }
  }
}
