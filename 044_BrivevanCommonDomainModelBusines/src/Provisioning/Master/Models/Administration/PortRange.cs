/*
 * Models a numbered range of ports whose identity is the id plus both bounds. Equality, hashing
 * and the text form all read only those three nullable values.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class PortRange
    {
        [DataMember]
        public Int32? Id { get; set; }

        [DataMember]
        public Int32? Start { get; set; }

        [DataMember]
        public Int32? End { get; set; }

        public override String ToString()
        {
            // Null parts print as empty text, so Id 1, Start 10, End 20 gives "1_10-20", and a
            // missing Id gives "_10-20".
            return Id + "_" + Start + "-" + End;
        }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            // Folds in each value with multiplier 31, counting null as 0: Id 1, Start 10 and End
            // 20 give 32, then 1002, then 31082.
            result = prime*result + (Id == null ? 0 : Id.Value);
            result = prime*result + (Start == null ? 0 : Start.Value);
            result = prime*result + (End == null ? 0 : End.Value);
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
            PortRange other = (PortRange)obj;
            if (Id != other.Id)
                return false;
            if (Start != other.Start)
                return false;
            if (End != other.End)
                return false;
            return true;
        }
    }
}
