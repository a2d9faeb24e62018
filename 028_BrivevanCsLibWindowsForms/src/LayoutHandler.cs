/*
 * Applies and saves layouts for a list of registered layout items. LoadState raises
 * BeforeLoadItems, makes the set current, resets every item to its defaults and copies each item's
 * stored parameter from the set. It then sorts the items, updates them in that order, raises
 * ItemsLoaded and remembers the set as the last one loaded. SaveState passes the registered items
 * to the set for writing, and RetrieveLegacyLayout looks up stored items of the current set by
 * identifier. The item list and the current set are guarded by separate locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class LayoutHandler
    {
        private static string logId = "LayoutHandler";

        #region items

        public event TagEventHandler<LayoutHandler, Layoutset> BeforeLoadItems;
        public event TagEventHandler<LayoutHandler, Layoutset> ItemsLoaded;

        private List<ILayoutItem> layoutItems;

        #endregion

        /// <summary>
        /// The set most recently loaded with success; LoadState sets it to null when loading fails.
        /// </summary>
        Layoutset lastset;
        public Layoutset LastLayoutset
        {
            get
            {
                return this.lastset;
            }
        }

                        public void ClearLastLayoutset()
                        {
                            this.lastset = null;
                        }


        /// <summary>
        /// The set being applied or last applied, guarded by currentLock because
        /// RetrieveLegacyLayout reads it.
        /// </summary>
        private Layoutset current;
        private object currentLock = new object();

        public LayoutHandler()
        {
            this.layoutItems = new List<ILayoutItem>();
        }

        /// <summary>
        /// Register and Unregister take ZyLock on the list itself, the same lock object that
        /// LoadState uses while applying a set.
        /// </summary>
        public void Register(ILayoutItem item)
        {
            using (ZyLock.Lock(this.layoutItems))
            {
                this.layoutItems.Add(item);
            }
        }

        public void Unregister(ILayoutItem item)
        {
            using (ZyLock.Lock(this.layoutItems))
            {
                this.layoutItems.Remove(item);
            }
        }

        /// <summary>
        /// Returns stored items of the current set whose identifier is listed in items, keyed by
        /// that identifier; identifiers with no stored item are left out. Any exception, such as no
        /// set having been loaded or a duplicate identifier in items, returns whatever was
        /// collected so far.
        /// </summary>
        public Dictionary<string, ILayoutItem> RetrieveLegacyLayout(List<string> items)
        {
            var ret = new Dictionary<string, ILayoutItem>();
            try
            {
                List<ILayoutItem> loadedItems;
                lock (this.currentLock)
                {
                    loadedItems = new List<ILayoutItem>(current.ItemsGet());
                }

                if (loadedItems != null && loadedItems.Any())
                {
                    foreach (var id in items)
                    {
                        var item = loadedItems.FirstOrDefault(x => x.LayoutIdentifier == id);
                        if (item != null)
                        {
                            ret.Add(id, item);
                        }
                    }
                }

                return ret;
            }
            catch
            {
                return ret;
            }
        }

        /// <summary>
        /// Returns true once the set is applied and both events have run. Any exception, including
        /// one from an event handler, is logged and returns false with LastLayoutset cleared. The
        /// current set is assigned before the items are applied, so it stays assigned even when
        /// loading fails.
        /// </summary>
        public virtual bool LoadState(Layoutset set)
        {
            try
            {
                this.OnBeforeLoadItems(new TagEventArgs<Layoutset>(set));

                lock (this.currentLock)
                {
                    this.current = set;
                }

                using (ZyLock.Lock(this.layoutItems))
                {
                    foreach (ILayoutItem item in this.layoutItems)
                    {
                        // Defaults come first, so items the set has no entry for end up at their
                        // defaults and do not keep the previous layout.
                        item.SetDefaultValues();
                    }

                    List<ILayoutItem> items = new List<ILayoutItem>(set.ItemsGet());

                    foreach (ILayoutItem match in this.layoutItems)
                    {
                        foreach (ILayoutItem item in items)
                        {
                            // Only the first stored item with a matching identifier is used.
                            if (item.LayoutIdentifier.Equals(match.LayoutIdentifier))
                            {
                                match.LayoutParam = item.LayoutParam;
                                break;
                            }
                        }
                    }

                    // Sorting by the items' own comparison sets the order in which Update runs.
                    this.layoutItems.Sort();

                    foreach (ILayoutItem item in this.layoutItems)
                    {
                        item.Update();

                        // With extended logging on, logs the stored parameter of each Second
                        // family item and warns if Update changed it.
                        if (Log.EnableExtendedLog)
                        {
                            foreach (ILayoutItem current in items)
                            {
                                if (current.LayoutIdentifier.Equals(item.LayoutIdentifier))
                                {
                                    if (item.LayoutFamily == LayoutFamily.Second)
                                    {
                                        Log.LogOkLowLevel(logId, "LoadState. Initial Layout (before docking) LayoutIdentifier = " + current.LayoutIdentifier + ", LayoutParam = " + current.LayoutParam);
                                        if (item.LayoutParam != current.LayoutParam)
                                        {
                                            Log.LogWarningLowLevel(logId, "LoadState. Changed Layout (after docking) LayoutIdentifier = " + item.LayoutIdentifier + ", LayoutParam = " + item.LayoutParam);
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }

                this.OnItemsLoaded(new TagEventArgs<Layoutset>(set));
                this.lastset = set;

                return true;
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, "LoadState Error", e);
            }
            this.lastset = null;
            return false;
        }

        public virtual bool SaveState(Layoutset set)
        {
            try
            {
                // Writes the registered items through the set's write delegate; returns false when
                // nothing handles the write or when it throws.
                return set.ItemsSet(this.layoutItems);
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, "SaveState Error", e);
            }
            return false;
        }

        protected virtual void OnBeforeLoadItems(TagEventArgs<Layoutset> e)
        {
            if (this.BeforeLoadItems != null)
            {
                this.BeforeLoadItems(this, e);
            }
        }

        protected virtual void OnItemsLoaded(TagEventArgs<Layoutset> e)
        {
            if (this.ItemsLoaded != null)
            {
                this.ItemsLoaded(this, e);
            }
        }
    }
}
