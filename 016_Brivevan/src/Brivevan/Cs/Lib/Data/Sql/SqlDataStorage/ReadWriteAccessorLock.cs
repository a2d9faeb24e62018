/*
 * Lets in either many readers or one writer at a time, handing out each section as an IDisposable
 * so that a using block releases it. The counters are guarded by locking on the instance. Waiting
 * uses Monitor.Wait, which gives up that lock until a PulseAll from an exit wakes the waiter to
 * recheck its condition.
 */
using System;
using System.Threading;

namespace Brivevan.Cs.Lib.Data.Sql.SqlDataStorage
{
    public class ReadWriteAccessorLock
    {
        /// <summary>
        /// Starts a reader section
        /// </summary>
        public IDisposable BeginRead()
        {
            return new ReadAccessor(this);
        }
        /// <summary>
        /// Starts a writer section
        /// </summary>
        public IDisposable BeginWrite()
        {
            return new WriteAccessor(this);
        }

        private void EnterRead()
        {
            lock (this)
            {
                while (this.writecounter > 0)
                {
                    Monitor.Wait(this);
                }
                this.readcounter++;
            }

        }
        private void ExitRead()
        {
            lock (this)
            {
                this.readcounter--;
                Monitor.PulseAll(this);
            }
        }
        private void EnterWrite()
        {
            lock (this)
            {
                // First waits for any other writer to finish, so only one writer can hold the
                // slot.
                while (this.writecounter > 0)
                {
                    Monitor.Wait(this);
                }

                // Claims the write slot before waiting for readers to drain, so new readers block
                // in EnterRead and a steady stream of readers cannot keep the writer out.
                this.writecounter++;

                while (this.readcounter > 0)
                {
                    Monitor.Wait(this);
                }
            }

        }
        private void ExitWrite()
        {
            lock (this)
            {
                this.writecounter--;
                Monitor.PulseAll(this);
            }
        }
        private int readcounter;
        private int writecounter;

        /// <summary>
        /// Enter runs in the constructor and exit in Dispose. Sections are not reentrant: a thread
        /// that holds a read section and calls BeginWrite waits for its own read to end.
        /// </summary>
        struct ReadAccessor : IDisposable
        {
            private ReadWriteAccessorLock locker;
            public ReadAccessor(ReadWriteAccessorLock locker)
            {
                this.locker = locker;
                this.locker.EnterRead();
            }

            void IDisposable.Dispose()
            {
                locker.ExitRead();
            }
        }

        struct WriteAccessor : IDisposable
        {
            private ReadWriteAccessorLock locker;
            public WriteAccessor(ReadWriteAccessorLock locker)
            {
                this.locker = locker;
                this.locker.EnterWrite();
            }

            void IDisposable.Dispose()
            {
                locker.ExitWrite();
            }
        }
    }
}
