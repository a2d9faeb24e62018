/*
 * Defines a generic search result type whose constructor takes an integer GUID and a list of
 * search items.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data {
    internal class SearchResult<TOwner, TIdentifier> {

        public SearchResult(int GUID, List<SearchItem<TOwner, TIdentifier>> result) {

        }
    }
}
