/*
 * Serializable pair of a UserFieldEdit list and a nullable flag; either is omitted while null, and
 * an explicit false is still written.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    [DataContract]
    public class UserFieldEditPermissions
    {
        #region Properties
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<UserFieldEdit> Permissions { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? PrioritizeBroadWorksNumber { get; set; }
        #endregion
    }
}
