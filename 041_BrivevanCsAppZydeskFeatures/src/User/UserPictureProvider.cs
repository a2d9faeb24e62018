/*
 * Caches user thumbnail pictures loaded from the database and hands them out synchronously or
 * through a callback. Both lookups share imageMap, failMap and expirationQueue, guarded by
 * ZyLock.Lock on imageMap. LoadPicture runs the query, records a miss in failMap or a hit in the
 * cache, and then invokes the caller's callback. ParseImageFromDB turns the thumbnailPhoto column
 * into an Image.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User {
    public class UserPictureProvider {
        /// <summary>
        /// Cached pictures by user id, kept to at most five entries by expirationQueue.
        /// </summary>
        private Dictionary<int, Image> imageMap;
        private Queue<int> expirationQueue;
        /// <summary>
        /// User ids whose lookup found no picture; they are not queried again.
        /// </summary>
        private Dictionary<int, bool> failMap;
        private MsSqlHandler sqlHandler;
        private bool enabled;

        public UserPictureProvider(MsSqlHandler sqlHandler, bool enabled) {
            this.sqlHandler = sqlHandler;
            if(enabled) {
                this.enabled = enabled;
                imageMap = new Dictionary<int, Image>();
                failMap = new Dictionary<int, bool>();
                expirationQueue = new Queue<int>(5 + 6);
            }
        }

        /*
         * This method performs an async database query to fetch the picture from the database, always using
         * a cached reference if it exists
         */
        public bool GetPicture(Mod.User.User user, GetPictureCallback callback) {
            if(!enabled) { return false; }
            if(user == null) { return false; }
            int userId = user.Id;
            Image ret;
            using(ZyLock.Lock(imageMap, "-")) {
                // On a cache hit the callback runs synchronously, still inside the lock.
                if(imageMap.TryGetValue(userId, out ret)) {
                    callback(user, ret);
                    return true;
                }
                // A user with a recorded miss falls through and returns false, and the callback is
                // never called.
                if(!failMap.ContainsKey(userId)) {
                    ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(new WaitCallback(LoadPicture), new CacheData(userId, callback, user)));
                    return true;
                }
            }
            return false;
        }

        private void DummyCallback(Mod.User.User user, Image img) {
        }

        public Image GetPicture(Mod.User.User user) {
            if(!enabled) { return null; }
            if(user == null) { return null; }
            int userId = user.Id;
            Image ret;
            bool failed;
            using(ZyLock.Lock(imageMap, "-")) {
                failed = failMap.ContainsKey(userId);
            }
            // This path queries the database on every call unless a miss is recorded, then reads
            // the result back from the cache.
            if(!failed) {
                // Dummy callback
                LoadPicture(new CacheData(userId, DummyCallback, user));
            }
            using(ZyLock.Lock(imageMap, "-")) {
                if(imageMap.TryGetValue(userId, out ret)) {
                    return ret;
                }
            }
            return null;
        }

        private void LoadPicture(object state) {
            CacheData data = (CacheData)state;
            Statement s = new Statement("SELECT ux.thumbnailPhoto FROM usr_extended ux INNER JOIN usr_workset uw on uw.usrExtendedID = ux.usr_id WHERE uw.usr_id = " + data.id);
            Image[] resArr = sqlHandler.Request<Image>(s, ParseImageFromDB);
            // A missing row or a NULL column is recorded as a miss, and the callback is not
            // invoked.
            if(resArr == null || resArr.Length == 0 || resArr[0] == null) {
                using(ZyLock.Lock(imageMap, "-")) {
                    if(!failMap.ContainsKey(data.id)) {
                        failMap.Add(data.id, true);
                    }
                }
            } else {
                using(ZyLock.Lock(imageMap, "-")) {
                    // If another load already cached this id, the existing entry is kept, but the
                    // callback still gets the newly loaded image.
                    if(!imageMap.ContainsKey(data.id)) {
                        imageMap[data.id] = resArr[0];
                        expirationQueue.Enqueue(data.id);
                        // Eviction is by insertion order. For example, when a sixth id is added
                        // the count becomes 6, so the oldest id is dequeued and removed from
                        // imageMap.
                        if(expirationQueue.Count > 5) {
                            int rem = expirationQueue.Dequeue();
                            imageMap.Remove(rem);
                        }
                    }
                }
                // The callback runs outside the lock.
                data.callback(data.user, resArr[0]);
            }
        }

        private Image ParseImageFromDB(DbDataReader reader) {
            byte[] buffer = new byte[2048];
            long length;
            long offset = 0;
            using(System.IO.MemoryStream memstream = new System.IO.MemoryStream()) {
                if(reader.IsDBNull(reader.GetOrdinal("thumbnailPhoto"))) {
                    return null;
                }
                // GetBytes returns 0 once the column is exhausted. For example, a 5000-byte photo
                // is copied as 2048, 2048 and 904 bytes.
                while((length = reader.GetBytes(reader.GetOrdinal("thumbnailPhoto"), offset, buffer, 0, buffer.Length)) > 0) {
                    memstream.Write(buffer, 0, (int)length);
                    offset += length;
                }
                memstream.Position = 0;
                // The decoded image is copied into a new Bitmap because an Image from FromStream
                // depends on its stream, and the stream is disposed when this method returns.
                using(Image src = Image.FromStream(memstream)) {
                    Image img = new Bitmap(src);
                    return img;
                }
            }
        }

        /// <summary>
        /// Carries the id, callback and user through the thread pool state object to LoadPicture.
        /// </summary>
        private class CacheData {
            public readonly int id;
            public readonly GetPictureCallback callback;
            public readonly Mod.User.User user;

            public CacheData(int id, GetPictureCallback callback, Mod.User.User user) {
                this.id = id;
                this.callback = callback;
                this.user = user;
            }
        }

        public delegate void GetPictureCallback(Mod.User.User user, Image picture);
    }
}
