/*
 * Adds a zygo id to ConfEntries. ZygoIdLower, which is null when the id is null, makes the id
 * comparison ignore case. Equals and GetHashCode check the lowered id first and then hand over to
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Common.Multitenancy.Config
{
	public class ZygoConfEntries : ConfEntries
	{
		public readonly string ZygoId;
        public readonly string ZygoIdLower;

        public ZygoConfEntries(string zygoId, List<string> confList)
            :base(confList)
		{
			ZygoId = zygoId;
            ZygoIdLower = zygoId?.ToLower();
		}

		public override int GetHashCode()
		{
			var tmp = 1;
			// The id hash comes first: tmp becomes 31 * (31 + idHash) + baseHash. A null id gives
			// 961 + baseHash.
			tmp = (31 * tmp) + (ZygoIdLower == null ? 0 : ZygoIdLower.GetHashCode());
			tmp = (31 * tmp) + base.GetHashCode();
			return tmp;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
				return true;
			if (obj == null)
				return false;
			if (GetType().Name != obj.GetType().Name)
				return false;
			var other = (ZygoConfEntries) obj;

			if (!string.Equals(ZygoIdLower, other.ZygoIdLower))
				return false;

            return base.Equals(other);
		}

		public override string ToString()
		{
			// Prints the id as given, followed by the lower-cased list from the base class.
			return CreateToString(ZygoId, ConfListLower);
		}

        private string CreateToString(string zygoId, IEnumerable<string> configs)
		{
			var tmp = "ZygoId: " + zygoId + "\n";
			tmp += "Configs: " + (string.Join(",", configs));
			return tmp;
		}
	}
}
