/*
 * Bundles a parsed search into one object of read-only fields: its Or and And trees, identifiers,
 * owners, flags, the raw text, and the group and user DNs. Only code in the same assembly can
 * build it. The constructor reads two switches from the config and copies the owners into a hash
 * set, so ContainsOwner answers by lookup rather than by scanning Owners. ContainsFlag tests the
 * Flags bitmask.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
    public class SearchObject<TIdentifier, TOwner>
    {
        private static string SearchIdentifiers_Usr_Department = "6";
        private static string aoe = ":aoe";
        /// <summary>
        /// Evaluates to ":6e". Together with aoe it marks the searches for which word splitting
        /// stays off.
        /// </summary>
        private static string departmentExactSearch = ":" + SearchIdentifiers_Usr_Department + "e";
        
        public readonly SearchTree<TIdentifier>.Or[] Ors;
        public readonly SearchTree<TIdentifier>.And[] Ands;
        public readonly TIdentifier[] Identifiers;
        public readonly TIdentifier[] ConfigIdentifiers;
        public readonly TOwner[] Owners;
        public readonly bool UseWhitespaceAsWordDelimiter;
        public readonly bool UseSoundex;
        public readonly SearchFlags Flags;
        public readonly string OriginalSearch;
        public readonly string GroupDN;
        public readonly string UserDN;
        /// <summary>
        /// Filled once in the constructor from Owners. Duplicates collapse, and later writes into
        /// the Owners array are not seen here.
        /// </summary>
        private HashSet<TOwner> ownerhash = new HashSet<TOwner>();

        /// <summary>
        /// originalSearch and owners must be non-null, since Trim and Length are called on them.
        /// </summary>
        internal SearchObject(int guid, string originalSearch, SearchTree<TIdentifier>.Or[] ors, SearchTree<TIdentifier>.And[] ands, TIdentifier[] identifiers, TOwner[] owners, SearchFlags flags, ISearchConfig config, TIdentifier[] configidentifiers, string groupDN, string userDN)
        {
            this.Ors = ors;
            this.Ands = ands;
            this.Identifiers = identifiers;
            this.ConfigIdentifiers = configidentifiers;
            this.Owners = owners;
            this.Flags = flags;
            // Trim applies only to the prefix test, while Contains scans the untrimmed text. For "
            // :aoe:6e Sales" both tests hold, so UseWhitespaceAsWordDelimiter keeps its default
            // false and the config value is ignored.
            if (originalSearch.Trim().StartsWith(aoe) && originalSearch.Contains(departmentExactSearch))
            {
                if (Log.EnableExtendedLog)
                {
                    // The logged value is always false here, because the field has not been
                    // assigned yet.
                    Log.LogOkLowLevel("SearchObject", String.Format("Disabled match search on each word in phrase (Department search): UseWhitespaceAsWordDelimiter = {0}", UseWhitespaceAsWordDelimiter));
                }
            }
            else
            {
                this.UseWhitespaceAsWordDelimiter = config.UseWhitespaceAsWordDelimiter;
            }
           
            this.UseSoundex = config.UseSoundex;
            this.OriginalSearch = originalSearch;
            this.GroupDN = groupDN;
            this.UserDN = userDN;
           
            for (int i = 0; i < this.Owners.Length; i++)
            {
                this.ownerhash.Add(this.Owners[i]);
            }
        }

        public bool ContainsOwner(TOwner owner)
        {
            return this.ownerhash.Contains(owner);
        }

        public bool ContainsFlag(SearchFlags flag)
        {
            // Returns true when any bit of flag is set in Flags. With Flags = A|B,
            // ContainsFlag(A|C) is true, and a zero flag always gives false.
            return (this.Flags & flag) != 0;
        }

    }
}
