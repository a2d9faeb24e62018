/*
 * Mail channel that adds optional To, Cc and Subject strings plus a mail reference id; all of them
 * default to null.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.ComponentModel;
  using System.Runtime.Serialization;

  [DataContract]
  public class MailChannel : Channel
  {
    [DataMember]
    [DefaultValue(null)]
    public string To { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public string Cc { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public string Subject { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public string MailReferenceId { get; set; }
  }
}
