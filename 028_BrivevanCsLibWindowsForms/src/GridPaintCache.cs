/*
 * Pools grid painting bitmaps in a static dictionary keyed by clip-rectangle width, with each key
 * holding a queue of reusable entries. FromPaintArgs takes or creates an entry and stamps it,
 * PaintToArgs copies its bitmap into the target clip, and Release queues it back under its bitmap
 * width. Every dictionary access is wrapped in ZyLock.Lock on the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Datacache for bitmaps
    /// </summary>
    class GridPaintCache
    {
        private static Dictionary<int, Queue<GridPaintCache>> bitmaps = new Dictionary<int, Queue<GridPaintCache>>();

        public static GridPaintCache FromPaintArgs<T>(GridPaintEventArgs<T> arg) where T : class, IEquatable<T>
        {
            using (ZyLock.Lock(bitmaps, "GridPaintCache.FromPaintArgs (bitmaps)"))
            {
                GridPaintCache result;
                int width = arg.ClipRectangle.Width;
                if (!bitmaps.ContainsKey(width))
                {
                    bitmaps.Add(width, new Queue<GridPaintCache>());
                }
                if (bitmaps[width].Count > 0)
                {
                    // A pooled entry whose height differs from the clip is neither reused nor
                    // re-queued; a fresh bitmap of the exact clip size replaces it.
                    result = bitmaps[width].Dequeue();
                    if (result.bitmap.Height != arg.ClipRectangle.Height)
                    {
                        result = new GridPaintCache(new Bitmap(arg.ClipRectangle.Width, arg.ClipRectangle.Height));
                    }
                }
                else
                {
                    Bitmap bmp = new Bitmap(arg.ClipRectangle.Width, arg.ClipRectangle.Height);
                    result = new GridPaintCache(bmp);
                }
                result.Set(arg);
                return result;
            }
        }

        public static void ClearAll()
        {
            using (ZyLock.Lock(bitmaps, "GridPaintCache.ClearAll (bitmaps)"))
            {
                bitmaps.Clear();
            }
        }

        /// <summary>
        /// Folds the value's hash, expansion state, expanded index and clip width into one string
        /// and hashes it. For example, hash 42, not expanded, index 3 and width 200 give
        /// "42-False-3-200".
        /// </summary>
        public static int CalcHash<T, U>(GridPaintEventArgs<T> arg, U value) where T : class, IEquatable<T>
        {
            return string.Format("{0}-{1}-{2}-{3}", value.GetHashCode(), arg.IsExpanded, arg.ExpandedIndex, arg.ClipRectangle.Width).GetHashCode();
        }

        private Bitmap bitmap;

        private DateTime timestamp;

        private GridPaintCache(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        /// <summary>
        /// True while less than span has passed since the last Set.
        /// </summary>
        public bool IsValid(TimeSpan span)
        {
            return (DateTime.Now - timestamp) < span;
        }

        public void PaintToArgs<T>(GridPaintEventArgs<T> arg) where T : class, IEquatable<T>
        {
            arg.Graphics.DrawImage(bitmap, arg.ClipRectangle, cliprect, GraphicsUnit.Pixel);
        }

        private Rectangle cliprect;

        public void Set<T>(GridPaintEventArgs<T> arg) where T : class, IEquatable<T>
        {
            cliprect = new Rectangle(Point.Empty, bitmap.Size);
            timestamp = DateTime.Now;
        }

        public void Release()
        {
            using (ZyLock.Lock(bitmaps, "GridPaintCache.Release (bitmaps)"))
            {
                if (!bitmaps.ContainsKey(bitmap.Width))
                {
                    bitmaps.Add(bitmap.Width, new Queue<GridPaintCache>());
                }
                bitmaps[bitmap.Width].Enqueue(this);
            }
        }
    }
}
