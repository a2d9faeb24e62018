using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for huntgroup list
    /// </summary>
    [DataContract]
    public class HuntgroupList
    {
        /// <summary>
        /// A non-nullable bool with DefaultValue(null): the default that EmitDefaultValue skips is
        /// false, so false is never written and a reader sees it as absent.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool LoggedIn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool HasHuntGroups { get; set; }

        /// <summary>
        /// Null is omitted; an empty list is written, so HasHuntGroups and the list can disagree.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<Huntgroup> Huntgroups { get; set; }
    }
}
