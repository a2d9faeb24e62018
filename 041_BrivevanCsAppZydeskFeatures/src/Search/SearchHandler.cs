/*
 * Adapts the library's generic search handler to SearchIdentifiers with string owners, ordering
 * owners by string CompareTo.
 */
using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Search {
  public class SearchHandler : Brivevan.Cs.Lib.Data.SearchHandler<SearchIdentifiers, string> {

    public SearchHandler(ISearchConfig config) : base(config) { }

    protected override int CompareOwner(string owner, string otherOwner) {
      return owner.CompareTo(otherOwner);
    }

    /// <summary>
    /// Only SearchIdentifiers.All counts as a default identifier.
    /// </summary>
    protected override bool IsDefault(SearchIdentifiers identifier) {
      if(identifier == SearchIdentifiers.All) return true;
      else return false;
    }

    protected override int ToInt(SearchIdentifiers identifier) {
      return (int)identifier;
    }
  }
}
