/*
 * Holds the DDE settings of a call lookup as seven optional strings: the Application, Topic and
 * Object to address, a general Message, and one message each for the ended, offered and outgoing
 * call events.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class CallLookupDDE
    {
        /// <summary>
        /// Each member is written only when non-null, so a lookup that sets just Application and
        /// Topic serializes to those two elements alone.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Application { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Topic { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Object { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Message { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string MessageCallEnded { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string MessageCallOffered { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string MessageCallOutgoing { get; set; }
    }
}
