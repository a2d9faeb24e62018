/*
 * Holds a queue's alarm setup: alerts when the queue goes unmonitored, then three limit alarms for
 * calls, waiting and agent count, each sent by SMS, mail or both. Every member uses a bare
 * DataMember, so nulls are written as nil and null stays distinct from false or 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class QueueAlarm
    {
        [DataMember]
        public int QueueId { get; set; }

        [DataMember]
        public string QueueName { get; set; }

        [DataMember]
        public bool? AlertUnmonitored { get; set; }

        /// <summary>
        /// DataContractSerializer writes a TimeSpan as an XML duration, so five minutes travels as
        /// PT5M.
        /// </summary>
        [DataMember]
        public TimeSpan? UnmonitoredTime { get; set; }

        [DataMember]
        public TimeSpan? DisableAlertTime { get; set; }

        [DataMember]
        public bool? AlertPrimary { get; set; }

        [DataMember]
        public bool? AlertSecondary { get; set; }

        [DataMember]
        public bool? AlertStandby { get; set; }

        /// <summary>
        /// The SMS and mail blocks each pair an on or off flag with a receiver list and a sender,
        /// and since no member omits defaults, a null list and an empty list differ in output.
        /// </summary>
        [DataMember]
        public bool? SmsAlert { get; set; }

        [DataMember]
        public List<string> SmsReceivers { get; set; }

        [DataMember]
        public string SmsSender { get; set; }

        [DataMember]
        public string SmsTextUnmonitored { get; set; }

        [DataMember]
        public bool? MailAlert { get; set; }

        [DataMember]
        public List<string> MailReceivers { get; set; }

        [DataMember]
        public string MailSender { get; set; }

        [DataMember]
        public string MailSubject { get; set; }

        [DataMember]
        public string MailTextUnmonitored { get; set; }

        /// <summary>
        /// The Calls, Wait and Agents groups share one shape, a nullable limit, SMS and mail flags,
        /// an SMS text, a mail text and a mail subject, and Agents uses a minimum where the others
        /// use a maximum.
        /// </summary>
        [DataMember]
        public int? CallsMax { get; set; }

        [DataMember]
        public bool? CallsSms { get; set; }

        [DataMember]
        public bool? CallsMail { get; set; }

        [DataMember]
        public string CallsSmsText { get; set; }

        [DataMember]
        public string CallsMailText { get; set; }

        [DataMember]
        public string CallsMailSubject { get; set; }

        [DataMember]
        public int? WaitMax { get; set; }

        [DataMember]
        public bool? WaitSms { get; set; }

        [DataMember]
        public bool? WaitMail { get; set; }

        [DataMember]
        public string WaitSmsText { get; set; }

        [DataMember]
        public string WaitMailText { get; set; }

        [DataMember]
        public string WaitMailSubject { get; set; }

        [DataMember]
        public int? AgentsMin { get; set; }

        [DataMember]
        public bool? AgentsSms { get; set; }

        [DataMember]
        public bool? AgentsMail { get; set; }

        [DataMember]
        public string AgentsSmsText { get; set; }

        [DataMember]
        public string AgentsMailText { get; set; }

        [DataMember]
        public string AgentsMailSubject { get; set; }
    }
}
