using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
	public enum SearchFlags
	{
		None,
		Excact
	}

	/// <summary>
	/// The int argument carries the search identifier the results belong to.
	/// </summary>
	public delegate void SearchItemHandler<TOwner, TIdentifier>(int GUID, IEnumerable<SearchItem<TOwner, TIdentifier>> result);
}
