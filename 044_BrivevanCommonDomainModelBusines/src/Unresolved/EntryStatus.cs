/*
 * Describes the status of a single entry as a data contract: status, type, value and state
 * strings, an age, telephony and Lync presence details, forwards, calls, display data and a start
 * and end time. Every member defaults to null and is left out of serialized output while null, so
 * a consumer should treat any member as possibly absent.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

#endregion

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for entry status
    /// </summary>
    [DataContract]
    public class EntryStatus
    {
        #region state

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string Status { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// Age is a nullable TimeSpan: null is omitted, but TimeSpan.Zero is written, so a zero age
        /// and an unknown age stay distinct.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? Age { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string Value { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string State { get; set; }

        // lync

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string LyncSipUri { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string LyncNumber { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string LyncIpNumber { get; set; }

        /// <summary>
        /// Forwards holds structured Forward items and is separate from the Forward string further
        /// down; this class does nothing to keep the two in step.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public List<Forward> Forwards { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string PhoneType { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string VoicemailProvider { get; set; }

        /// <summary>
        /// Like every bool? here, false is serialized and only null is dropped, so a false
        /// CallControl still reaches the receiver.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public bool? CallControl { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public bool? HasVoicemail { get; set; }

        /// <summary>
        /// A null Calls list is omitted, while an empty list is written, so a receiver may see
        /// either an absent member or an empty one.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public List<Call> Calls { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string LyncLocation { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string LyncActivity { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string LyncText { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string TagType { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string Forward { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string Icon { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string TemplateId { get; set; }

        /// <summary>
        /// StartTime and EndTime are set independently; the class does not check that EndTime
        /// follows StartTime or that either is set.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public DateTime? StartTime { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public DateTime? EndTime { get; set; }

        #endregion
    }
}
