/*
 * Wraps a list of config names so that two sets are equal when their lower-cased, de-duplicated
 * names match in the same order, while ConfList keeps the names as given.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Common.Multitenancy.Config
{
    /// <summary>
    /// A set of whole configs to subscribe to, compared without regard to case.
    /// </summary>
    public class ConfEntries
    {
        public readonly List<string> ConfList;
        public readonly List<string> ConfListLower;

        public ConfEntries(List<string> confList)
        {
            ConfList = confList;
            // Duplicates are removed after lowering, for example ["A","a","B"] gives ["a","b"].
            // Order still counts in Equals and GetHashCode.
            ConfListLower = confList.Select(x => x.ToLower()).Distinct().ToList();
        }

        public override int GetHashCode()
        {
            var prime = 1;
            foreach (var conf in ConfListLower)
                prime = 31 * prime + conf.GetHashCode();
            return prime;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            // The two types are compared by simple name only.
            if (obj == null || GetType().Name != obj.GetType().Name)
                return false;
            return ConfListLower.SequenceEqual(((ConfEntries)obj).ConfListLower);
        }
    }
}
