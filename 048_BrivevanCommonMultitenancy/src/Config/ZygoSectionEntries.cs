/*
 * Adds a zygo id to SectionEntries and compares it ignoring case through ZygoIdLower. A hash that
 * mixes the id with the section map, together with an Equals that checks the id before the base
 * comparison, gives matching results for ids and sections that differ only in case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Common.Multitenancy.Config
{
	public class ZygoSectionEntries : SectionEntries
	{
		public readonly string ZygoId;
        public readonly string ZygoIdLower;

        public ZygoSectionEntries(string zygoId, Dictionary<string, List<string>> configSections)
            : base(configSections)
		{
			ZygoId = zygoId;
            ZygoIdLower = zygoId?.ToLower();
		}

		public override int GetHashCode()
		{
			var tmp = 1;
			tmp = (31 * tmp) + (ZygoIdLower == null ? 0 : ZygoIdLower.GetHashCode());
			// Result is 31 * (31 + idHash) + baseHash. When the id is null, idHash counts as 0.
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
			var other = (ZygoSectionEntries) obj;
			// Two null lowered ids count as equal. A null id on one side only makes the objects
			// unequal.
			if (ZygoIdLower == null)
			{
				if (other.ZygoIdLower != null)
					return false;
			}
			else if (!ZygoIdLower.Equals(other.ZygoIdLower))
				return false;

            return base.Equals(other);
		}

		public override string ToString()
		{
			// Uses the lower-cased id and sections, so the text matches what equality compares.
			return CreateToString(ZygoIdLower, ConfigSectionsLower);
		}

		private string CreateToString(string zygoId, Dictionary<string, List<string>> configSections)
		{
			var tmp = "ZygoId: " + zygoId + "\n";
			foreach (var pair in configSections)
				tmp += $"\tConfig: {pair.Key}, Sections: {(string.Join(", ", pair.Value))}\n";
			return tmp;
		}
	}
}
