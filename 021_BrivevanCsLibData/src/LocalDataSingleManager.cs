/*
 * Keyed store over the data collection of LocalDataManager: every member but Contains works under
 * ZyLock on that collection, and each change sets DoSave. Set and Get throw while the manager is
 * not open, Delete and Truncate then do nothing, and Keys and Contains never check it. The
 * enumerating members are iterators, so their open check and lock happen only once enumeration
 * starts, and the lock stays held until the enumeration ends or is disposed.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data {

	public class LocalDataSingleManager<U, T> : LocalDataManager<U, T> {

		public IEnumerable<U> Keys {
			get {
				using ( ZyLock.Lock( data, "-" ) ) {
					foreach ( var item in data.Keys ) {
						yield return item;
					}
				}
			}
		}

		public bool Contains( U u ) {
			return data.ContainsKey( u );
		}

		/// <summary>
		/// Adds the key or replaces its value; both paths set DoSave.
		/// </summary>
		public void Set( U u, T t ) {
			if ( IsOpen ) {
				using ( ZyLock.Lock( data, "-" ) ) {
					if ( !data.ContainsKey( u ) ) {
						data.Add( u, t );
						DoSave = true;
					}
					else {
						data[u] = t;
						DoSave = true;
					}
				}
			}
			else {
				throw new Exception( "Provider is not open!" );
			}
		}

		/// <summary>
		/// A missing key yields default(T), such as null for reference types, so a stored default
		/// looks the same as no entry.
		/// </summary>
		public T Get( U u ) {
			if ( IsOpen ) {
				using ( ZyLock.Lock( data, "-" ) ) {
					if ( data.ContainsKey( u ) ) {
						return data[u];
					}
					else {
						return default( T );
					}
				}
			}
			else {
				throw new Exception( "Provider is not open!" );
			}
		}

		public IEnumerable<T> Get( Comparer<T> predicate ) {
			if ( IsOpen ) {
				using ( ZyLock.Lock( data, "-" ) ) {
					foreach ( var item in data.Values ) {
						if ( predicate( item ) ) {
							yield return item;
						}
					}
				}
			}
			else {
				throw new Exception( "Provider is not open!" );
			}
		}

		public IEnumerable<T> GetAll() {
			if ( IsOpen ) {
				using ( ZyLock.Lock( data, "-" ) ) {
					foreach ( T item in data.Values ) {
						yield return item;
					}
				}
			}
			else {
				throw new Exception( "Provider is not open!" );
			}
		}

		/// <summary>
		/// Yields values in the order of uList, reading each key straight through the indexer,
		/// without the ContainsKey check used by Get(U).
		/// </summary>
		public IEnumerable<T> Get(IEnumerable<U> uList) {
			if ( IsOpen ) {
				using ( ZyLock.Lock( data, "-" ) ) {
					foreach ( var u in uList ) {
						yield return data[u];
					}
				}
			}
			else {
				throw new Exception( "Provider is not open!" );
			}
		}

		public void Delete( U u ) {
			if ( IsOpen ) {
				using ( ZyLock.Lock( data, "-" ) ) {
					if ( data.ContainsKey( u ) ) {
						data.Remove( u );
						DoSave = true;
					}
				}
			}
		}

		public void Truncate() {
			if ( IsOpen ) {
				using ( ZyLock.Lock( data, "-" ) ) {
					data.Clear();
					DoSave = true;
				}
			}
		}


		
	}
}
