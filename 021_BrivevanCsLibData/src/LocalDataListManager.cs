/*
 * Keeps, for each key U in the inherited data dictionary, a list of T values, and offers
 * membership checks, adds, lazy lookups with optional filtering, and deletes on those lists. Adds,
 * lookups and deletes run inside a ZyLock.Lock(data, "-") scope, and each change to data sets
 * DoSave to true. Add and Get throw when IsOpen is false. Add creates a missing key; the other
 * methods treat a missing key as having no items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Cs.Lib.Data
{
    public class LocalDataListManager<U, T> : LocalDataManager<U, List<T>> where T : IComparable<T>
    {
        public bool Contains(U u)
        {
            return data.ContainsKey(u);
        }

        /// <summary>
        /// The key is checked first so that a missing key gives false instead of the dictionary
        /// indexer throwing KeyNotFoundException.
        /// </summary>
        public bool Contains(U u, T t)
        {
            return data.ContainsKey(u) && data[u].Contains(t);
        }

        public void Add(U u, T t)
        {
            if (IsOpen)
            {
                using (ZyLock.Lock(data, "-"))
                {
                    if (!data.ContainsKey(u))
                    {
                        data.Add(u, new List<T>());
                        DoSave = true;
                    }
                    // An item already in the list is removed and appended again, so it moves to
                    // the end instead of being stored twice: for [a, b, c], Add(u, a) leaves [b,
                    // c, a]. The match uses List.Contains equality, not the IComparable
                    // constraint, and DoSave is set even when the item only moved.
                    if (data[u].Contains(t))
                        data[u].Remove(t);
                    data[u].Add(t);
                    DoSave = true;
                }
            }
            else
            {
                throw new Exception("Provider is not open!");
            }
        }

        public void Add(U u, IEnumerable<T> tList)
        {
            if (IsOpen)
            {
                using (ZyLock.Lock(data, "-"))
                {
                    if (!data.ContainsKey(u))
                    {
                        data.Add(u, new List<T>());
                        DoSave = true;
                    }
                    // Each item is handled like the single-item Add, in the order given, so a
                    // duplicate inside tList ends as one copy at its last position: [x, y, x]
                    // added to an empty key gives [y, x].
                    foreach (var t in tList)
                    {
                        if (data[u].Contains(t))
                            data[u].Remove(t);
                        data[u].Add(t);
                        DoSave = true;
                    }
                }
            }
            else
            {
                throw new Exception("Provider is not open!");
            }
        }

        /// <summary>
        /// Because this is an iterator, the IsOpen check and the ZyLock.Lock scope only begin when
        /// enumeration starts. The scope stays open until enumeration ends or the enumerator is
        /// disposed, so the closed-provider exception appears at the first MoveNext and not at the
        /// call.
        /// </summary>
        public IEnumerable<T> Get(U u)
        {
            if (IsOpen)
            {
                using (ZyLock.Lock(data, "-"))
                {
                    if (data.ContainsKey(u))
                    {
                        foreach (var t in data[u])
                            yield return t;
                    }
                }
            }
            else
            {
                throw new Exception("Provider is not open!");
            }
        }

        /// <summary>
        /// Yields the items of each listed key in turn and skips absent keys; a key that appears
        /// twice in uList yields its items twice.
        /// </summary>
        public IEnumerable<T> Get(IEnumerable<U> uList)
        {
            if (IsOpen)
            {
                using (ZyLock.Lock(data, "-"))
                {
                    foreach (var u in uList)
                    {
                        if (data.ContainsKey(u))
                        {
                            foreach (var t in data[u])
                                yield return t;
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Provider is not open!");
            }
        }

        /// <summary>
        /// comparer is called as a predicate on each stored item, and only items for which it
        /// returns true are yielded, in list order.
        /// </summary>
        public IEnumerable<T> Get(U u, Comparer<T> comparer)
        {
            if (IsOpen)
            {
                using (ZyLock.Lock(data, "-"))
                {
                    if (data.ContainsKey(u))
                    {
                        foreach (var t in data[u])
                        {
                            if (comparer(t))
                                yield return t;
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Provider is not open!");
            }
        }

        public IEnumerable<T> Get(IEnumerable<U> uList, Comparer<T> comparer)
        {
            if (IsOpen)
            {
                using (ZyLock.Lock(data, "-"))
                {
                    foreach (var u in uList)
                    {
                        if (data.ContainsKey(u))
                        {
                            foreach (var t in data[u])
                            {
                                if (comparer(t))
                                    yield return t;
                            }
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Provider is not open!");
            }
        }

        /// <summary>
        /// Removes the key together with its whole list; an absent key leaves data and DoSave
        /// untouched.
        /// </summary>
        public void Delete(U u)
        {
            using (ZyLock.Lock(data, "-"))
            {
                if (data.ContainsKey(u))
                {
                    data.Remove(u);
                    DoSave = true;
                }
            }
        }

        public void Delete(U u, T t)
        {
            using (ZyLock.Lock(data, "-"))
            {
                if (data.ContainsKey(u))
                {
                    if (data[u].Contains(t))
                    {
                        data[u].Remove(t);
                        DoSave = true;
                    }
                }
            }
        }

        public void Delete(U u, Comparer<T> predicate)
        {
            using (ZyLock.Lock(data, "-"))
            {
                if (data.ContainsKey(u))
                {
                    for (int i = 0; i < data[u].Count; i++)
                    {
                        var t = data[u][i];
                        if (predicate(t))
                        {
                            data[u].RemoveAt(i);
                            DoSave = true;
                            // Stepping i back after RemoveAt makes the next pass test the item
                            // that shifted into slot i: for [x, x, y] with a predicate matching x,
                            // both x entries are removed and [y] remains.
                            i--;
                        }
                    }
                }
            }
        }
    }
}
