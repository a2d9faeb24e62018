/*
 * Extends BaseQueue with mail sender, reply-to and display settings plus overriding IMAP and SMTP
 * credentials, and all eleven strings use a bare DataMember, so null ones are written as nil.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class MailQueue : BaseQueue
    {
        [DataMember]
        public string FromAddress { get; set; }

        [DataMember]
        public string FromDisplayName { get; set; }

        /// <summary>
        /// Each Overwrite user member pairs with a password member of the same prefix, and the
        /// class sets neither from the other.
        /// </summary>
        [DataMember]
        public string ImapUserOverwrite { get; set; }

        [DataMember]
        public string ImapUserPasswordOverwrite { get; set; }

        [DataMember]
        public string PublicDisplayName { get; set; }

        [DataMember]
        public string ReplyToAddress { get; set; }

        [DataMember]
        public string ReplyToBccAddress { get; set; }

        [DataMember]
        public string ReplyToBccDisplayName { get; set; }

        [DataMember]
        public string ReplyToDisplayName { get; set; }

        [DataMember]
        public string SmtpUserOverwrite { get; set; }

        [DataMember]
        public string SmtpUserPasswordOverwrite { get; set; }
    }
}
