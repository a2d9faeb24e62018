using System;
using System.Collections.Generic;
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
}
