/*
 * Wraps a list of per-field UserFieldEdit entries and one nullable flag. A null list or flag is
 * left out when serialized, while an empty list is still written.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract()]
    public class UserFieldEditPermissions
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<UserFieldEdit> Permissions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? PrioritizeBroadWorksNumber { get; set; }
    }
}
