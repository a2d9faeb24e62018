using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Carries one tooltip item to handlers.
    /// </summary>
    public class ToolTipHandlerEventArgs : EventArgs
    {
        public readonly ToolTipHandler.ToolTipItem Item;

        public ToolTipHandlerEventArgs(ToolTipHandler.ToolTipItem item)
        {
            Item = item;
        }
    }

    /// <summary>
    /// Carries a list of tooltip items; the list is passed by reference, not copied.
    /// </summary>
    public class ToolTipsHandlerEventArgs : EventArgs
    {
        public readonly List<ToolTipHandler.ToolTipItem> Items;

        public ToolTipsHandlerEventArgs(List<ToolTipHandler.ToolTipItem> items)
        {
            Items = items;
        }
    }

    /// <summary>
    /// Tooltips for areas of an owner-drawn control: painting code registers a caption for the
    /// rectangle it draws, and mouse moves show the caption of the area under the pointer.
    /// </summary>
    public class ToolTipHandler
    {
        /// <summary>
        /// One registered area and its caption; Lines is the caption split at line breaks.
        /// </summary>
        public class ToolTipItem
        {
            public readonly string Caption;
            public readonly Rectangle Rect;

            public ToolTipItem(string caption, Rectangle rect)
            {
                Caption = caption ?? "";
                Rect = rect;
            }

            public string[] Lines
            {
                get { return Caption.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries); }
            }
        }

        private readonly List<ToolTipItem> items = new List<ToolTipItem>();
        private readonly ToolTip toolTip = new ToolTip();
        private ToolTipItem lastItem;

        public string Name { get; set; }

        public event ToolTipEventHandler ToolTipRegistered;
        public event ToolTipsEventHandler ToolTipsRemoved;

        public void Register(string caption, Rectangle rect)
        {
            ToolTipItem item = new ToolTipItem(caption, rect);
            using (ZyLock.Lock(items, "ToolTipHandler.Register"))
                items.Add(item);
            ToolTipRegistered?.Invoke(this, new ToolTipHandlerEventArgs(item));
        }

        /// <summary>
        /// Drops the areas that lie in area, which is about to be painted again.
        /// </summary>
        public void Remove(Rectangle area)
        {
            List<ToolTipItem> removed;
            using (ZyLock.Lock(items, "ToolTipHandler.Remove"))
            {
                removed = items.FindAll(i => area.IntersectsWith(i.Rect));
                items.RemoveAll(i => area.IntersectsWith(i.Rect));
            }
            if (removed.Count > 0)
                ToolTipsRemoved?.Invoke(this, new ToolTipsHandlerEventArgs(removed));
        }

        public void Clear()
        {
            Remove(new Rectangle(int.MinValue / 2, int.MinValue / 2, int.MaxValue, int.MaxValue));
            ClearLastItem();
        }

        /// <summary>
        /// Shows the caption of the last area registered under point, or hides the tooltip when
        /// there is none; the tooltip only changes when the area changes.
        /// </summary>
        public void SetToolTip(Control control, Point point)
        {
            ToolTipItem item;
            using (ZyLock.Lock(items, "ToolTipHandler.SetToolTip"))
                item = items.FindLast(i => i.Rect.Contains(point));
            if (item == lastItem)
                return;
            lastItem = item;
            if (item == null || item.Caption.Length == 0)
                toolTip.Hide(control);
            else
                toolTip.Show(item.Caption, control, point.X + 12, point.Y + 18);
        }

        public void ClearLastItem()
        {
            lastItem = null;
        }
    }
}
