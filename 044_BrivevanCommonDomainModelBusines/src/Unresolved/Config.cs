/*
 * Holds one configuration payload as a data contract of optional members: template lists,
 * categories, hunt group flags, a group section visibility string and free seating settings. Every
 * member is nullable and, with EmitDefaultValue set to false, is left out of serialized output
 * while null and stays null when missing from input.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for Config
    /// </summary>
    [DataContract]
    public class Config
    {
        /// <summary>
        /// An empty list is still written, since only null is the default, so null and empty lists
        /// serialize differently.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<AbsenceTemplate> AbsenceTemplates { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<ActivityTemplate> ActivityTemplates { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<Category> Categories { get; set; }

        /// <summary>
        /// Nullable flags have three states: null is omitted, but false is written because it is
        /// not the default of bool?.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? HuntgroupHideGeneralLogout { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? HuntGroupOnlyOwnGroups { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string GroupSectionVisibility { get; set; }

        // Free Seat

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsFreeSeatingEnabled { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CurrentFreeSeatingHost { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<FreeSeatingHost> FreeSeatingHosts { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? HasAgentLyncChatExtension { get; set; }
    }
}
