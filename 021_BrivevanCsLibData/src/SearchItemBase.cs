using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
	public enum SearchFlags
	{
		None,
		Excact,
		// The names the callers use: an exact match, or a match anywhere in / at the start of
		// the value (the default, None).
		Exact = Excact,
		IsExact = Excact,
		Strict = Excact,
		Substring = None,
		StartsWith = None
	}

	/// <summary>
	/// The int argument carries the search identifier the results belong to.
	/// </summary>
	public delegate void SearchItemHandler<TOwner, TIdentifier>(int GUID, IEnumerable<SearchItem<TOwner, TIdentifier>> result);
}
