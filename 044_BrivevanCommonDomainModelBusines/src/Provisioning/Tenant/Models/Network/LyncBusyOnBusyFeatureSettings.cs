/*
 * Describes the Lync busy-on-busy feature as a serializable tree: switches that turn the feature
 * on and choose which busy sources apply the rules, plus two lists of rules. Every member is
 * nullable and omitted when null, so a partly filled object serializes only what was set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public class LyncBusyOnBusyFeatureSettings
    {
        /// <summary>
        /// Null means unset rather than false, and the member is then left out of the payload.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsActivated { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ApplyRulesWhenUserIsBusy { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ApplyRulesWhenFederatedBusy { get; set; }

        /// <summary>
        /// Applies the rules while the Brivevan side reports the user busy.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ApplyRulesWhenBrivevanBusy { get; set; }

        /// <summary>
        /// BusyRules and ActivityRules share the LyncBusyOnBusyRule shape; nothing here ties
        /// particular rule fields to either list.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<LyncBusyOnBusyRule> BusyRules { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<LyncBusyOnBusyRule> ActivityRules { get; set; }
    }

    [DataContract]
    public class LyncBusyOnBusyRule
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string GroupId { get; set; }

        /// <summary>
        /// Nullable, so an unset action stays distinct from the enum's zero value that a plain enum
        /// field would hold.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncBusyOnBusyRuleAction? Action { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Number { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ActivityText { get; set; }

        /// <summary>
        /// Stored as given; this class applies no ordering among rules.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Priority { get; set; }
    }
}
