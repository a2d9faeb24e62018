/*
 * Identifies a release by id and a four-part number, and can carry the versions of two databases
 * tied to it. The text form, hashing and equality use only the id and the number parts. The two
 * database versions are serialized but play no part in comparison.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class Release
    {
        [DataMember]
        public Int32? Id { get; set; }

        [DataMember]
        public Int32? Major { get; set; }

        [DataMember]
        public Int32? Minor { get; set; }

        [DataMember]
        public Int32? Update { get; set; }

        [DataMember]
        public Int32? Hotfix { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ReleaseDatabaseVersion ZyDatabaseVersion { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ReleaseDatabaseVersion StatDatabaseVersion { get; set; }

        public override String ToString()
        {
            return Major + "." + Minor + "." + Update + "." + Hotfix;
        }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            result = prime * result + (Id == null ? 0 : Id.Value);
            result = prime * result + (Major == null ? 0 : Major.Value);
            result = prime * result + (Minor == null ? 0 : Minor.Value);
            result = prime * result + (Update == null ? 0 : Update.Value);
            result = prime * result + (Hotfix == null ? 0 : Hotfix.Value);
            return result;
        }

        public override Boolean Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            if (GetType() != obj.GetType())
                return false;
            Release other = (Release)obj;
            // Comparisons on Int32? are lifted: two nulls count as equal, and a null never equals
            // a number.
            if (Id != other.Id)
                return false;
            if (Major != other.Major)
                return false;
            if (Minor != other.Minor)
                return false;
            if (Update != other.Update)
                return false;
            if (Hotfix != other.Hotfix)
                return false;
            return true;
        }
    }
}
