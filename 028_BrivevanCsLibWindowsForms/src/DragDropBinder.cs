/*
 * Keeps an available ListBox and an active ListBox in step with two sorted item lists, and lets
 * the user move items between them by drag and drop. Each box starts a Move drag of its selected
 * item on mouse down. The other box accepts the drop only when the data holds a TItem that its own
 * list does not already contain. A drop removes the item from both lists, adds it to the target
 * list and re-sorts, then SetCollection patches each ListBox to match its list. The lists must
 * stay sorted, because SetCollection compares them with the box contents position by position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class DragDropBinder<TItem> where TItem : IComparable
    {
        private delegate void SetCollectionDelegate(ListBox target, List<TItem> items);

        /// <summary>
        /// The binder does not own these boxes: the constructor clears their items and attaches
        /// handlers, and nothing here detaches them.
        /// </summary>
        private ListBox available, active;
        private List<TItem> availableitems = new List<TItem>();
        private List<TItem> activeitems = new List<TItem>();

        public TItem[] AvailableItems
        {
            get
            {
                return availableitems.ToArray();
            }
            // A null value is ignored; otherwise the list is replaced, sorted and shown, without
            // removing entries that are currently active.
            set
            {
                if (value != null)
                {
                    availableitems.Clear();
                    availableitems.AddRange(value);
                    availableitems.Sort();
                    SetCollection(available, availableitems);
                }
            }
        }

        public TItem[] ActiveItems
        {
            get
            {
                return activeitems.ToArray();
            }
            // The removal below runs even for a null value, so setting ActiveItems after
            // AvailableItems strips active entries out of the available list.
            set
            {
                if (value != null)
                {
                    // Delete all active items from available items
                    activeitems.Clear();
                    activeitems.AddRange(value);
                    activeitems.Sort();
                    SetCollection(active, activeitems);
                }
                // Always update the available box
                availableitems.RemoveAll(item => activeitems.Contains(item));
                SetCollection(available, availableitems);
            }
        }

        public DragDropBinder(ListBox availablelistbox, ListBox activelistbox)
        {
            // Init listboxes
            this.active = activelistbox;
            this.available = availablelistbox;
            this.active.AllowDrop = true;
            this.available.AllowDrop = true;

            //Clear items
            this.active.Items.Clear();
            this.available.Items.Clear();

            //links the eventhandler
            available.MouseDown += new MouseEventHandler(this.available_MouseDown);
            available.DragEnter += new DragEventHandler(this.available_DragEnter);
            available.DragOver += new DragEventHandler(this.available_DragOver);
            available.DragDrop += new DragEventHandler(this.available_DragDrop);

            active.MouseDown += new MouseEventHandler(this.active_MouseDown);
            active.DragEnter += new DragEventHandler(this.active_DragEnter);
            active.DragOver += new DragEventHandler(this.active_DragOver);
            active.DragDrop += new DragEventHandler(this.active_DragDrop);
        }

        /// <summary>
        /// Sets an item with a flicker-free update on the listbox and key-ordered update on the available list
        /// </summary>
        /// <param name="target">Control to update</param>
        private void SetCollection(ListBox target, List<TItem> items)
        {
            // Calls from another thread are queued with BeginInvoke onto the box's UI thread and
            // return at once.
            if (target.InvokeRequired)
            {
                // A copy of the item list is passed, so the marshalled call sees its contents
                // as they were when it was queued.
                target.BeginInvoke(new SetCollectionDelegate(SetCollection), target, new List<TItem>(items));
                return;
            }

            // Add new items
            for (int i = 0; i < items.Count; i++)
            {
                // Walks the sorted list against the box, which must be sorted the same way. A
                // missing or larger box entry means the list item is inserted there. A smaller box
                // entry is stale, so it is removed and i is decremented so the same list item is
                // compared again. Equal entries stay. Example: list [a, c] against box [a, b, c]:
                // i=0 keeps a, i=1 removes b, i=1 again keeps c. Trailing box entries beyond the
                // list length are dropped afterwards.
                if (target.Items.Count <= i || items[i].CompareTo(target.Items[i]) < 0)
                {
                    target.Items.Insert(i, items[i]);
                }
                else if (items[i].CompareTo(target.Items[i]) > 0)
                {
                    target.Items.RemoveAt(i--);
                }
            }
            // Remove remaining items
            while (target.Items.Count > items.Count)
            {
                target.Items.RemoveAt(target.Items.Count - 1);
            }
        }

        private void available_DragDrop(object sender, DragEventArgs e)
        {
            if (ValidDrag(e, availableitems))
            {
                TItem item = GetItem(e);
                activeitems.RemoveAll(i => i.Equals(item));
                availableitems.RemoveAll(i => i.Equals(item));
                availableitems.Add(item);
                availableitems.Sort();
                //Listbox
                SetCollection(available, availableitems);
                SetCollection(active, activeitems);
            }
        }

        private void active_DragDrop(object sender, DragEventArgs e)
        {
            if (ValidDrag(e, activeitems))
            {
                TItem item = GetItem(e);
                //Delimit item from both lists
                activeitems.RemoveAll(i => i.Equals(item));
                availableitems.RemoveAll(i => i.Equals(item));
                // Add the item
                activeitems.Add(item);
                // ..then fix the order
                activeitems.Sort();
                // Make it visible
                SetCollection(available, availableitems);
                SetCollection(active, activeitems);
            }
        }

        private void active_DragOver(object sender, DragEventArgs e)
        {
            if (ValidDrag(e, activeitems))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void active_DragEnter(object sender, DragEventArgs e)
        {
            if (ValidDrag(e, activeitems))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void available_DragOver(object sender, DragEventArgs e)
        {
            if (ValidDrag(e, availableitems))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void available_DragEnter(object sender, DragEventArgs e)
        {
            if (ValidDrag(e, availableitems))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void available_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a drag only when a selection exists; with HorizontalScrollbar set, presses in
            // the rightmost 20 pixels do not start one.
            if (!available.HorizontalScrollbar || e.X < available.Width - 20)
            {
                if (available.SelectedItem != null)
                {
                    available.DoDragDrop(available.SelectedItem, DragDropEffects.Move);
                }
            }
        }

        private void active_MouseDown(object sender, MouseEventArgs e)
        {
            if (!active.HorizontalScrollbar || e.X < active.Width - 20)
            {
                if (active.SelectedItem != null)
                {
                    active.DoDragDrop(active.SelectedItem, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Rejects items already in the destination list, so dragging within the same box yields no
        /// Move effect and no drop.
        /// </summary>
        private bool ValidDrag(DragEventArgs e, List<TItem> destination)
        {
            return e.Data.GetDataPresent(typeof(TItem)) && !destination.Contains(GetItem(e));
        }

        private TItem GetItem(DragEventArgs e)
        {
            return (TItem)e.Data.GetData(typeof(TItem));
        }
    }
}
