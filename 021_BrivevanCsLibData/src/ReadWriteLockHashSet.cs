/*
 * Extension methods turn ReaderWriterLockSlim read and write locks into IDisposable tokens that
 * take the lock when created and release it when disposed, so a using block pairs entry and exit.
 * ReadWriteLockHashSet is a HashSet with its own lock exposed through Read and Write. Its
 * inherited set methods do not take that lock, so callers wrap each access in one of those blocks
 * themselves.
 */
namespace Brivevan.Cs.Lib.Data
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public static class ReaderWriterLockSlimExtensions
    {
        private sealed class ReadLockToken : IDisposable
        {
            private ReaderWriterLockSlim _sync;
            public ReadLockToken(ReaderWriterLockSlim sync)
            {
                _sync = sync;
                sync.EnterReadLock();
            }
            public void Dispose()
            {
                // Clearing _sync makes a second Dispose do nothing instead of releasing the lock
                // twice.
                if (_sync != null)
                {
                    _sync.ExitReadLock();
                    _sync = null;
                }
            }
        }

        private sealed class WriteLockToken : IDisposable
        {
            private ReaderWriterLockSlim _sync;
            public WriteLockToken(ReaderWriterLockSlim sync)
            {
                _sync = sync;
                sync.EnterWriteLock();
            }
            public void Dispose()
            {
                if (_sync != null)
                {
                    _sync.ExitWriteLock();
                    _sync = null;
                }
            }
        }

        public static IDisposable Read(this ReaderWriterLockSlim obj)
        {
            return new ReadLockToken(obj);
        }

        public static IDisposable Write(this ReaderWriterLockSlim obj)
        {
            return new WriteLockToken(obj);
        }
    }

    public class ReadWriteLockHashSet<T> : HashSet<T>
    {
        /// <summary>
        /// Created with the default non-recursive policy, so calling Read or Write again on a
        /// thread that already holds this lock throws LockRecursionException.
        /// </summary>
        private readonly ReaderWriterLockSlim _sync
            = new ReaderWriterLockSlim();

        public ReadWriteLockHashSet()
            : base() 
        { 
        }

        public ReadWriteLockHashSet(IEqualityComparer<T> comparer)
            : base(comparer) 
        { 
        }
        
        public ReadWriteLockHashSet(IEnumerable<T> collection)
            : base(collection) 
        { 
        }
        
        public ReadWriteLockHashSet(IEnumerable<T> collection, IEqualityComparer<T> comparer)
            : base(collection, comparer) 
        { 
        }

        public IDisposable Read()
        {
            return _sync.Read();
        }

        public IDisposable Write()
        {
            return _sync.Write();
        }
    }
}
