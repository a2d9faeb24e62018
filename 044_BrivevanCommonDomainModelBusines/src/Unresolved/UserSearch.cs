/*
 * Holds one user search hit: the user's id, the User object and the matched value, each omitted
 * while null, plus the identifier of the field that matched.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{

    [DataContract]
    public class UserSearch
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String UserId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public User User { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String MatchedValue { get; set; }

        /// <summary>
        /// MatchedField uses a plain DataMember, so it is always written, even at its default
        /// value.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public SearchFieldIdentifiers MatchedField { get; set; }
    }
}
