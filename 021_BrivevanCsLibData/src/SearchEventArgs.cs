/*
 * Holds a snapshot of search results with the search string that produced them, plus a lowercase
 * set of owner ids for owner lookups. The constructor copies the items into a private list and
 * fills the set. Contains, ResultSet, Count and RemoveDublets read that list or set.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
    public class SearchEventArgs<TOwner, TIdentifier> : EventArgs
    {
        public delegate string GetKey(SearchItem<TOwner, TIdentifier> item);

        List<SearchItem<TOwner, TIdentifier>> resultset;
        HashSet<string> ownerStringMap = new HashSet<string>();

        private string searchString = string.Empty;

        public string SearchString { get { return this.searchString; } }

        /// <summary>
        /// Both sides are lowercased, so the lookup ignores case; a null owner throws.
        /// </summary>
        public bool Contains(string owner) { return this.ownerStringMap.Contains(owner.ToLower()); }

        public SearchEventArgs(IEnumerable<SearchItem<TOwner, TIdentifier>> resultset, string searchString)
        {
            // After this copy, later changes to the passed sequence do not alter ResultSet or
            // Count, though the items themselves are shared.
            this.resultset = new List<SearchItem<TOwner, TIdentifier>>(resultset);
            this.searchString = searchString;

            for (int i = 0; i < this.resultset.Count; i++ )
            {
                if (!this.ownerStringMap.Contains(this.resultset[i].OwnerId.ToString().ToLower()))
                {
                    this.ownerStringMap.Add(this.resultset[i].OwnerId.ToString().ToLower());
                }
            }
        }

        public IEnumerable<SearchItem<TOwner, TIdentifier>> ResultSet { get { return this.resultset; } }
        public int Count {get { return this.resultset.Count; }}

        /// <summary>
        /// Keeps the first item seen for each key and leaves resultset unchanged: keys a, b, a keep
        /// the first and second items. A null key makes ContainsKey throw.
        /// </summary>
        public List<SearchItem<TOwner, TIdentifier>> RemoveDublets(GetKey getKey) {
            Dictionary<string, SearchItem<TOwner, TIdentifier>> dict = new Dictionary<string, SearchItem<TOwner,TIdentifier>>();

            foreach (SearchItem<TOwner, TIdentifier> item in this.resultset)
            {
                string s = getKey(item);
                if (!dict.ContainsKey(s))
                    dict.Add(s, item);
            }
            
            return new List<SearchItem<TOwner,TIdentifier>>(dict.Values);
        }
    }
}
