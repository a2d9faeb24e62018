/*
 * Keeps an in-memory key/value store, split by value type, that the whole process shares. Each
 * closed DataStorage<TData> owns one static dictionary keyed by string. The non-generic
 * DataStorage wraps stored values in timestamped DataItem structs so that TryGet can reject
 * entries older than Expires. The first use of any DataStorage<TData> runs its static constructor,
 * which registers a Container in a shared static list. That list is how the non-generic Count and
 * ClearStorage reach every value type without knowing it. Because the dictionaries and the list
 * are static, all DataStorage instances see and clear the same data, and only Expires differs per
 * instance.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data.Sql.SqlDataStorage
{
    public class DataStorage<TData>
    {
        public static int Count => datamap.Count;

        /// <summary>
        /// Runs once per closed type, before its first member is used. A type therefore joins the
        /// shared list only after something has touched it, so the non-generic Count and
        /// ClearStorage pass over value types that were never used.
        /// </summary>
        static DataStorage()
        {
            datamap = new Dictionary<string, TData>();

            DataStorage<TData>.ClearAll();
            DataStorage.Register(new Container());
        }
        
        private static Dictionary<string, TData> datamap;

        /// <summary>
        /// Adapter that reaches this closed type's static members through IDataContainer, so the
        /// non-generic side can count and clear it without naming TData; one is registered per
        /// TData.
        /// </summary>
        private class Container : IDataContainer
        {
            int IDataContainer.Count => DataStorage<TData>.Count;

            void IDataContainer.ClearAll()
            {
                DataStorage<TData>.ClearAll();
            }
        }

        #region LowLevelInterface
        private static void ClearAll()
        {
            datamap.Clear();
        }

        public static void Add(string key, TData data)
        {
            // Indexer assignment replaces any value already under the key instead of throwing as
            // Dictionary.Add would, so storing the same key twice keeps the later value.
            datamap[key] = data;
        }

        public static void Remove(string key)
        {
            // Removing a key that is not present does nothing.
            datamap.Remove(key);
        }

        public static bool TryGet(string key, out TData data)
        {
            return datamap.TryGetValue(key, out data);
        }
        #endregion
    } // DataStorage<TData>

    public class DataStorage
    {
        /// <summary>
        /// Shared by every instance and every TData, and also the lock object for Register, Count
        /// and ClearStorage.
        /// </summary>
        private static List<IDataContainer> containers = new List<IDataContainer>();
        internal static void Register(IDataContainer container)
        {
            lock (containers)
            {
                containers.Add(container);
            }
        }

        /// <summary>
        /// Return the amount of entries in this storage. Thread-safe.
        /// </summary>
        public long Count
        {
            get
            {
                long result = 0;
                lock (containers)
                {
                    for(int i=0;i<containers.Count;i++)
                    {
                        // Adds each registered type's entry count into a long; for example, two
                        // registered types holding 3 and 5 entries give 8.
                        result += containers[i].Count;                        
                    }
                }
                return result;
            }
        }

        public TimeSpan Expires
        {
            set
            {
                this.expires = value;
            }
            get
            {
                return expires;
            }
        }        

        /// <summary>
        /// Clears every registered type's dictionary, so calling it on one instance empties the
        /// data seen by all instances.
        /// </summary>
        public void ClearStorage()
        {
            lock(containers)
            {
                for (int i = 0; i < containers.Count; i++)
                {
                    containers[i].ClearAll();
                }
            }
        }

        public void Remove<TData>(string hash)
        {            
            DataStorage<DataItem<TData>>.Remove(hash);
        }

        public void Store<TData>(string hash, TData data)
        {
            // Stamps the entry with the local time now; storing under a hash that already exists
            // replaces the value and restarts its age.
            DataStorage<DataItem<TData>>.Add(hash, new DataItem<TData>(data, DateTime.Now));
        }

        /// <summary>
        /// Looks the hash up in the dictionary for DataItem&lt;TData&gt;, so a hash stored under a
        /// different TData is not found. The entry counts when its age is under expires or when
        /// ignoretimestamp is set. With the default 120 s, an item stored 90 s ago is returned,
        /// while one stored 150 s ago is returned only with ignoretimestamp. Expired entries stay
        /// stored, and on a miss data is default(TData).
        /// </summary>
        public bool TryGet<TData>(string hash, bool ignoretimestamp, out TData data)
        {
            if(DataStorage<DataItem<TData>>.TryGet(hash, out var dataitem))
            {
                if (dataitem.IsValid(expires) || ignoretimestamp)
                {
                    data = dataitem.Data;
                    return true;
                }
            }
            data = default;
            return false;
        }        

        private TimeSpan expires = TimeSpan.FromSeconds(120);
        private struct DataItem<TData>
        {
            private TData data;
            public TData Data
            {
                get
                {
                    return this.data;
                }
            }

            private DateTime datetime;
            public TimeSpan Age
            {
                get
                {
                    return DateTime.Now - datetime;
                }
            }

            public DataItem(TData data, DateTime datetime)
            {
                this.data = data;
                this.datetime = datetime;
            }

            public bool IsValid(TimeSpan expires)
            {
                // The comparison is strict, so an item exactly as old as expires is no longer
                // valid.
                return this.Age < expires;
            }

            /// <summary>
            /// Equality and hash code use only the wrapped data and ignore the timestamp, so items
            /// with equal data stored at different times compare equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is DataItem<TData>)
                {
                    var other = (DataItem<TData>)obj;
                    return other.data.Equals(data);
                }
                return false;
            }

            public override int GetHashCode()
            {
                return data.GetHashCode();
            }

            public override string ToString()
            {
                return data.ToString();
            }
        } // struct DataItem<TData>
    }
}
