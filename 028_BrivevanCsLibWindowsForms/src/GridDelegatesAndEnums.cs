/*
 * Declares the grid's enumerations and a data-update callback. It also declares the internal
 * provider interface that raises that callback, and generic delegates for column, header-paint,
 * data and context-menu events.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates, enumerations, event arguments

    public enum GridSelectionDecoration
    {
        Fill,
        Border,
        None,
        // name ZyDesk's skins use
        none = None,
    }

    public delegate void DataEventHandler<T>(T t);

    internal interface IDataProvider<T>
    {
        event DataEventHandler<T> DataUpdated;
    }

    /// <summary>
    /// Several names share an underlying value. Normal, Continuous, Single, Multi and AddRemove are
    /// equal to Unlocked, and LayoutHandlerLoading is equal to EventsLocked, so a switch on this
    /// enum can list only one name from each group.
    /// </summary>
    public enum GridSourceCollectionMode
    {
        Unlocked,
        Locked,
        EventsLocked,
        Normal = Unlocked,
        Continuous = Unlocked,
        LayoutHandlerLoading = EventsLocked,
        // modes ZyDesk's search and Gantt binder set; this source treats them like Normal
        Single = Unlocked,
        Multi = Unlocked,
        AddRemove = Unlocked,
    }

    public delegate void GridColumnEventHandler<T>(object sender, GridColumnEventArgs<T> e);
    public delegate void GridHeaderPaintEventHandler<T>(object sender, GridHeaderPaintEventArgs<T> e)
        where T : class, IEquatable<T>;
    public delegate void GridDataEventHandler<T>(object sender, GridDataEventArgs<T> e);
    public delegate void GridContextMenuStripOpeningEventHandler<T>(object sender, GridContextMenuStripOpeningEventArgs<T> e);
    #endregion

}
