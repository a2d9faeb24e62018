/*
 * Holds the items a grid shows in two lists: unfiltered, the sorted collection last assigned, and
 * data, what the grid displays. A map gives each item's position in data. Assigning Collection
 * sorts the input into unfiltered. In Normal mode it then raises BeforeCollectionSet with the
 * unfiltered items, refills data from the event args' collection, rebuilds the map and raises
 * CollectionChanged. EventsLocked mode stores new items without refreshing, and other modes ignore
 * assignments and removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using static Brivevan.Cs.Lib.Data.Collection;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class GridSource<T>:IComparer<T> where T:IEquatable<T>
	{
		public event EventHandler CollectionChanged;
		public event GridSourceCollectionEventHandler<T> BeforeCollectionSet;

		private SList<T> unfiltered;
		private SList<T> data;
		/// <summary>
		/// Equal items share one key, so the map holds the index of the last of them in data.
		/// </summary>
		private Dictionary<T, int> dataIndexMap;
		private GridSourceCollectionMode mode;

		private ComparerDelegate<T> comparerdelegate;

		public int Count
		{
			get { return data.Count; }
		}

		public T Find(Predicate<T> match)
		{
			return data.Find(match);
		}

		public GridSourceCollectionMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}


		public IEnumerable<T> Collection
		{
			get
			{
				using (ZyLock.Lock(data, "GridSource.Collection (data)"))
				{
					// Returns a copy, so later changes to data do not alter what the caller holds.
					return new List<T>(data);
				}
			}
			set
			{
				
				if(mode==GridSourceCollectionMode.Normal || mode== GridSourceCollectionMode.EventsLocked)
				{
					// The new list keeps the out-of-range value of the previous unfiltered list.
					var col = new SList<T>(unfiltered.OutOfIndexValue, value);
					SortCollection(col);
					unfiltered = col;
					if(mode==GridSourceCollectionMode.Normal)
					{
						// In EventsLocked mode the update stops here, and a later Invalidate in
						// Normal mode pushes the stored items into data.
						SetDataFromUnfiltered();
					}
				}
			}
		}

		public GridSource()
		{
			data = new SList<T>(default(T));
			dataIndexMap = new Dictionary<T, int>();
			unfiltered = new SList<T>(default(T));
			comparerdelegate = TComparer;
		}

		public void Clear()
		{
			Collection = new T[0];
		}
		
		public void Invalidate()
		{
			if (mode == GridSourceCollectionMode.Normal)
			{
				SetDataFromUnfiltered();
			}
		}

		public bool Contains(T t)
		{
			using (ZyLock.Lock(this.data, "GridSource.Contains (data)"))
			{
				return ToIndex(t) > -1;
			}
		}

		public bool Contains(Predicate<T> predicate)
		{
			using (ZyLock.Lock(this.data, "GridSource.Contains (data)"))
			{
				return data.FindIndex(predicate) > -1;
			}
		}

		public void Remove(IEnumerable<T> set)
		{
			if (mode == GridSourceCollectionMode.Normal || mode == GridSourceCollectionMode.EventsLocked)
			{
				using (ZyLock.Lock(data, "GridSource.Remove (data)"))
				{
					foreach (T t in set)
					{
						int index;
						// Removal changes only data and the map; unfiltered still holds the item,
						// so the next refresh from unfiltered starts from a list that contains it.
						if (this.dataIndexMap.TryGetValue(t, out index))
						{
							this.dataIndexMap.Remove(t);
							this.data.RemoveAt(index);
							// Items after the removed one shift down, so their map entries are
							// rewritten; removing index 2 of 5 moves the items at 3 and 4 to 2 and
							// 3.
							for (int i = index; i < this.data.Count; i++)
							{
								this.dataIndexMap[this.data[i]] = i;
							}
						}
					}
				}
				if (mode == GridSourceCollectionMode.Normal)
				{
					this.OnCollectionChanged(new EventArgs());
				}
			}
		}

		public T FromIndex(int index)
		{
			using (ZyLock.Lock(data, "GridSource.FromIndex (data)"))
			{
				if (index > -1 && data.Count > index)
				{
					return data[index];
				}
			}
			// Out-of-range indexes, including -1, return data's OutOfIndexValue, which the
			// constructor sets to default(T).
			return data.OutOfIndexValue;
		}

		public int ToIndex(T t)
		{
			using (ZyLock.Lock(data, "GridSource.ToIndex (data)"))
			{
				int index;
				if (dataIndexMap.TryGetValue(t, out index))
				{
					return index;
				}
				return -1;
			}
		}

		protected virtual void SortCollection(List<T> collection)
		{
			// Only the first element's type decides the ordering. If it implements the generic or
			// non-generic IComparable, the default sort is used; otherwise this class's comparer
			// compares ToString results case-insensitively. An empty list is left as it is.
			if (collection.Count > 0)
			{
				if (collection[0] is IComparable<T>)
				{
					collection.Sort();
					this.comparerdelegate = delegate(T x, T y)
					{
						return (x as IComparable<T>).CompareTo(y);
					};
				}
				else
				{
					if (collection[0] is IComparable)
					{
						collection.Sort();
						this.comparerdelegate = delegate(T x, T y)
						{
							return (x as IComparable).CompareTo(y);
						};
					}
					else
					{
						collection.Sort(this);
					}
				}
			}
		}

		protected virtual int TComparer(T t1, T t2)
		{
			// Uses the current culture, so the order of items can change with the thread's
			// culture.
			return string.Compare(t1.ToString(), t2.ToString(), StringComparison.CurrentCultureIgnoreCase);
		}


		#region IComparer<T> Members

		int IComparer<T>.Compare(T t1, T t2)
		{
			return this.TComparer(t1, t2);
		}

		#endregion

		public GridSourceCollectionEventArgs<T> UnfiltredColloction()
		{
			return new GridSourceCollectionEventArgs<T>(this.unfiltered);
		}

		public void UpdateDataFromUnfiltered(GridSourceCollectionEventArgs<T> e)
		{
			using (ZyLock.Lock(data, "GridSource.UpdateDataFromUnfiltered (data)"))
			{
				data.Clear();

				data.AddRange(e.Collection);

				// The map is rebuilt from scratch after refilling, so it matches data's positions.
				dataIndexMap.Clear();

				for (int index = 0; index < data.Count; index++)
				{
					this.dataIndexMap[data[index]] = index;
				}
			}
			this.OnCollectionChanged(new EventArgs());
		}

		private void SetDataFromUnfiltered()
		{
			GridSourceCollectionEventArgs<T> unfEventArgs = UnfiltredColloction();
			OnBeforeCollectionSet(unfEventArgs);
			UpdateDataFromUnfiltered(unfEventArgs);
		}


		private void OnCollectionChanged(EventArgs e)
		{
			if (CollectionChanged != null)
			{
				CollectionChanged(this,e);
			}
		}

		private void OnBeforeCollectionSet(GridSourceCollectionEventArgs<T> e)
		{
			BeforeCollectionSet?.Invoke(this,e);
		}
	}
}
