/*
 * Implements an owner-drawn grid over a GridSource<T>. Registered columns paint the cells, and an
 * index map turns screen rows into items: pinned (locked) items come first, and an expanded item
 * fills one slot for each line of its block. Source changes, pinning, expansion and showing or
 * hiding a column all rebuild or patch that map. Selection is kept as map positions and remapped
 * after each rebuild. Mouse, keyboard and scroll input pass through SolveFromMouse and the
 * Handle*Selection methods into SetSelected, while one-shot timers debounce repaints and
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms.Properties;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// T must be a reference type with value equality. The map uses Equals to find the repeated
    /// slots of an expanded block, but View and SolveBackColor compare with == and !=, which for a
    /// class-constrained T compare references.
    /// </summary>
    public class Grid<T> : ScrollableUserControl, IGridSkin where T : class, IEquatable<T>
    {
        const string logId = "Grid";

        //Public settings
        public Color HeaderBackColor
        {
            // The skin setters below only store the value and request no repaint, so a new color
            // or font appears at the next paint of the affected area.
            set { headerbackcolor = value; }
        }
        public Color SplitterColor1
        {
            set
            {
                splittercolor1 = value;
                // Both splitter colors are sent to the static GridColumnSplitter together on every
                // change, so setting one color sends the other's current value again as well.
                GridColumnSplitter.SetSplitterColors(splittercolor1, splittercolor2);
            }
        }
        public Color SplitterColor2
        {
            set
            {
                splittercolor2 = value;
                GridColumnSplitter.SetSplitterColors(splittercolor1, splittercolor2);
            }
        }

        public Color HeaderBorderColor
        {
            set { headerbordercolor = value; }
        }
        public Color BackColorRow1
        {
            set { backcolorrow1 = value; }
        }
        public Color BackColorRow2
        {
            set { backcolorrow2 = value; }
        }
        public Color FocusColor
        {
            set { focuscolor = value; }
        }
        public Color SelectionColor
        {
            set { selectioncolor = value; }
        }

        public Font GridFont
        {
            set { gridfont = value; }
        }
        public Font HeaderFont
        {
            set { headerfont = value; }
        }
        public Font ContextMenuFont
        {
            // This writes straight to the strip that is assigned now; a strip assigned later keeps
            // its own font.
            set { ContextMenuStrip.Font = value; }
        }

        public GridSelectionDecoration SelectionDecoration
        {
            set { selectiondecoration = value; }
        }

        public bool PaintEnabled
        {
            get { return paintenabled; }
            set
            {
                // While false, Grid_Paint returns before drawing anything. Turning it back on
                // requests a repaint so the skipped frames are drawn, while turning it off
                // requests nothing.
                paintenabled = value;
                if (value)
                {
                    Invalidate();
                }
            }
        }
        public PaintBackgroundMode BackgroundMode
        {
            get { return paintbackgroundmode; }
            set { paintbackgroundmode = value; }
        }
        public string EmptyDisplayString
        {
            set { emptydisplaystring = value; }
        }
        public string DeselectPrimaryTooltip
        {
            set { deselectPrimaryTooltip = value; }
        }

        public bool ContextMenuFavoritesEnabled
        {
            get { return contextmenufavoritesenabled; }
            set { contextmenufavoritesenabled = value; }
        }
        public bool ContextMenuSelectallEnabled
        {
            get { return contextmenuselectallenabled; }
            set { contextmenuselectallenabled = value; }
        }
        public ToolStripMenuItem ContextMenu_Favorites
        {
            get { return contextmenu_favorites; }
        }
        public ToolStripMenuItem ContextMenu_Select
        {
            get { return contextmenu_select; }
        }
        public ToolStripMenuItem ContextMenu_SelectAll
        {
            get { return contextmenu_select_all; }
        }
        public ToolStripMenuItem ContextMenu_SelectNone
        {
            get { return contextmenu_select_none; }
        }
        public ToolTipHandler ToolTipHandler
        {
            get
            {
                return tooltiphandler;
            }
        }
        public bool ClearSelectedOnSourceUpdate
        {
            // When true (the default), every source change drops the selection and scrolls back to
            // the top. When false, GridSource_CollectionChanged keeps the selected items that are
            // still in the source or pinned, and reselects them at their new map positions.
            get { return clearSelectedOnSourceUpdate; }
            set { clearSelectedOnSourceUpdate = value; }
        }
        public IGridColumn<T> ClickedColumn
        {
            get { return clickedcolumn; }
        }

        public event EventHandler ColumnClicked;
        public event EventHandler ColumnMouseDown;
        public event EventHandler ViewChanged;
        public event EventHandler InvalidatedFromTimer;
        public event EventHandler CollectionChanged;
        public event EventHandler IndexMapExpanded;
        public event EventHandler SelectionChanged;
        public event EventHandler LockedChanged;
        public event EventHandler BeforeLockedDataAdded;
        public event EventHandler BeforeLockedDataRemoved;
        public event EventHandler BeforeLockedDataAddedWhenHidden;
        public event GridHeaderPaintEventHandler<T> GridHeaderPaint;
        public event GridContextMenuStripOpeningEventHandler<T> GridContextMenuStripOpening;
        public event GridDataEventHandler<T> GridRowExpanded;
        public event GridDataEventHandler<T> GridRowCollapsed;
        public event GridDataEventHandler<T> LockedDataAdded;
        public event GridDataEventHandler<T> LockedDataRemoved;
        public event GridDataEventHandler<T> LockedDataAddedWhenHidden;

        public event GridPaintEventHandler<T> GridColumnBackgroundPaint;
        public event GridColumnAddedHandler<T> GridColumnAdded;
        public event EventHandler<GridColumnClickedEventArgs<T>> ColumnDoubleClicked;

        public event ColumnHeaderClickEventHandler ColumnHeaderClicked;

        public event EventHandler ColumnSizeChanged;
        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return base.ContextMenuStrip;
            }
            set
            {
                // The old strip's Opening handler is detached before the new strip is hooked.
                // Opening builds the grid's menu items on each show, and Opened/Closed report the
                // open state to MdiForm, which OnSelectionChanged reads.
                if (base.ContextMenuStrip != null)
                {
                    base.ContextMenuStrip.Opening -= ContextMenuStrip_Opening;
                }
                base.ContextMenuStrip = value;
                base.ContextMenuStrip.Opening += ContextMenuStrip_Opening;
                base.ContextMenuStrip.Opened += ContextMenuStrip_Opened;
                base.ContextMenuStrip.Closed += ContextMenuStrip_Closed;
            }
        }
        public bool AutoExpandAll
        {
            get { return autoexpandall; }
            // Read only by GridSource_CollectionChanged. When true, each source change replaces
            // the expanded set with every mapped item, so items whose enabled columns report more
            // than one line open as blocks. Changing the flag alone does not touch the current
            // map.
            set
            {
                autoexpandall = value;
            }
        }
        public bool SelectedLocked
        {
            get { return selectedlocked; }
            set { selectedlocked = value; }
        }
        public int RowHeight
        {
            get
            {
                return rowHeight;
            }
            set
            {
                // ViewCount, AutoScrollIndex and every row rectangle are worked out from this
                // value at call time, so a change takes effect at the next repaint, which is
                // requested only while the control is visible.
                rowHeight = value;
                if (Visible)
                {
                    Invalidate(true);
                }
            }
        }
        protected T OutOfIndexValue
        {
            // The value is forwarded to indexmap; GridHandleFavourites asks
            // indexmap.IsOutOfIndexValue so that it skips this value when it collects selected
            // items.
            set { indexmap.OutOfIndexValue = value; }
        }
        public int IndexMapCount
        {
            get { return indexmap.Count; }
        }
        public bool HasLastSelectedIndex
        {
            get
            {
                // A selected position can outlive a rebuild that shrinks the map, so the last one
                // is checked against the current map size before it is used.
                int selectedIndex = LastSelectedIndex;
                return selectedIndex > -1 && selectedIndex < indexmap.Count;
            }
        }
        public int LastSelectedIndex
        {
            get
            {
                // This is the last element of selectedStack, which is the last index passed to
                // SetSelected, not the largest one. Example: SetSelected([7, 3]) makes this 3.
                if (selectedStack.Count > 0)
                {
                    return selectedStack[selectedStack.Count - 1];
                }
                return -1;
            }
        }
        public bool HasSelection
        {
            get { return selectedStack.Count > 0; }
        }
        public int SelectedCount
        {
            get { return selectedStack.Count; }
        }
        public IEnumerable<T> Selected
        {
            get
            {
                // The positions are copied with ToArray so that a concurrent SetSelected cannot
                // break the loop. Because this is an iterator, the ZyLock scope opens at the first
                // MoveNext and stays open until the enumeration ends or is disposed. Positions
                // outside the map are skipped. A block that is selected at several slots, as
                // SelectAll does, yields the same item once per slot.
                using (ZyLock.Lock(selectedStack, "Grid.Selected (selectedStack)"))
                {
                    foreach (int index in selectedStack.ToArray())
                    {
                        if (index > -1 && index < indexmap.Count)
                        {
                            yield return indexmap[index];
                        }
                    }
                }
            }
        }
        public T LastSelected
        {
            get
            {
                // Returns default(T) when nothing is selected or when the last position falls
                // outside the map.
                using (ZyLock.Lock(selectedStack, "Grid.LastSelected (selectedStack)"))
                {
                    if (HasLastSelectedIndex)
                    {
                        return indexmap[LastSelectedIndex];
                    }
                }
                return default(T);
            }
        }
        public bool ReselectFirstAllways
        {
            get { return reselectfirstallways; }
            set { reselectfirstallways = value; }
        }
        public IEnumerable<T> Locked
        {
            get { return locked.ToArray(); }
            set
            {
                // The assignment is ignored while pinned items are hidden (hiddenlocked is not
                // empty). Otherwise the list is replaced, and UnlockIndexMap rebuilds the map from
                // the source and re-pins the new list with its expansions, so items that were
                // pinned before return to their source positions.
                if (hiddenlocked.Count == 0)
                {
                    using (ZyLock.Lock(locked, "Grid.Locked (locked)"))
                    {
                        locked.Clear();
                        locked.AddRange(value);
                    }
                    UnlockIndexMap(true);
                    Invalidate(true);
                    OnLockedChanged(EventArgs.Empty);
                }
            }
        }
        public int LockedCount
        {
            get { return locked.Count; }
        }
        public void HideLocked()
        {
            // Moves every pinned item, in order, into hiddenlocked and empties locked.
            // LockedHeight drops to zero at once because it is computed from locked. The map
            // itself keeps its pinned slots until a rebuild, such as a source change, happens.
            if (locked.Count > 0)
            {
                for (int index = 0; index < locked.Count; index++)
                {
                    hiddenlocked.Add(locked[index]);
                }
                locked.Clear();
            }
        }
        public void UnhideLocked()
        {
            // Replaces locked with the hidden list in the same order and empties hiddenlocked.
            // Like HideLocked, this changes only the two lists and not the map.
            if (hiddenlocked.Count > 0)
            {
                locked.Clear();
                for (int index = 0; index < hiddenlocked.Count; index++)
                {
                    locked.Add(hiddenlocked[index]);
                }
                hiddenlocked.Clear();
            }
        }
        public IEnumerable<T> Expanded
        {
            get
            {
                return expanded.ToArray();
            }
        }
        public GridSource<T> GridSource
        {
            get { return gridSource; }
        }
        protected internal int LockedHeight
        {
            get
            {
                // Screen rows 0 to LockedHeight-1 show pinned slots that do not scroll. Each
                // pinned item counts one row, or ExpandedHeight rows while it is expanded, which
                // matches the number of map slots it fills. Example: pinned A collapsed and B
                // expanded to 3 lines gives 4.
                int h = 0;
                foreach (T item in locked)
                {
                    if (IsExpanded(item))
                    {
                        h = h + ExpandedHeight(item);
                    }
                    else
                    {
                        h = h + 1;
                    }
                }
                return h;
            }
        }
        public IEnumerable<T> HiddenLocked
        {
            get { return hiddenlocked.ToArray(); }
        }
        protected internal int HeaderHeight
        {
            get
            {
                return headerHeight;
            }
            set
            {
                // The designer gets the new height too, so column layout and hit tests stay level
                // with the header. The equality check avoids a full repaint when the value does
                // not change.
                if (headerHeight != value)
                {
                    headerHeight = value;
                    designer.HeaderHeight = value;
                    Invalidate(true);
                }
            }
        }
        public IEnumerable<IGridColumn<T>> RegisteredGridColumns
        {
            get
            {
                // Yields every registered column, enabled or not, in registration order.
                // Grid_Paint paints cells in this same order.
                foreach (IGridColumn<T> item in gridColumns)
                {
                    yield return item;
                }
            }
        }

        public bool ColumnVisible(string id)
        {
            // True when any registered column with this TextId is enabled; it does not check
            // whether the designer currently shows the column.
            foreach (IGridColumn<T> column in gridColumns)
            {
                if ((column.TextId == id) && column.Enabled)
                {
                    return true;
                }
            }
            return false;
        }

        public ControlDesigner Designer
        {
            get { return designer; }
        }
        public T[] View
        {
            get
            {
                // Returns the distinct items now on screen, in screen order. Rows below
                // LockedHeight read their map slot directly, later rows are offset by
                // AutoScrollIndex, and the loop stops at the end of the map. Consecutive equal
                // references, which are the slots of one expanded block, are reported once, and
                // null slots are skipped. Example: slots A,A,A,B,null give A,B.
                using (ZyLock.Lock(indexmap, "Grid.View (indexmap)"))
                {
                    T lastValue = default(T);
                    T value = default(T);
                    int count = ViewCount;
                    List<T> views = new List<T>();
                    for (int screenindex = 0; screenindex < count; screenindex++)
                    {
                        if (screenindex < LockedHeight && screenindex < indexmap.Count)
                        {
                            value = indexmap[screenindex];
                        }
                        else
                        {
                            if (screenindex + AutoScrollIndex >= indexmap.Count)
                            {
                                break;
                            }
                            value = indexmap[screenindex + AutoScrollIndex];
                        }
                        if (value != lastValue)
                        {
                            if (value != null)
                            {
                                views.Add(value);
                            }
                            lastValue = value;
                        }
                    }
                    return views.ToArray();
                }
            }
        }

        public int ViewCount
        {
            get
            {
                // Partly visible rows count as rows. Example: Height 205, HeaderHeight 20,
                // RowHeight 20 gives 185/20 = 9.25, which rounds up to 10.
                return (int)Math.Ceiling((Decimal)(Height - HeaderHeight) / (Decimal)RowHeight);
            }
        }

        public int ViewScrollCount
        {
            get
            {
                // Uses the number of pinned items, not LockedHeight, and keeps one row back.
                // Example: ViewCount 10 with two pinned items gives 7, which Grid_Scroll uses as
                // the page step.
                return ViewCount - locked.Count - 1;
            }
        }
        public int ViewExpandedDiff
        {
            get
            {
                return 5;
            }
        }
        protected int AutoScrollIndex
        {
            // When content is scrolled down, WinForms reports AutoScrollPosition.Y as a negative
            // value, so the absolute quotient is the number of scrolled map rows. Example: Y =
            // -100 with RowHeight 20 gives 5. The setter passes the value to
            // BeginSetAutoScrollIndex.
            get { return Math.Abs(AutoScrollPosition.Y / RowHeight); }
            set
            {
                BeginSetAutoScrollIndex(value);
            }
        }

        private void BeginSetAutoScrollIndex(int index)
        {
            try
            {
                // When called off the UI thread, such as from a timer, the call is posted with
                // BeginInvoke, so the new position applies later and not on return. On the UI
                // thread, the position is set to index*RowHeight, because the setter takes a
                // positive offset, and then the view is notified and repainted. Exceptions are
                // logged, not rethrown.
                if (InvokeRequired)
                {
                    BeginInvoke(new SetAutoScrollIndexHandler(BeginSetAutoScrollIndex), index);
                }
                else
                {
                    AutoScrollPosition = new Point(AutoScrollPosition.X, index * RowHeight);
                    OnViewChanged(new EventArgs());
                    Invalidate(true);
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, string.Format("BeginSetAutoScrollIndex, index = {0}, error: ", index), ex);
            }
        }
        //Private settings
        Color headerbackcolor = Color.WhiteSmoke;
        Color splittercolor1 = Color.DarkGray;
        Color splittercolor2 = Color.White;
        Color headerbordercolor = Color.LightGray;
        Color backcolorrow1 = Color.White;
        Color backcolorrow2 = Color.LightGray;
        Color focuscolor = Color.DarkBlue;
        Color selectioncolor = Color.LightBlue;

        /// <summary>
        /// Each instance creates its own fonts; the GridFont and HeaderFont setters replace them.
        /// </summary>
        Font gridfont = new Font("Arial", 10, GraphicsUnit.Point);
        Font headerfont = new Font("Arial", 10, GraphicsUnit.Point);

        bool paintenabled = true;
        string emptydisplaystring = "";
        string deselectPrimaryTooltip = "Column is always active";

        GridSelectionDecoration selectiondecoration;
        PaintBackgroundMode paintbackgroundmode;

        bool clearSelectedOnSourceUpdate = true;

        //For context menu
        bool contextmenufavoritesenabled;
        bool contextmenuselectallenabled;
        ToolStripMenuItem contextmenu_favorites;
        ToolStripMenuItem contextmenu_select;
        ToolStripMenuItem contextmenu_select_all;
        ToolStripMenuItem contextmenu_select_none;
        /// <summary>
        /// Rectangle.Empty means no drag is armed. Otherwise the rectangle is
        /// SystemInformation.DragSize centered on the press point, and leaving it with the left
        /// button held starts the drag.
        /// </summary>
        Rectangle dragBoxFromMouseDown;
        IGridColumn<T> dragColumnFromMouseDown;
        /// <summary>
        /// True when the press was in the header, so a drag reorders columns instead of carrying
        /// rows.
        /// </summary>
        bool dragIsHeaderCoordinate;

        ToolTipHandler tooltiphandler;

        //AutoScroll
        int rowHeight = 20;

        //indexmap and its helpers
        SList<T> indexmap = new SList<T>(default(T));
        SList<byte> indexbackcolormap = new SList<byte>(1);
        IGridColumn<T> clickedcolumn;
        /// <summary>
        /// Holds the selected rows as indexmap positions, in the order last given to SetSelected.
        /// indexmap has one slot per row in scroll order: pinned items, then source items, with an
        /// expanded item repeated once for each line of its block. A position goes stale when the
        /// map is rebuilt, so every rebuild path remembers the selected items and reselects them
        /// through ReselectFromCollectionChange.
        /// </summary>
        SList<int> selectedStack = new SList<int>(-1);
        /// <summary>
        /// The map position of the keyboard focus row, or -1 for none. The step methods count from
        /// it, and Grid_Paint draws the focus border on it.
        /// </summary>
        int focusedIndex = -1;
        /// <summary>
        /// The pinned items in display order. LockIndexMap copies them to the front of the map.
        /// </summary>
        SList<T> locked = new SList<T>(default(T));
        SList<T> hiddenlocked = new SList<T>(default(T));
        bool autoexpandall = false;
        /// <summary>
        /// The items that are currently open. After ExpandIndexMap, each one fills ExpandedHeight
        /// slots in the map.
        /// </summary>
        SList<T> expanded = new SList<T>(default(T));
        /// <summary>
        /// While true, SetSelected, HandleMoveSelection, HandlePickSelection and SelectSingle
        /// return without changing anything; SelectAll and UnselectAll do not check it.
        /// </summary>
        bool selectedlocked = false;
        /// <summary>
        /// The anchor row for Shift ranges. A plain move, click, Ctrl-click, SelectSingle or
        /// ToggleFocused sets it.
        /// </summary>
        int baseIndex;

        bool reselectfirstallways = false;

        // Primary data source for this Grid
        GridSource<T> gridSource;

        //Header values
        int headerHeight = 20;


        //Columns unique per instance
        SList<IGridColumn<T>> gridColumns = new SList<IGridColumn<T>>(null);

        //Class to control expand collapse line
        GridColumnDesigner designer;

        //Timer
        int waitinvalidatems = 300;
        /// <summary>
        /// All three timers are one-shot (AutoReset false) and are restarted with Stop then Start
        /// on each request, so a burst of requests gives one event that many milliseconds after the
        /// last one: 300 for repaint, 200 for selection, 500 for view. With no SynchronizingObject,
        /// System.Timers.Timer raises Elapsed on a thread-pool thread.
        /// </summary>
        System.Timers.Timer invalidatetimer;
        int waitselectms = 200;
        System.Timers.Timer selectTimer;
        int waitviewchanged = 500;
        System.Timers.Timer viewChangedTimer;


        public Grid(GridSource<T> gridSource)
        {
            // DragOver and DragDrop fire on this control only when AllowDrop is set.
            AllowDrop = true;

            this.gridSource = gridSource;
            // Every source change goes through GridSource_CollectionChanged, which rebuilds the
            // map, expansions and selection.
            this.gridSource.CollectionChanged += GridSource_CollectionChanged;
            designer = new GridColumnDesigner(this, HeaderHeight);
            designer.Seperation = 0;
            designer.Location = new Point(Left, Top);
            designer.Size = new Size(Width, Height);

            tooltiphandler = new ToolTipHandler();
            tooltiphandler.Name = logId;

            invalidatetimer = new System.Timers.Timer();
            invalidatetimer.AutoReset = false;
            invalidatetimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(invalidatetimer_Elapsed).Invoke;
            invalidatetimer.Interval = waitinvalidatems;

            selectTimer = new System.Timers.Timer(waitselectms);
            selectTimer.Elapsed += SelectTimer_Elapsed;
            selectTimer.AutoReset = false;

            viewChangedTimer = new System.Timers.Timer(waitviewchanged);
            viewChangedTimer.Elapsed += ViewChangedTimer_Elapsed;
            viewChangedTimer.AutoReset = false;

            // The assignment goes through the overridden property, so the new strip's Opening,
            // Opened and Closed handlers are hooked here.
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point);

            contextmenu_favorites = new ToolStripMenuItem("Add/Remove favorites");
            contextmenu_favorites.Click += GridHandleFavourites;
            ContextMenuStrip.Renderer = new ToolstripRenderer();

            // The Selection submenu holds Select all and Deselect all; Opening adds it to row
            // menus when ContextMenuSelectallEnabled is true.
            contextmenu_select = new ToolStripMenuItem("Selection");
            contextmenu_select_all = new ToolStripMenuItem("Select all");
            contextmenu_select_all.Click += selectall_Click;
            contextmenu_select_none = new ToolStripMenuItem("Deselect all");
            contextmenu_select_none.Click += deselect_Click;
            contextmenu_select.DropDownItems.Add(contextmenu_select_all);
            contextmenu_select.DropDownItems.Add(contextmenu_select_none);

            // OnMouseDown calls base.OnMouseDown first, and that raises MouseDown, so
            // DragDrop_MouseDown checks selectedStack before the press picks a row. A row drag
            // therefore arms only if something was already selected.
            MouseDown += DragDrop_MouseDown;
            MouseMove += DragDrop_MouseMove;
            MouseUp += DragDrop_MouseUp;
            QueryContinueDrag += DragDrop_QueryContinueDrag;

            DragOver += DragDrop_DragOver;
            DragDrop += DragDrop_DragDrop;


            AutoScrollPositionChanged += Grid_AutoScrollPositionChanged;
            Paint += Grid_Paint;
            Scroll += Grid_Scroll;
            SizeChanged += Grid_SizeChanged;

            // The map is still empty here, so the scroll extent starts at one row plus the header.
            SetAutoScrollMinSize();
        }

        public void ResetTimers()
        {
            Log.LogOkLowLevel(logId, "ResetTimers");
            // Close releases each timer's resources, so this belongs at teardown; deferred
            // repaints and the SelectionChanged and ViewChanged events should not be expected
            // after it.
            invalidatetimer.Stop();
            invalidatetimer.Close();
            selectTimer.Stop();
            selectTimer.Close();
            viewChangedTimer.Stop();
            viewChangedTimer.Close();
        }

        private void Grid_AutoScrollPositionChanged(object sender, EventArgs e)
        {
            // Scroll movement repaints through the 300 ms timer, so fast scrolling gives one
            // repaint after it settles instead of one per step.
            StartInvalidateTimer();
        }

        private void Grid_SizeChanged(object sender, EventArgs e)
        {
            if (designer != null)
            {
                // The designer is kept the same size as the control, and the view is notified
                // because ViewCount depends on Height.
                designer.Size = new Size(Width, Height);
            }
            OnViewChanged(new EventArgs());
        }

        public int GetHeaderHeight()
        {
            return HeaderHeight;
        }

        public T GetItemAtCoordinate(int y, bool inscreencoordinates)
        {
            if (inscreencoordinates)
            {
                // Screen coordinates are first turned into client coordinates, so either kind of Y
                // can be given.
                y = PointToClient(new Point(0, y)).Y;
            }
            y = y - HeaderHeight;
            // The row number is used directly as a map position, without AutoScrollIndex or the
            // pinned-row split that RowFromScreenIndex applies. Example: y = 75, header 20, row 20
            // gives (75-20)/20 = 2.
            int intex = y / RowHeight;
            if (y >= 0 && indexmap.Count > intex)
            {
                return indexmap[intex];
            }
            return default(T);
        }

        private void StartInvalidateTimer()
        {
            try
            {
                // Stop followed by Start restarts the one-shot interval, which gives the debounce;
                // a failure is only logged.
                invalidatetimer.Stop();
                invalidatetimer.Start();
            }
            catch (System.Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "StartInvalidateTimer error: ", ex);
            }
        }
        private void invalidatetimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a pool thread: InvalidatedFromTimer is raised there, and then the
            // repaint is routed through the grid's Invalidate helper.
            Log.LogOkLowLevel(logId, "invalidatetimer_Elapsed");
            OnInvalidatedFromTimer(EventArgs.Empty);
            Invalidate();
        }

        public void Lock(T item)
        {
            // A null itembefore appends the item at the end of the pinned list.
            Lock(item, null);
        }

        //Specialized add for drag drop
        public void Lock(T item, T itembefore)
        {
            // While the pinned list is hidden, the item only joins hiddenlocked, once. It shows up
            // when UnhideLocked runs, and the map is left alone.
            if (hiddenlocked.Count > 0)
            {
                OnBeforeLockedDataAddedWhenHidden(EventArgs.Empty);
                if (!hiddenlocked.Contains(item))
                {
                    hiddenlocked.Add(item);
                    OnLockedDataAddedWhenHidden(new GridDataEventArgs<T>(item));
                }
            }
            else
            {
                OnBeforeLockedDataAdded(EventArgs.Empty);

                // The item is removed first, so pinning an already pinned item moves it. Example:
                // locked [A,B,C] with Lock(C, A) gives [A,B], then IndexOf(A)+1 = 1, so the result
                // is [A,C,B]. An itembefore that is not pinned gives IndexOf -1, so the item goes
                // to the front.
                locked.Remove(item);
                int index;
                if (itembefore != null)
                {
                    index = locked.IndexOf(itembefore) + 1;
                }
                else
                {
                    index = locked.Count;
                }
                locked.Insert(index, item);
                OnLockedDataAdded(new GridDataEventArgs<T>(item));

                // Pinning only moves items forward in the map, so LockIndexMap is enough here
                // without a rebuild from the source.
                LockIndexMap(true);
                Invalidate(true);
                OnLockedChanged(EventArgs.Empty);
                OnViewChanged(EventArgs.Empty);
            }
        }
        public void Lock(IEnumerable<T> items)
        {
            // Only items that are not already pinned are appended, each with its own
            // LockedDataAdded. hiddenlocked is not consulted here.
            OnBeforeLockedDataAdded(EventArgs.Empty);
            foreach (T item in items)
            {
                if (!locked.Contains(item))
                {
                    locked.Add(item);
                    OnLockedDataAdded(new GridDataEventArgs<T>(item));
                }
            }
            LockIndexMap(true);
            Invalidate(true);
            OnLockedChanged(EventArgs.Empty);
            OnViewChanged(EventArgs.Empty);
        }
        public void Unlock(T item)
        {
            // BeforeLockedDataRemoved is raised even when the item is not pinned. The rebuild from
            // the source puts the item back in its source slot, and Collapse then closes it.
            OnBeforeLockedDataRemoved(EventArgs.Empty);
            if (locked.Contains(item))
            {
                locked.Remove(item);
                OnLockedDataRemoved(new GridDataEventArgs<T>(item));

                UnlockIndexMap(true);
                Invalidate(true);
                OnLockedChanged(EventArgs.Empty);

                Collapse(item);
                OnViewChanged(EventArgs.Empty);
            }
            if (hiddenlocked.Contains(item))
            {
                hiddenlocked.Remove(item);
            }
        }
        public void Unlock(IEnumerable<T> items)
        {
            // LockedDataRemoved is raised for every given item, pinned or not. The sequence is
            // enumerated twice, once to remove and once to collapse.
            OnBeforeLockedDataRemoved(EventArgs.Empty);
            foreach (T item in items)
            {
                locked.Remove(item);
                OnLockedDataRemoved(new GridDataEventArgs<T>(item));
            }
            UnlockIndexMap(true);
            Invalidate(true);
            OnLockedChanged(EventArgs.Empty);
            foreach (T item in items)
            {
                Collapse(item);
            }
            OnViewChanged(EventArgs.Empty);
        }

        public T RowFromIndex(int index)
        {
            // Only the upper bound is checked, so callers pass non-negative positions.
            if (indexmap.Count > index)
            {
                return indexmap[index];
            }
            return default(T);
        }
        public T RowFromScreenIndex(int screenindex)
        {
            // Pinned rows map one to one, and later rows add AutoScrollIndex. Example:
            // LockedHeight 2, AutoScrollIndex 5, screen row 3 gives map slot 8. The first check
            // compares the screen row itself against the map size.
            if (indexmap.Count > screenindex)
            {
                if (screenindex >= LockedHeight)
                {
                    if (screenindex + AutoScrollIndex < indexmap.Count)
                    {
                        return indexmap[screenindex + AutoScrollIndex];
                    }
                }
                else
                {
                    return indexmap[screenindex];
                }
            }
            return default(T);
        }

        public bool IsExpanded(T item)
        {
            return expanded.Contains(item);
        }
        public bool IsLocked(T item)
        {
            return locked.Contains(item);
        }
        public bool IsSelectedAbove(int index)
        {
            // True when both index and the row above it are selected. The postfix decrement tests
            // index first and then index-1. Grid_Paint uses this to leave out the top border
            // inside a run of selected rows.
            if (index > 0)
            {
                if (selectedStack.Contains(index--))
                {
                    return selectedStack.Contains(index);
                }
            }
            return false;
        }
        public bool IsSelectedBelow(int index)
        {
            // The same as IsSelectedAbove for the row below, with no lower bound on index.
            if (selectedStack.Contains(index++))
            {
                return selectedStack.Contains(index);
            }
            return false;
        }

        public int ExpandedIndex(int indexmapIndex)
        {
            // Counts how many slots directly before this one hold an equal item, which is the line
            // number inside an expanded block. Example: map [X,A,A,A,B] and ExpandedIndex(3) gives
            // 2, because slots 3 and 2 equal slot 2 and 1, and slot 1 differs from slot 0. An
            // out-of-range position gives 0.
            if (indexmap.Count > indexmapIndex)
            {
                int i = 0;
                while (((indexmapIndex - i - 1) > -1)
                    && indexmap[indexmapIndex - i].Equals(indexmap[indexmapIndex - i - 1]))
                {
                    i++;
                }
                return i;
            }
            return 0;
        }

        public void Expand(T item)
        {
            // An item whose enabled columns report one line or fewer never enters expanded. It is
            // added before ExpandIndexMap because that method reads IsExpanded to decide the block
            // size.
            if (!expanded.Contains(item))
            {
                if (ExpandedHeight(item) > 1)
                {
                    using (ZyLock.Lock(expanded, "Grid.Expand (expanded)"))
                    {
                        expanded.Add(item);
                    }
                    ExpandIndexMap(item);
                    OnGridRowExpanded(new GridDataEventArgs<T>(item));
                    Invalidate(item);
                }
            }
        }
        public void Collapse(T item)
        {
            // Removing the item first makes ExpandIndexMap shrink its block to one slot.
            // TryScrollUp(0) runs even when the item was not expanded: it scrolls to and reselects
            // the focused row (row 0 when nothing is focused), subject to modifier keys and
            // selectedlocked.
            if (expanded.Contains(item))
            {
                using (ZyLock.Lock(expanded, "Grid.Collapse (expanded)"))
                {
                    expanded.Remove(item);
                }
                ExpandIndexMap(item);
                OnGridRowCollapsed(new GridDataEventArgs<T>(item));
                Invalidate(item);
            }
            TryScrollUp(0);
        }
        public void ExpandAll()
        {
            // The loop runs over a copy, so handlers that change the source during the loop do not
            // break the enumeration.
            foreach (T item in new List<T>(gridSource.Collection))
            {
                Expand(item);
            }
        }
        public void CollapseAll()
        {
            foreach (T item in new List<T>(gridSource.Collection))
            {
                Collapse(item);
            }
        }

        private void LockIndexMap()
        {
            LockIndexMap(false);
        }
        /// <summary>
        /// For each pinned item in order, every slot of it is removed and one slot is put back at
        /// its pinned position. Example: map [A,B,C,D] with locked [C] gives [A,B,D], then
        /// [C,A,B,D]. Pinned items that are not in the source are still inserted.
        /// </summary>
        private void LockIndexMap(bool expandindexmap)
        {
            using (ZyLock.Lock(indexmap, "Grid.LockIndexMap (indexmap)"))
            {
                for (int index = 0; index < locked.Count; index++)
                {
                    T item = locked[index];
                    while (indexmap.Contains(item))
                    {
                        indexmap.Remove(item);
                    }
                    if (indexmap.Count >= index)
                    {
                        indexmap.Insert(index, item);
                    }
                    else
                    {
                        indexmap.Add(item);
                    }
                }
            }
            // Removing every occurrence collapsed the pinned blocks to one slot each, so expanded
            // pinned items are opened again only when the caller asks for it.
            if (expandindexmap)
            {
                foreach (T item in locked)
                {
                    if (IsExpanded(item))
                    {
                        ExpandIndexMap(item);
                    }
                }
            }
        }
        private void UnlockIndexMap(bool expandindexmap)
        {
            using (ZyLock.Lock(indexmap, "Grid.UnlockIndexMap (indexmap)"))
            {
                // Resets the map to the plain source order and then re-pins, so items that are no
                // longer pinned fall back to their source positions.
                indexmap.Clear();
                indexmap.AddRange(gridSource.Collection);
            }
            LockIndexMap(expandindexmap);
        }
        private void ExpandIndexMap()
        {
            // Resizes the block of every expanded item, for example after a column change alters
            // ExpandedHeight, and then raises IndexMapExpanded. The loop runs under the expanded
            // lock.
            using (ZyLock.Lock(expanded, "Grid.ExpandIndexMap (expanded)"))
            {
                foreach (T item in expanded)
                {
                    ExpandIndexMap(item);
                }
            }
            if (IndexMapExpanded != null)
            {
                IndexMapExpanded(this, EventArgs.Empty);
            }
        }
        private void ExpandIndexMap(T t)
        {
            // The selected items are captured as objects before the map changes, keeping only
            // those still in the source or pinned, so they can be found again at their new
            // positions afterwards.
            List<T> selectedtedItems = new List<T>();
            using (ZyLock.Lock(selectedStack, "Grid.ExpandIndexMap (selectedStack)"))
            {
                foreach (int index in selectedStack)
                {
                    if (indexmap.Count > index)
                    {
                        if (GridSource.Contains(indexmap[index]) || locked.Contains(indexmap[index]))
                        {
                            selectedtedItems.Add(indexmap[index]);
                        }
                    }
                }
            }
            bool changed = false;
            if (t == null)
            {
                return;
            }
            // oldcount becomes the target number of extra slots: ExpandedHeight-1 while expanded,
            // otherwise 0.
            int oldcount = 1;
            if (IsExpanded(t))
            {
                oldcount = ExpandedHeight(t);
            }
            oldcount--;

            bool changedIndexmapCount = false;
            using (ZyLock.Lock(indexmap, "Grid.ExpandIndexMap (indexmap)"))
            {
                // An item that is not mapped, for example one passed to Invalidate(T) after
                // leaving the source, leaves the map unchanged.
                int startIndex = indexmap.IndexOf(t);
                if (startIndex == -1)
                {
                    return;
                }
                int endIndex = startIndex;
                bool found = false;
                // The block ends at the last following slot that Equals the first one; if the scan
                // reaches the end of the map, the block ends there.
                for (int i = startIndex + 1; i < indexmap.Count; i++)
                {
                    if (!indexmap[startIndex].Equals(indexmap[i]))
                    {
                        endIndex = i - 1;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    endIndex = indexmap.Count - 1;
                }
                // Slots are inserted or removed at the end of the block until the extra count
                // matches. Example: t at 4, one slot, height 3 gives oldcount 2, so inserts at 4
                // and 5 put t in slots 4 to 6. Collapsing gives oldcount 0, so RemoveAt(6) and
                // then RemoveAt(5).
                if ((oldcount != (endIndex - startIndex)) && (endIndex > -1 && startIndex > -1))
                {
                    while (oldcount > (endIndex - startIndex))
                    {
                        indexmap.Insert(endIndex++, t);
                        changed = true;
                    }

                    while (oldcount < (endIndex - startIndex))
                    {
                        indexmap.RemoveAt(endIndex--);
                        changed = true;
                    }
                    changedIndexmapCount = true;
                }
            }
            if (changedIndexmapCount)
            {
                // The slot count changed, so the scroll extent follows it.
                SetAutoScrollMinSize();
            }
            if (changed)
            {
                OnViewChanged(new EventArgs());
            }
            if (changed)
            {
                // Each remembered item is reselected at the first slot of its block, and focus
                // moves to the first of them, or to -1 when none is left.
                List<int> indexes = new List<int>();
                foreach (T selectedtedItem in selectedtedItems)
                {
                    int index = indexmap.IndexOf(selectedtedItem);
                    if (index > -1)
                    {
                        indexes.Add(index);
                    }
                }
                if (indexes.Count > 0)
                {
                    focusedIndex = indexes[0];
                }
                else
                {
                    focusedIndex = -1;
                }
                ReselectFromCollectionChange(indexes);
            }
        }

        public int ExpandedHeight(T item)
        {
            // The block height is the largest ExpandedLength among enabled columns, and 0 when no
            // column is enabled. Example: enabled columns reporting 1 and 4 with a disabled one
            // reporting 6 give 4.
            int height = 0;
            foreach (IGridColumn<T> col in gridColumns)
            {
                int currentlength = col.ExpandedLength(item);
                if (col.Enabled && height < currentlength)
                {
                    height = currentlength;
                }
            }
            return height;
        }

        public virtual void AddColumn(IGridColumn<T> column)
        {
            // The first registration hooks EnabledChanged and raises GridColumnAdded. A primary
            // column goes through ShowColumn at once, and an enabled column is shown again on
            // every call. SetShowColumn then takes it out and re-adds it at its DesignIndex.
            if (!gridColumns.Contains(column))
            {
                column.EnabledChanged += column_EnabledChanged;

                gridColumns.Add(column);
                if (column.IsPrimary)
                {
                    ShowColumn(column);
                }

                OnGridColumnAdded(column);

            }
            if (column.Enabled)
            {
                ShowColumn(column);
            }
        }

        public virtual void RemoveColumn(IGridColumn<T> column)
        {
            // The column is hidden before it is dropped, so the designer, the follower states and
            // the block sizes are updated while it is still registered.
            column.EnabledChanged -= column_EnabledChanged;
            HideColumn(column);
            gridColumns.Remove(column);
        }
        private void OnGridColumnAdded(IGridColumn<T> column)
        {
            if (GridColumnAdded != null)
            {
                GridColumnAdded(this, column);
            }
        }
        private void OnColumnDoubleClicked(Grid<T> sender, GridColumnClickedEventArgs<T> column)
        {
            if (ColumnDoubleClicked != null)
            {
                ColumnDoubleClicked(this, column);
            }
        }
        private void OnColumnSizeChanged()
        {
            ColumnSizeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The follower registry: columns with a non-empty FollowTextId, kept once per TextId. Each
        /// one is enabled or disabled together with the column whose TextId equals its
        /// FollowTextId.
        /// </summary>
        List<followColunm> FollowColumns = new List<followColunm>();
        private void SetExpandCollapseColumn(IGridColumn<T> column, bool show)
        {
            // When the column is itself a follower, it is registered the first time it is shown or
            // hidden.
            if (column.FollowTextId != "")
            {
                bool found = false;
                for (int i = 0; i < FollowColumns.Count; i++)
                {
                    if (FollowColumns[i].column.TextId == column.TextId)
                    {
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    followColunm followme = new followColunm();
                    followme.column = column;
                    FollowColumns.Add(followme);
                }
            }

            // Each follower of this column gets its Enabled set to match. It is added to or
            // removed from the designer only after GridColumnsDefined has marked it initialized;
            // before that, only the flags change.
            for (int i = 0; i < FollowColumns.Count; i++)
            {
                if (column.TextId == FollowColumns[i].column.FollowTextId)
                {
                    FollowColumns[i].shown = show;
                    FollowColumns[i].column.Enabled = show;
                    if (FollowColumns[i].initialized)
                    {
                        if (FollowColumns[i].shown)
                        {
                            SetShowColumn(FollowColumns[i].column);
                        }
                        else
                        {
                            SetHideColumn(FollowColumns[i].column);
                        }
                    }
                }
            }
        }
        public void GridColumnsDefined(string id)
        {
            // Marks the followers of the column with this id as initialized, so later show and
            // hide calls on that column also move them in or out of the designer.
            for (int i = 0; i < FollowColumns.Count; i++)
            {
                if (id == FollowColumns[i].column.FollowTextId)
                {
                    FollowColumns[i].initialized = true;
                }
            }
        }


        private class followColunm
        {
            /// <summary>
            /// shown records the last state set from the leader, and initialized is set by
            /// GridColumnsDefined.
            /// </summary>
            public bool shown;
            public IGridColumn<T> column;
            public bool initialized;
        }


        private void SetShowColumn(IGridColumn<T> column)
        {
            // Only enabled columns are shown. Block sizes are recomputed first because the set of
            // columns drives ExpandedHeight. A column the designer already holds is removed and
            // re-added at its DesignIndex, and its handlers are hooked only on the first add, so
            // they are never attached twice.
            if (column.Enabled)
            {
                Log.LogOkLowLevel(logId, $"SetShowColumn. column = {column.Text}, TextId = {column.TextId} ");
                ExpandIndexMap();
                if (designer.Contains(column))
                {
                    designer.RemoveDesignable(column);
                }
                else
                {
                    column.SizeChanged += column_SizeChanged;
                    column.LocationChanged += column_LocationChanged;
                    column.Invalidated += column_Invalidated;
                }
                designer.AddDesignable(column, column.DesignIndex);
            }
        }
        public void ShowColumn(IGridColumn<T> column)
        {
            // The column is placed first, and then its followers are updated.
            SetShowColumn(column);
            SetExpandCollapseColumn(column, true);
        }

        private void SetHideColumn(IGridColumn<T> column)
        {
            // Only a column that the designer holds is unhooked and removed; block sizes are then
            // recomputed without it.
            if (designer.Contains(column))
            {
                Log.LogOkLowLevel(logId, $"SetHideColumn. column = {column.Text}, TextId = {column.TextId}");
                column.SizeChanged -= column_SizeChanged;
                column.LocationChanged -= column_LocationChanged;
                column.Invalidated -= column_Invalidated;
                designer.RemoveDesignable(column);
                ExpandIndexMap();
            }
        }
        public void HideColumn(IGridColumn<T> column)
        {
            SetHideColumn(column);
            SetExpandCollapseColumn(column, false);
        }


        public new void Invalidate()
        {
            // This hides Control.Invalidate() with new, so calls made through a Grid<T> reference
            // use the library's Invoke helper, while calls made through a Control reference reach
            // the base method.
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
        }
        public void Invalidate(bool b)
        {
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, b);
        }
        public void Invalidate(T t)
        {
            // This has a side effect: the item's block is resized to its current ExpandedHeight
            // before its rectangle, clipped to the visible area, is repainted.
            ExpandIndexMap(t);
            Rectangle rect = ToRectangle(t);
            if (rect != Rectangle.Empty)
            {
                Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, rect);
            }
        }
        public void Invalidate(T t, Rectangle rectangle)
        {
            // Each column that the rectangle touches repaints its cell for t, and every call runs
            // ExpandIndexMap(t) again.
            foreach (IGridColumn<T> column in ToColumns(rectangle))
            {
                Invalidate(t, column);
            }
        }

        public void Invalidate(IGridColumn<T> gridColumn)
        {
            Rectangle rect = ToRectangle(gridColumn);
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, rect);
        }
        public void Invalidate(T t, IGridColumn<T> gridColumn)
        {
            ExpandIndexMap(t);
            Rectangle rect = ToRectangle(gridColumn, t);
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, rect);
        }
        public void InvalidateHeaders()
        {
            // The repainted strip stops one pixel above the first row.
            Size size = new Size(Width, HeaderHeight - 1);
            Point point = new Point(0, 0);

            Rectangle rect = new Rectangle(point, size);
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, rect);
        }
        public void TryScrollDown()
        {
            TryScrollDown(1);
        }
        public void TryScrollDown(int i)
        {
            int scr = 0;
            // Steps the focus down by i and clamps it to the last slot. With nothing focused (-1),
            // a step of 1 lands on row 0. On an empty map the target is -1, and both calls below
            // do nothing.
            scr = focusedIndex + i;
            if (scr >= indexmap.Count)
            {
                scr = indexmap.Count - 1;
            }

            HandleMoveSelection(scr);

            //Scroll to adjust if new focusIndex is out of view
            ScrollTo(scr);
        }

        private void SelectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a pool thread, 200 ms after the last selection request.
            Log.LogOkLowLevel(logId, "SelectTimer_Elapsed");
            OnSelectionChanged(EventArgs.Empty);
        }
        private void RequestSelectionChanged()
        {
            // Restarting the one-shot timer merges a burst of selection changes into one
            // SelectionChanged.
            selectTimer.Stop();
            selectTimer.Start();
        }

        public void SelectFocused()
        {
            // The focused row is selected only when nothing is selected; the notification is
            // requested either way.
            if (selectedStack.Count <= 0)
            {
                ToggleFocused();
            }
            RequestSelectionChanged();
        }
        public void ToggleFocused()
        {
            Log.LogOkLowLevel(logId, "ToggleFocused");
            // Adds or removes the focused row in the current selection and makes it the Shift
            // anchor. A focus of -1 is added but then filtered out by SetSelected.
            List<int> selectedIndexes = new List<int>();
            selectedIndexes.AddRange(selectedStack);
            if (selectedIndexes.Contains(focusedIndex))
            {
                selectedIndexes.Remove(focusedIndex);
            }
            else
            {
                selectedIndexes.Add(focusedIndex);
            }
            baseIndex = focusedIndex;

            SetSelected(selectedIndexes);
        }

        public void TryScrollUp()
        {
            TryScrollUp(1);
        }
        public void TryScrollUp(int i)
        {
            int scr = 0;
            // Unlike TryScrollDown, this scrolls first and then moves the selection; the target is
            // clamped to 0.
            scr = focusedIndex - i;
            if (scr < 0)
            {
                scr = 0;
            }

            ScrollTo(scr);
            HandleMoveSelection(scr);
        }

        public void ScrollTo(T item)
        {
            // IndexOf gives the first slot of the item's block. For an item that is not mapped it
            // gives -1, and neither call does anything.
            int index = indexmap.IndexOf(item);
            ScrollTo(index);
            HandleMoveSelection(index);
        }
        public void ScrollTo(int index)
        {
            // Pinned rows never scroll. A target above the scrolled area becomes its first row,
            // and one past the second-to-last visible row scrolls down by the overshoot. Example:
            // ViewCount 10, no pins, AutoScrollIndex 0, index 12 gives view 10, 12 > 8, so
            // AutoScrollIndex becomes 4 and the row sits at screen row 8.
            if (index >= indexmap.Count)
            {
                index = indexmap.Count - 1;
            }
            if (index >= 0)
            {
                T item = indexmap[index];
                if (!IsLocked(item))
                {
                    int view = ViewCount - LockedHeight;
                    if (index - LockedHeight < AutoScrollIndex)
                    {
                        AutoScrollIndex = index - LockedHeight;
                    }
                    else if (index - LockedHeight > view + AutoScrollIndex - 2)
                    {
                        AutoScrollIndex += (index - LockedHeight) - (view + AutoScrollIndex - 2);
                    }
                }
            }
        }

        protected bool IsHeaderCoordinate(Point point)
        {
            // Both tests use the header height alone, so any point above it counts as header
            // whatever its X.
            return point.Y < headerHeight;
        }
        protected bool IsHeaderCoordinate(Rectangle rectangle)
        {
            return rectangle.Top < headerHeight;
        }

        public virtual T SelectedAt(int index)
        {
            // index is a position in the selection order, not a map position; the fallback
            // DefaultT can be overridden.
            if (selectedStack.Count > index)
            {
                if (indexmap.Count > selectedStack[index])
                {
                    return indexmap[selectedStack[index]];
                }
            }
            return DefaultT;
        }
        protected virtual T DefaultT
        {
            get
            {
                return default(T);
            }
        }

        public void SelectAll()
        {
            List<T> invalidate = new List<T>();
            using (ZyLock.Lock(selectedStack, "Grid.SelectAll (selectedStack)"))
            {
                // Every slot not yet selected is added, including each slot of an expanded block
                // and the pinned rows, and every column is told which item was selected at which
                // position.
                for (int i = 0; i < indexmap.Count; i++)
                {
                    if (!selectedStack.Contains(i))
                    {
                        selectedStack.Add(i);
                        foreach (IGridColumn<T> column in gridColumns)
                        {
                            column.Select(i, indexmap[i]);
                        }
                        invalidate.Add(indexmap[i]);
                    }
                }
            }
            foreach (T i in invalidate)
            {
                Invalidate(i);
            }
            RequestSelectionChanged();
        }
        public void UnselectAll()
        {
            List<T> invalidate = new List<T>();
            using (ZyLock.Lock(selectedStack, "Grid.UnselectAll (selectedStack)"))
            {
                // Every column is told to drop each selected position, and the rows are then
                // repainted outside the lock.
                foreach (int i in selectedStack)
                {
                    foreach (IGridColumn<T> column in gridColumns)
                    {
                        column.Unselect(i);
                    }
                    invalidate.Add(indexmap[i]);
                }
                selectedStack.Clear();
            }
            foreach (T i in invalidate)
            {
                Invalidate(i);
            }
            RequestSelectionChanged();
        }
        public virtual void SetSelected(IEnumerable<int> ints)
        {
            // The selection is replaced by the given non-negative values in order; duplicates are
            // kept.
            if (selectedlocked)
            {
                return;
            }
            // Column Unselect and Select calls and row repaints are collected under the lock and
            // run after it is released, so column code never runs while the selection lock is
            // held.
            List<Tuple<IGridColumn<T>, int>> columns2unselect = new List<Tuple<IGridColumn<T>, int>>();
            List<Tuple<IGridColumn<T>, int>> columns2select = new List<Tuple<IGridColumn<T>, int>>();
            List<T> invalidate = new List<T>();
            bool changed = false;
            using (ZyLock.Lock(selectedStack, "Grid.SetSelected (selectedStack)"))
            {
                List<int> oldSelection = new List<int>(selectedStack);
                selectedStack.Clear();

                foreach (int index in ints)
                {
                    if (index > -1)
                    {
                        selectedStack.Add(index);
                    }
                }

                // Every old position is unselected in every column, even one that stays selected,
                // and rows that leave the selection are repainted.
                foreach (int i in oldSelection)
                {
                    if (i > -1)
                    {
                        foreach (IGridColumn<T> column in gridColumns)
                        {
                            columns2unselect.Add(new Tuple<IGridColumn<T>, int>(column, i));
                        }
                        if (indexmap.Count > i)
                        {
                            if (!selectedStack.Contains(i))
                            {
                                invalidate.Add(indexmap[i]);
                            }
                        }
                    }
                }

                for (int i = 0; i < selectedStack.Count; i++)
                {
                    int index = selectedStack[i];
                    if ((index > -1) && (indexmap.Count > index))
                    {
                        foreach (IGridColumn<T> column in gridColumns)
                        {
                            columns2select.Add(new Tuple<IGridColumn<T>, int>(column, index));
                        }
                        invalidate.Add(indexmap[index]);
                    }
                }

                // A change in order alone counts as a change. Example: [2,5] becoming [5,2]
                // requests a SelectionChanged.
                if (oldSelection.Count != selectedStack.Count)
                {
                    changed = true;
                }
                else
                {
                    for (int i = 0; i < oldSelection.Count; i++)
                    {
                        if (oldSelection[i] != selectedStack[i])
                        {
                            changed = true;
                        }
                    }
                }
            }
            foreach (Tuple<IGridColumn<T>, int> columnTuple in columns2unselect)
            {
                columnTuple.Item1.Unselect(columnTuple.Item2);
            }
            foreach (Tuple<IGridColumn<T>, int> columnTuple in columns2select)
            {
                columnTuple.Item1.Select(columnTuple.Item2, indexmap[columnTuple.Item2]);
            }
            foreach (T t in invalidate)
            {
                Invalidate(t);
            }
            if (changed)
            {
                RequestSelectionChanged();
            }
        }

        public virtual void HandleMoveSelection(int t)
        {
            if (selectedlocked)
            {
                return;
            }
            // ModifierKeys is compared for equality, so Shift+Ctrl falls to the plain branch.
            // Shift selects the run from the anchor to t in steps. Example: anchor 3, t 6 gives
            // [3,4,5,6], and anchor 6, t 3 gives [6,5,4,3].
            int focuesedIndexOld = focusedIndex;
            if (t >= indexmap.Count)
            {
                t = indexmap.Count - 1;
            }
            if (t >= 0)
            {
                focusedIndex = t;

                List<int> indexes = null;
                if (ModifierKeys == Keys.Shift)
                {
                    indexes = new List<int>();
                    int dir;
                    if (baseIndex > focusedIndex)
                    {
                        dir = -1;
                    }
                    else
                    {
                        dir = 1;
                    }
                    indexes.Add(baseIndex);
                    while (indexes[indexes.Count - 1] != t)
                    {
                        indexes.Add(indexes[indexes.Count - 1] + dir);
                    }
                }
                else if (ModifierKeys == Keys.Control)
                {

                    Invalidate(indexmap[t]);
                    if (focuesedIndexOld > -1)
                    {
                        Invalidate(indexmap[focuesedIndexOld]);
                    }
                    return;
                }
                else
                {
                    indexes = new List<int>();
                    indexes.Add(t);
                    baseIndex = t;
                }
                SetSelected(indexes);
                if (focuesedIndexOld > -1 && indexmap.Count > focuesedIndexOld)
                {
                    Invalidate(indexmap[focuesedIndexOld]);
                }
            }
        }

        public virtual void HandlePickSelection(int t, MouseEventArgs e)
        {
            if (selectedlocked)
            {
                return;
            }
            int focuesedIndexOld = focusedIndex;
            // Only the upper bound is checked; OnMouseDown passes non-negative map positions.
            if (t < indexmap.Count)
            {
                focusedIndex = t;

                List<int> indexes = null;
                if (ModifierKeys == Keys.Shift)
                {
                    indexes = new List<int>();
                    int dir;
                    if (baseIndex > focusedIndex)
                    {
                        dir = -1;
                    }
                    else
                    {
                        dir = 1;
                    }
                    indexes.Add(baseIndex);
                    while (indexes[indexes.Count - 1] != t)
                    {
                        indexes.Add(indexes[indexes.Count - 1] + dir);
                    }
                }
                else if (ModifierKeys == Keys.Control)
                {
                    baseIndex = t;

                    indexes = new List<int>(selectedStack);
                    if (indexes.Contains(t))
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            indexes.Remove(t);
                        }
                    }
                    else
                    {
                        indexes.Add(t);
                    }
                }
                else
                {
                    baseIndex = t;
                    // A plain press on a row that is already selected keeps the whole selection,
                    // so a drag can carry it; OnClick later narrows it to the clicked row with
                    // SelectSingle.
                    if (selectedStack.Contains(t))
                    {
                        return;
                    }
                    indexes = new List<int>();
                    indexes.Add(t);
                }
                SetSelected(indexes);
                if (focuesedIndexOld > -1)
                {
                    Invalidate(indexmap[focuesedIndexOld]);
                }
            }
        }

        public void SelectSingle(int i)
        {
            SelectSingle(i, false);
        }
        public void SelectSingle(int i, bool igoremodifiers)
        {
            // Unless modifiers are ignored, Shift or Ctrl makes this do nothing, leaving the
            // selection to the press handling. The row becomes focus, anchor and sole selection.
            if (selectedlocked)
            {
                return;
            }
            if (!igoremodifiers)
            {
                if (ModifierKeys == Keys.Shift || ModifierKeys == Keys.Control)
                {
                    return;
                }
            }
            if (i < indexmap.Count)
            {
                focusedIndex = i;
                baseIndex = i;
                SetSelected(new int[] { i });
            }
        }

        protected int ToScreenIndex(Point point)
        {
            //If on header
            if (point.Y < HeaderHeight)
            {
                return -1;
            }
            // Integer division floors here because points below the header give non-negative
            // offsets. Example: Y 75, header 20, row 20 gives 2.
            return (point.Y - HeaderHeight) / rowHeight;
        }
        protected IGridColumn<T> ToColumn(Point point)
        {
            // Hit tests walk only the designer's columns, which are the columns that are shown.
            foreach (IGridColumn<T> col in designer.Designables)
            {
                if (col.Spans(point))
                {
                    return col;
                }
            }
            return null;
        }
        protected IGridColumn<T> ToColumnHeader(Point point)
        {
            if (point.Y < HeaderHeight)
            {
                foreach (IGridColumn<T> col in designer.Designables)
                {
                    if (col.Spans(point))
                    {
                        return col;
                    }
                }
            }
            return null;
        }

        protected Rectangle ToWorkingArea(Rectangle rect)
        {
            // The rectangle is widened to the full span of every column it touches, stretched up
            // to 0 when it reaches into the header, and its height is rounded up to whole rows.
            // Example: Y 30, H 25 becomes H 40. Y 5, H 50 becomes Y 0, H 55, then ceil(35/20) = 2
            // rows plus header, so H 60.
            if (rect.Height == 0 || rect.Width == 0)
            {
                return rect;
            }
            Rectangle test = rect;
            foreach (IGridColumn<T> col in designer.Designables)
            {
                if (col.Intersepts(test))
                {
                    if (col.Location.X < test.X)
                    {
                        test.Width = test.Width + (col.Location.X - test.X);
                        test.X = col.Location.X;
                    }
                    if (col.Location.X + col.Size.Width > test.Right)
                    {
                        test.Width = test.Width + (col.Location.X + col.Size.Width - test.Right);
                    }
                }
            }
            if (test.Y < headerHeight)
            {
                test.Height += test.Y;
                test.Y = 0;
            }
            if (test.Height > HeaderHeight)
            {
                int heightsets;
                if (test.Y > HeaderHeight)
                {
                    heightsets = (int)Math.Ceiling((double)test.Height / (double)rowHeight);
                }
                else
                {
                    heightsets = (int)Math.Ceiling((double)(test.Height - HeaderHeight) / (double)rowHeight);
                }
                test.Height = heightsets * rowHeight;
                if (test.Y < HeaderHeight)
                {
                    test.Height += HeaderHeight;
                }
            }
            return test;
        }

        protected IEnumerable<int> ToScreenIndexes(Rectangle rectangle)
        {
            // Decimal Math.Floor rounds negative offsets down, where int division would round
            // toward zero. Example: Top 0, Bottom 65, header 20, row 20 yields -1, 0, 1, 2, and -1
            // stands for the header.
            int start = (int)Math.Floor((Decimal)(rectangle.Top - HeaderHeight) / rowHeight);
            int stop = (int)Math.Floor((Decimal)(rectangle.Bottom - HeaderHeight) / rowHeight);
            for (int i = start; i <= stop; i++)
            {
                if (i > -1)
                {
                    yield return i;
                }
                else
                {
                    yield return -1;
                }
            }
        }
        protected IEnumerable<IGridColumn<T>> ToColumns(Rectangle rectangle)
        {
            foreach (IGridColumn<T> col in designer.Designables)
            {
                if (col.Intersepts(rectangle))
                {
                    yield return col;
                }
            }
        }

        protected Rectangle ToRectangle(T t)
        {
            try
            {
                // A pinned item keeps its map position as screen row, and other items subtract
                // AutoScrollIndex. A block that starts above the view is clipped to its visible
                // part. Example: slot 7, height 4, AutoScrollIndex 9 gives -2, so it draws at row
                // 0 and is 2 rows high.
                int index = indexmap.IndexOf(t);
                if (!IsLocked(t))
                {
                    index = index - AutoScrollIndex;
                }
                int missingtop = 0;
                if (index < 0)
                {
                    missingtop = index * -1;
                    index = 0;
                }
                Rectangle rect = ToRectangle(index);
                if (IsExpanded(t))
                {
                    rect.Height = rowHeight * (ExpandedHeight(t) - missingtop);
                }
                return rect;
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "ToRectangle Error: ", ex);
            }
            return Rectangle.Empty;
        }

        protected Rectangle ToRectangle(int screenindex)
        {
            if (screenindex > -1)
            {
                // Example: screen row 3 with row 20 and header 20 starts at Y 80 and spans the
                // full width.
                Point point = new Point(0, (screenindex * rowHeight) + HeaderHeight);
                Size size = new Size(Width, rowHeight);
                return new Rectangle(point, size);
            }
            return Rectangle.Empty;
        }
        protected Rectangle ToRectangle(IGridColumn<T> column)
        {
            Point point = new Point(column.Location.X, 0);
            // The strip covers the whole column from the top, header included; its extra height is
            // cut off by the intersection in the overloads below.
            Size size = new Size(column.Size.Width, Height + HeaderHeight);
            return new Rectangle(point, size);
        }
        protected Rectangle ToRectangle(IGridColumn<T> column, T t)
        {
            Rectangle result = ToRectangle(column);
            result.Intersect(ToRectangle(t));
            return result;
        }
        protected Rectangle ToRectangle(IGridColumn<T> column, int screenIndex)
        {
            Rectangle result = ToRectangle(column);
            result.Intersect(ToRectangle(screenIndex));
            return result;
        }


        private int GetHeaderDropIndex(IGridColumn<T> columnToDrop, Point point)
        {
            // Counts the columns left of the drop point, plus one when the point falls in a
            // column's right half. Passing the dragged column subtracts one because its own slot
            // goes away. Example: columns [A,B,C,D], drag A, drop in C's left half gives -1+1, +1,
            // then stop, so 1. Negative results are clamped to 0.
            int droppedIndex = 0;

            foreach (IGridColumn<T> column in designer.Designables)
            {
                if (column == columnToDrop)
                {
                    droppedIndex--;
                }
                if (column.SpansFirstHalf(point))
                {
                    break;
                }
                else if (column.SpansSecondHalf(point))
                {
                    droppedIndex++;
                    break;
                }
                else
                {
                    droppedIndex++;
                }
            }
            if (droppedIndex < 0)
            {
                droppedIndex = 0;
            }
            return droppedIndex;
        }

        private void SetAutoScrollMinSize()
        {
            // Example: 10 slots, row 20, header 20 gives an extent of 240 px.
            AutoScrollMinSize = new Size(0, ((1 + indexmap.Count) * RowHeight) + HeaderHeight);//Make scrollbar extent one more item
        }
        private void OnViewChanged(EventArgs e)
        {
            // Requests a repaint after 300 ms and a ViewChanged after 500 ms; each new call
            // restarts both.
            StartInvalidateTimer();
            StartViewChangedTimer();
        }

        private void StartViewChangedTimer()
        {
            viewChangedTimer.Stop();
            viewChangedTimer.Start();
        }
        private void ViewChangedTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Log.LogOkLowLevel(logId, "ViewChangedTimer_Elapsed");
            // This runs on a pool thread and passes the timer's ElapsedEventArgs as the event
            // args.
            if (ViewChanged != null)
            {
                ViewChanged(this, e);
            }
        }

        private void OnInvalidatedFromTimer(EventArgs e)
        {
            if (InvalidatedFromTimer != null)
            {
                InvalidatedFromTimer(this, e);
            }
        }

        private void OnCollectionChanged(EventArgs e)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, e);
            }
        }
        protected void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
            {
                // The strip is disabled only while MdiForm reports an open context menu and
                // nothing is selected. The change is posted to the UI thread because this runs
                // from the selection timer's thread. With no subscribers, neither the event nor
                // this step runs.
                SelectionChanged(this, e);
                bool enabled = !(MdiForm.HasOpenContextMenu && SelectedCount == 0);
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(() => ContextMenuStrip.Enabled = enabled));
                }
                else
                {
                    ContextMenuStrip.Enabled = enabled;
                }
            }
        }

        private void OnLockedChanged(EventArgs e)
        {
            if (LockedChanged != null)
            {
                LockedChanged(this, e);
            }
        }
        private void OnBeforeLockedDataAdded(EventArgs e)
        {
            if (BeforeLockedDataAdded != null)
            {
                BeforeLockedDataAdded(this, e);
            }
        }
        private void OnBeforeLockedDataAddedWhenHidden(EventArgs e)
        {
            if (BeforeLockedDataAddedWhenHidden != null)
            {
                BeforeLockedDataAddedWhenHidden(this, e);
            }
        }
        private void OnBeforeLockedDataRemoved(EventArgs e)
        {
            if (BeforeLockedDataRemoved != null)
            {
                BeforeLockedDataRemoved(this, e);
            }
        }
        private void OnLockedDataAdded(GridDataEventArgs<T> e)
        {
            if (LockedDataAdded != null)
            {
                LockedDataAdded(this, e);
            }
        }
        private void OnLockedDataAddedWhenHidden(GridDataEventArgs<T> e)
        {
            if (LockedDataAddedWhenHidden != null)
            {
                LockedDataAddedWhenHidden(this, e);
            }
        }
        private void OnLockedDataRemoved(GridDataEventArgs<T> e)
        {
            if (LockedDataRemoved != null)
            {
                LockedDataRemoved(this, e);
            }
        }
        private void OnGridHeaderPaint(GridHeaderPaintEventArgs<T> e)
        {
            if (GridHeaderPaint != null)
            {
                GridHeaderPaint(this, e);
            }
        }

        private void column_EnabledChanged(object sender, EventArgs e)
        {
            // A column's own Enabled change shows or hides it and its followers.
            IGridColumn<T> column = sender as IGridColumn<T>;
            if (column != null)
            {
                if (column.Enabled)
                {
                    ShowColumn(column);
                }
                else
                {
                    HideColumn(column);
                }
            }
        }


        private void DragDrop_MouseDown(object sender, MouseEventArgs e)
        {
            // The drag is armed only for header presses or when rows were already selected before
            // this press.
            dragIsHeaderCoordinate = IsHeaderCoordinate(e.Location);
            if (selectedStack.Count > 0 || dragIsHeaderCoordinate)
            {
                // Remember the point where the mouse down occurred. 
                // The DragSize indicates the size that the mouse can move 
                // before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                               e.Y - (dragSize.Height / 2)), dragSize);

                dragColumnFromMouseDown = ToColumn(e.Location);
            }
            else
            {
                dragBoxFromMouseDown = Rectangle.Empty;
                dragIsHeaderCoordinate = false;
            }
        }
        private void DragDrop_MouseMove(object sender, MouseEventArgs e)
        {
            // If the mouse moves outside the rectangle, start the drag.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if ((dragBoxFromMouseDown != Rectangle.Empty) && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    if (dragColumnFromMouseDown != null)
                    {
                        // DoDragDrop does not return until the drag ends, so the header marker
                        // handler stays attached for the whole drag and is removed afterward, and
                        // a final header repaint clears the marker.
                        if (dragIsHeaderCoordinate)
                        {
                            GridHeaderPaint += DragDrop_NewHeaderArea;
                            DoDragDrop(dragColumnFromMouseDown, DragDropEffects.Move);
                            GridHeaderPaint -= DragDrop_NewHeaderArea;
                            InvalidateHeaders();
                        }
                        else if (selectedStack.Count > 0)
                        {
                            // The selected slots become items, so an expanded block adds its item
                            // once per selected slot. The column under the press turns them into
                            // the drag payload, and a Move result removes them from the source.
                            List<T> dragList = new List<T>();
                            using (ZyLock.Lock(selectedStack, "Grid.DragDrop_MouseMove (selectedStack)"))
                            {
                                dragList.AddRange(selectedStack.Select(index => indexmap[index]));
                            }
                            Object data = dragColumnFromMouseDown.ToDragValue(dragList);
                            DragDropEffects dde = DoDragDrop(data, dragColumnFromMouseDown.DragDropEffects);

                            if (dde == DragDropEffects.Move)
                            {
                                gridSource.Remove(dragList);
                            }
                        }
                    }
                }
            }
        }
        private void DragDrop_MouseUp(object sender, MouseEventArgs e)
        {
            dragBoxFromMouseDown = Rectangle.Empty;
            dragIsHeaderCoordinate = false;
        }

        private void DragDrop_NewHeaderArea(object sender, GridHeaderPaintEventArgs<T> e)
        {
            // Only the horizontal mouse position matters for the marker.
            Point point = PointToClient(new Point(MousePosition.X, 0));
            IGridColumn<T> lastColumn = null;
            bool generateLast = false;
            Rectangle newRect = new Rectangle(0, 0, 0, HeaderHeight);
            Brush brush;
            // The hatched marker runs from the middle of the column left of the insertion point to
            // the middle of the column right of it. Example: mouse in C's left half after B gives
            // X at B's midpoint and a width of half B plus half C. In C's right half, the next
            // column adds its half-width.
            foreach (IGridColumn<T> column in ToColumns(e.ClipRectangle))
            {
                if (generateLast)
                {
                    newRect.Width = newRect.Width + column.Size.Width / 2;
                    break;
                }
                else if (column.Spans(point))
                {
                    if (column.SpansFirstHalf(point))
                    {
                        if (lastColumn == null)
                        {
                            newRect.X = column.Location.X;
                        }
                        else
                        {
                            newRect.X = lastColumn.Location.X + lastColumn.Size.Width / 2;
                            newRect.Width = lastColumn.Size.Width / 2;
                        }
                        newRect.Width = newRect.Width + column.Size.Width / 2;
                        break;
                    }
                    else if (column.SpansSecondHalf(point))
                    {
                        newRect.X = column.Location.X + column.Size.Width / 2;
                        newRect.Width = column.Size.Width / 2;
                        generateLast = true;
                    }
                }
                lastColumn = column;
            }
            brush = new HatchBrush(HatchStyle.Percent50, Color.Gray, Color.Transparent);
            e.Graphics.FillRectangle(brush, newRect);
        }

        private void DragDrop_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Every drag query repaints the header, so the marker follows the mouse.
            if (dragIsHeaderCoordinate)
            {
                InvalidateHeaders();
            }
        }

        private void DragDrop_DragOver(object sender, DragEventArgs e)
        {
            // Header drags always report Move. Row drags report what the column under the mouse
            // accepts, and None elsewhere.
            if (dragIsHeaderCoordinate)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                IGridColumn<T> columnToDrop = ToColumn(PointToClient(MousePosition));
                if (columnToDrop != null && columnToDrop.AcceptsDrop(e))
                {
                    e.Effect = columnToDrop.DragDropEffects;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        private void DragDrop_DragDrop(object sender, DragEventArgs e)
        {
            // The dragged column is swapped in the designer with the slot worked out by
            // GetHeaderDropIndex.
            if (dragIsHeaderCoordinate)
            {
                int dropIndex = GetHeaderDropIndex(dragColumnFromMouseDown, PointToClient(MousePosition));
                int dragIndex = designer.IndexOf(dragColumnFromMouseDown);
                designer.Swap(dragIndex, dropIndex);
            }
            else
            {
                IGridColumn<T> columnToDrop = ToColumn(PointToClient(MousePosition));
                if (columnToDrop.AcceptsDrop(e))
                {
                    columnToDrop.Drop(e);
                }
            }
        }

        /// <summary>
        /// These are bit flags, so SolveFromMouse can combine them. Index means the point is below
        /// the header, Data means the point maps to an item, and Column means a column is under the
        /// point.
        /// </summary>
        private enum MouseDownResult
        {
            None = 0,
            Index = 1,
            Data = 2,
            Column = 4
        }
        private bool HasMouseResult(MouseDownResult result, params MouseDownResult[] args)
        {
            // True only when every requested flag is set. Example: Column|Index is 5, and asking
            // for Index and Data tests 2 & 5 = 0, so false.
            foreach (MouseDownResult arg in args)
            {
                if ((result & arg) == 0)
                {
                    return false;
                }
            }
            return true;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int index;
            T t;
            IGridColumn<T> column = null;
            // Needs only a column under the mouse. A press on a row picks the selection and
            // scrolls it into view; a header press only records the clicked column.
            if (HasMouseResult(this.SolveFromMouse(out t, out index, out column), MouseDownResult.Column))
            {

                if (index > -1)
                {
                    HandlePickSelection(index, e);
                    ScrollTo(index);
                }
                clickedcolumn = column;
                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, $"OnMouseDown, clickedcolumn = {clickedcolumn.TextId}, index = {index}, MouseDownResult.Column = {MouseDownResult.Column}");
                }
                OnColumnMouseDown(EventArgs.Empty);
            }

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            tooltiphandler.SetToolTip(this, e.Location);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Clicking a row with data narrows the selection to that row, then notifies the
            // column. Inside an open block (or for a row that cannot expand), the column also gets
            // the line number, with 0 for the first row, which sends nothing.
            tooltiphandler.ClearLastItem();
            int index;
            T data;
            IGridColumn<T> column = null;
            if (HasMouseResult(SolveFromMouse(out data, out index, out column), MouseDownResult.Index, MouseDownResult.Data))
            {
                SelectSingle(index);//Dont use set single, we want to clear multiple selection on click
                if (column != null)
                {
                    column.ColumnClick(data);
                    clickedcolumn = column;
                    OnColumnClicked(EventArgs.Empty);

                    if (IsExpanded(data) || !CanExpand(data))
                    {
                        int expandedindex = ExpandedIndex(index);
                        if (expandedindex != 0)
                        {
                            column.ColumnSingleClick(data, true, expandedindex - 1);
                        }
                    }
                }
            }
            else
            {
                // A click in the header goes to the header column, and a sortable column with a
                // TextId raises ColumnHeaderClicked.
                Point mousePosition = PointToClient(MousePosition);
                column = ToColumnHeader(mousePosition);
                if (column != null)
                {
                    column.ColumnHeaderClick(mousePosition);
                    if (!string.IsNullOrEmpty(column.TextId) && column.SortEnabled)
                    {
                        OnColumnHeaderClicked(column.TextId);
                    }
                }
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            int index;
            T t;
            IGridColumn<T> column;
            // Needs a column, a row and an item. In open or non-expandable rows, a column that
            // clears its first row collapses on that first row, and on other rows gets the line
            // number minus one. Other columns get the line number, and a false result selects the
            // first row of the block (LastSelectedIndex - expandedindex) and collapses it.
            if (HasMouseResult(this.SolveFromMouse(out t, out index, out column), MouseDownResult.Column, MouseDownResult.Data, MouseDownResult.Index))
            {
                if (IsExpanded(t) || !CanExpand(t))
                {
                    int expandedindex = ExpandedIndex(index);
                    if (column.ExpandedClearFirstRow)
                    {
                        if (expandedindex == 0)
                        {
                            Collapse(t);
                            return;
                        }
                        column.ColumnDoubleClick(t, true, expandedindex - 1);
                        if (column is IDestination<T>)
                        {
                            OnColumnDoubleClicked(this, new GridColumnClickedEventArgs<T>(column));
                        }
                    }
                    else
                    {
                        if (!column.ColumnDoubleClick(t, true, expandedindex))
                        {
                            SelectSingle(LastSelectedIndex - expandedindex);
                            Collapse(t);
                            return;
                        }
                        else
                        {
                            if (column is IDestination<T>)
                            {
                                OnColumnDoubleClicked(this, new GridColumnClickedEventArgs<T>(column));
                            }
                        }
                    }
                }
                else
                {
                    if (column.DoubleClickWhenNotExpanded)
                    {
                        column.ColumnDoubleClick(t, true, 0);
                        if (column is IDestination<T>)
                        {
                            OnColumnDoubleClicked(this, new GridColumnClickedEventArgs<T>(column));
                        }
                    }
                    else
                    {
                        Expand(t);
                    }
                }
            }
        }

        private MouseDownResult SolveFromMouse(out T t, out int index, out IGridColumn<T> column)
        {
            MouseDownResult result = MouseDownResult.None;
            t = null;

            // Reads the current mouse position, not the event's, and turns the screen row into a
            // map position the same way RowFromScreenIndex does.
            Point mousePosition = PointToClient(MousePosition);
            column = ToColumn(mousePosition);
            if (column != null)
            {
                result = result | MouseDownResult.Column;
            }
            index = ToScreenIndex(mousePosition);
            if (index > -1)
            {
                result = result | MouseDownResult.Index;
            }
            if (index >= LockedHeight)
            {
                index = index + AutoScrollIndex;
            }
            if (index > -1 && index < indexmap.Count)
            {
                t = indexmap[index];
                result = result | MouseDownResult.Data;
            }

            return result;
        }

        /// <summary>
        /// CycleAllways alternates by screen row, CycleNewItem alternates by source position
        /// without pinned items, and ColorNewest marks only the last source item.
        /// </summary>
        public enum PaintBackgroundMode { CycleAllways = 0, CycleNewItem = 1, ColorNewest = 2 }
        protected virtual void FillBackground(GridPaintEventArgs<T> e)
        {
            FillBackground(e.Graphics, e.BackColor, e.ClipRectangle);
            OnGridColumnBackgroundPaint(e);
        }
        protected virtual void FillBackground(Graphics g, Color color, Rectangle rect)
        {
            // One SolidBrush per color is created on first use and kept for later paints.
            if (!_backcolorbrushes.ContainsKey(color))
            {
                _backcolorbrushes[color] = new SolidBrush(color);
            }
            Brush brush = _backcolorbrushes[color];
            g.FillRectangle(brush, rect);
        }
        Dictionary<Color, Brush> _backcolorbrushes = new Dictionary<Color, Brush>();
        protected virtual void FillBackgroundBorders(Graphics g, Color color, Rectangle rect, 
            bool top, bool bottom, bool left, bool right)
        {
            if (!_backcolorbrushes.ContainsKey(color))
            {
                _backcolorbrushes[color] = new SolidBrush(color);
            }
            Brush brush = _backcolorbrushes[color];

            // Each requested side becomes a 1-pixel rectangle, and all of them are filled in one
            // call. The last slot is written without increment because it is always the final one.
            int count = 0;
            if (top)
            {
                count++;
            }
            if (bottom)
            {
                count++;
            }
            if (left)
            {
                count++;
            }
            if (right)
            {
                count++;
            }
            if (count > 0)
            {
                Rectangle[] rects = new Rectangle[count];
                count = 0;
                if (top)
                {
                    rects[count++] = new Rectangle(rect.X, rect.Y, rect.Width, 1);
                }
                if (bottom)
                {
                    rects[count++] = new Rectangle(rect.X, rect.Bottom - 1, rect.Width, 1);
                }
                if (left)
                {
                    rects[count++] = new Rectangle(rect.X, rect.Y, 1, rect.Height);
                }
                if (right)
                {
                    rects[count] = new Rectangle(rect.Right - 1, rect.Y, 1, rect.Height);
                }
                g.FillRectangles(brush, rects);
            }
        }

        protected virtual Color SolveBackColor(T data, int index, bool isSelected, int lockedheight)
        {
            // Selection color wins only when there is no selection decoration; empty rows get the
            // control's BackColor.
            if (isSelected)
            {
                if (selectiondecoration == GridSelectionDecoration.None)
                {
                    return selectioncolor;
                }
            }

            if (data == null)
            {
                return BackColor;
            }
            else if (paintbackgroundmode == PaintBackgroundMode.ColorNewest)
            {
                if (gridSource.FromIndex(gridSource.Count - 1) == data)
                {
                    return backcolorrow2;
                }
                else
                {
                    return backcolorrow1;
                }
            }
            int i = 0;
            if (paintbackgroundmode == PaintBackgroundMode.CycleAllways)
            {
                i = index + lockedheight;
            }
            else
            {
                // CycleNewItem gives a whole item one color: its source position minus the pinned
                // items that come before it in the source. Example: position 5 with pinned items
                // at 1 and 7 gives 4, which is even, so row color 1.
                i = gridSource.ToIndex(data);
                if (lockedheight > 0)
                {
                    for (int k = 0; k < locked.Count; k++)
                    {
                        int lockedIndex = gridSource.ToIndex(locked[k]);
                        if (lockedIndex > -1 && lockedIndex < i)
                        {
                            i--;
                        }
                    }
                }
            }
            if (i % 2 == 0)
            {
                return backcolorrow1;
            }
            else
            {
                return backcolorrow2;
            }
        }

        /// <summary>
        /// Print height in rows. It is the sum of the lines of every enabled printable column,
        /// less one row for each column that clears its first row, as PaintPage stacks them.
        /// </summary>
        private int getPrintColumnHeight(T data)
        {
            // Example: enabled printable columns of 3 lines (clearing the first) and 2 lines give
            // 2 + 2 = 4 rows.
            int maxheight = 0;
            foreach (IGridColumn<T> col in gridColumns)
            {
                if (col is IPrintable<T> && col.Enabled)
                {
                    int height = col.ExpandedLength(data);
                    if (col.ExpandedClearFirstRow)
                    {
                        height--;
                    }
                    if (height > 0)
                    {
                        maxheight = maxheight + height;
                    }
                }
            }
            return maxheight;
        }
        private void paintLogo(Rectangle r, Graphics g, int height)
        {
            using (Image img = Resources.brivevan)
            {
                // The logo is scaled to the given height with its aspect ratio kept,
                // right-aligned, and drawn above the margin top. Example: a 100x50 image at height
                // 35 gives factor 0.7 and width 70, at Y = Top-35.
                float factor = (float)height / img.Height;
                float b = factor * img.Width;
                Rectangle rect = new Rectangle((int)(r.Right - b), r.Top - height, (int)b, height);
                g.DrawImage(img, rect);
            }
        }

        /// <summary>
        /// Paint Grate
        /// </summary>
        public int PaintPage(PrintPageEventArgs e, int progressID)
        {
            // progressID is the source position to start from. The return value is the position to
            // resume from on the next page, or 0 once everything is printed or the page is too
            // small. Printable column headers are drawn in a 40 px band, and items are stacked
            // below it.
            Rectangle r = e.MarginBounds;
            Log.LogOkLowLevel("Print", $"PaintPage {progressID}, Height = {r.Height}, Width = {r.Width}");
            if (r.Height < 200 || r.Width < 150)
            {
                Log.LogWarningLowLevel("Print", "PaintPage skipped. page size too small! (min Size: Height: 200, Width: 150)");
                return 0;
            }

            Graphics gr = e.Graphics;
            paintLogo(r, gr, 35);

            int count = -1;
            int ypos = r.Top;
            bool toogle = false;
            int logoheight = 40;
            Rectangle newr = new Rectangle(new Point(r.Left, ypos), new Size(r.Width, logoheight));
            ypos = ypos + logoheight;
            int orgypos = ypos;
            foreach (IGridColumn<T> item in gridColumns)
            {
                if (item is IPrintable<T>)
                {
                    ((IPrintable<T>)item).PaintHeader(e.Graphics, newr);
                }
            }

            foreach (var item in GridSource.Collection)
            {
                count++;
                if (count >= progressID)
                {
                    int printColumnHeight = getPrintColumnHeight(item);
                    // An item that does not fit ends the page and is returned as the next start,
                    // unless it is the first item on the page; that item is printed anyway, so an
                    // item taller than a page is never returned forever.
                    if (ypos + (printColumnHeight * rowHeight) > r.Bottom)
                    {
                        if (ypos != orgypos)
                        {
                            toogle = true;
                            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel("Print", $"PaintPage Too big for this page, go to next! user = {count}");
                            break;
                        }
                    }

                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel("Print", $"PaintPage user = {count}");
                    // Two passes per item: primary columns first, then the rest. Each column
                    // stacks its lines (minus a cleared first row) down the page, and a gray line
                    // follows the item.
                    for (int i = 0; i != 2; i++)
                    {
                        foreach (IGridColumn<T> column in gridColumns)
                        {
                            if (column is IPrintable<T>)
                            {
                                if (column.Enabled)
                                {
                                    if ((i == 0 && column.IsPrimary) || (i == 1 && !column.IsPrimary))
                                    {
                                        int clear = 0;
                                        if (column.ExpandedClearFirstRow)
                                        {
                                            clear = 1;
                                        }
                                        for (int j = 0; j < column.ExpandedLength(item) - clear; j++)
                                        {
                                            int x;
                                            if (column.IsPrimary)
                                            {
                                                x = r.Left;
                                            }
                                            else
                                            {
                                                x = r.Left;
                                            }
                                            Rectangle newR = new Rectangle(x, ypos, r.Width, rowHeight);
                                            ((IPrintable<T>)column).Paint(item, gr, newR, j);
                                            ypos = ypos + rowHeight;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    gr.DrawLine(Pens.Gray, new Point(r.Left, ypos), new Point(r.Right, ypos));
                }
            }
            if (!toogle)
            {
                count = 0;
            }
            return count;
        }

        public bool CanExpand(T t)
        {
            // Any registered column, enabled or not, with more than one line makes the row
            // expandable, while ExpandedHeight counts enabled columns only.
            if (t != null)
            {
                for (int i = 0; i < gridColumns.Count; i++)
                {
                    if (gridColumns[i].ExpandedLength(t) > 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void Grid_Paint(object sender, PaintEventArgs e)
        {
            if (!paintenabled)
            {
                return;
            }
            // The clip rectangle decides what gets drawn: the header when it reaches into the
            // header, and only the columns and screen rows it touches.
            bool header = IsHeaderCoordinate(e.ClipRectangle);
            List<IGridColumn<T>> columns = new List<IGridColumn<T>>(ToColumns(e.ClipRectangle));
            List<int> indexes = new List<int>(ToScreenIndexes(e.ClipRectangle));

            Rectangle workArea = ToWorkingArea(e.ClipRectangle);
            // Tooltip areas in the repainted region, widened to whole cells, are cleared so that
            // painting can register them again.
            tooltiphandler.Remove(workArea);

            if (header)
            {
                foreach (IGridColumn<T> column in columns)
                {
                    Color backColor;
                    if (column.SortSelected)
                    {
                        backColor = selectioncolor;
                    }
                    else
                    {
                        backColor = headerbackcolor;
                    }
                    GridHeaderPaintEventArgs<T> e2 = new GridHeaderPaintEventArgs<T>(this, e.Graphics, new Rectangle(column.Location.X, 0, column.Size.Width, HeaderHeight), backColor, headerbordercolor, headerfont);

                    // Each column paints its own header first, and then GridHeaderPaint
                    // subscribers draw over it, such as the drag marker.
                    column.PaintHeader(e2);
                    OnGridHeaderPaint(e2);
                }
            }

            int lockedheight = LockedHeight;
            Graphics g = e.Graphics;
            foreach (int screenindex in indexes)
            {
                if (screenindex >= 0)
                {
                    T data = default(T);
                    int index = screenindex;
                    if (screenindex >= lockedheight)
                    {
                        // Pinned rows map directly and later rows add AutoScrollIndex. Rows past
                        // the end of the map paint with null data.
                        index = screenindex + AutoScrollIndex;
                    }
                    if (index < indexmap.Count)
                    {
                        data = indexmap[index];
                    }

                    int expandedindex = 0;
                    bool expanded = IsExpanded(data);
                    if (expanded)
                    {
                        expandedindex = ExpandedIndex(index);
                    }
                    // The last pinned row gets a gray separator line along its bottom.
                    bool last = IsLocked(data) && screenindex == lockedheight - 1;
                    bool isSelected = selectedStack.Contains(index);
                    bool focused = (focusedIndex == index && data != null);
                    Color backColor = SolveBackColor(data, screenindex, isSelected, lockedheight);

                    for (int j = 0; j < gridColumns.Count; j++)
                    {
                        IGridColumn<T> column = gridColumns[j];
                        if (columns.Contains(column))
                        {
                            Rectangle rect = ToRectangle(column, screenindex);

                            int clearfirst = 0;
                            if (column.ExpandedClearFirstRow)
                            {
                                clearfirst = 1;
                            }

                            // Columns that clear their first row receive a line index shifted down
                            // by one, so the first row of a block gets -1. The args also carry
                            // whether a deferred repaint is still pending.
                            GridPaintEventArgs<T> e2 = new GridPaintEventArgs<T>(this, data, g, rect, column, expanded, expandedindex - clearfirst, isSelected, backColor, screenindex, last, column.OnlyDrawFirstRowAtExpand, invalidatetimer.Enabled, gridfont);
                            OnGridPaintEventArgsCreated(e2);

                            // Layers are drawn in order: background fill (raising
                            // GridColumnBackgroundPaint), the column background, the separator,
                            // the selection borders, the focus border and finally the column
                            // content.
                            FillBackground(e2);
                            column.PaintBackground(data, e2);
                            if (e2.LastLocked)
                            {
                                Pen pen = new Pen(Color.FromArgb(200, 200, 200));
                                g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                            }

                            if (isSelected)
                            {
                                if (selectiondecoration == GridSelectionDecoration.Border)
                                {
                                    // With Border decoration, top and bottom borders are drawn
                                    // only where the neighbouring row is not selected, so a run of
                                    // selected rows gets a single outline.
                                    FillBackgroundBorders(g, selectioncolor, rect,
                                        !IsSelectedAbove(index), !IsSelectedBelow(index), rect.Left == Left, rect.Right == Right);
                                }
                            }
                            if (focused)
                            {
                                if (selectiondecoration != GridSelectionDecoration.None)
                                {
                                    FillBackgroundBorders(g, Color.Black, rect,
                                        true, true, rect.Left == Left, rect.Right == Right);
                                }
                            }

                            column.Paint(data, e2);
                        }
                        // When exactly one row is selected, every registered column's Click is
                        // called with its data while that row is painted, including columns
                        // outside the clip.
                        if (isSelected && SelectedCount == 1)
                        {
                            column.Click(data);
                        }
                    }
                }
            }
            // The placeholder text is centered only when both the source and the pinned list are
            // empty.
            if (GridSource.Count == 0 && LockedCount == 0 && (!string.IsNullOrEmpty(emptydisplaystring)))
            {
                Size s = e.Graphics.MeasureString(emptydisplaystring, gridfont).ToSize();
                e.Graphics.DrawString(emptydisplaystring, gridfont, Brushes.Silver,
                    (Width - s.Width) / 2, (Height - s.Height) / 2);
            }
        }

        protected virtual void OnGridPaintEventArgsCreated(GridPaintEventArgs<T> ge)
        {
        }

        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            // Small steps move focus and selection by one row; large steps move by
            // ViewScrollCount. Thumb drags only notify the view and repaint.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (e.Type == ScrollEventType.SmallDecrement)
                {
                    TryScrollUp();
                }
                else if (e.Type == ScrollEventType.SmallIncrement)
                {
                    TryScrollDown();
                }
                else if (e.Type == ScrollEventType.LargeDecrement)
                {
                    TryScrollUp(ViewScrollCount);
                }
                else if (e.Type == ScrollEventType.LargeIncrement)
                {
                    TryScrollDown(ViewScrollCount);
                }
            }
            OnViewChanged(new EventArgs());
            Invalidate(true);
        }

        private void GridSource_CollectionChanged(object sender, EventArgs e)
        {
            List<T> selectedtedItems = new List<T>();
            // With ClearSelectedOnSourceUpdate false, the selected items still in the source or
            // pinned are remembered as objects before the map is rebuilt.
            if (!ClearSelectedOnSourceUpdate)
            {
                using (ZyLock.Lock(selectedStack, "Grid.GridSource_CollectionChanged (selectedStack)"))
                {
                    foreach (int index in selectedStack)
                    {
                        if (indexmap.Count > index)
                        {
                            if (GridSource.Contains(indexmap[index]) || locked.Contains(indexmap[index]))
                            {
                                selectedtedItems.Add(indexmap[index]);
                            }
                        }
                    }
                }
            }

            using (ZyLock.Lock(indexmap, "Grid.GridSource_CollectionChanged (indexmap)"))
            {
                indexmap.Clear();
                indexmap.AddRange(gridSource.Collection);
            }
            // Pinning runs here without expansion, because ExpandIndexMap below sizes the blocks
            // of every expanded item, pinned ones included.
            LockIndexMap();
            if (autoexpandall)
            {
                using (ZyLock.Lock(expanded, "Grid.GridSource_CollectionChanged (expanded)"))
                {
                    // AutoExpandAll replaces the expanded set with every mapped item; at this
                    // point the map holds one slot per item.
                    expanded.Clear();
                    expanded.AddRange(indexmap);
                }
            }

            ExpandIndexMap();

            List<int> indexes = new List<int>();
            foreach (T t in selectedtedItems)
            {
                int index = indexmap.IndexOf(t);
                if (index > -1)
                {
                    indexes.Add(index);
                }
            }
            bool setOnFirst = false;
            // With nothing kept and ReselectFirstAllways set, row 0 is selected, and this, like a
            // cleared selection, also scrolls back to the top.
            if (ReselectFirstAllways && indexes.Count == 0 && indexmap.Count > 0)
            {
                setOnFirst = true;
                indexes.Add(0);
            }
            if (indexes.Count > 0)
            {
                focusedIndex = indexes[0];
            }
            else
            {
                focusedIndex = -1;
            }
            ReselectFromCollectionChange(indexes);

            OnViewChanged(new EventArgs());
            SetAutoScrollMinSize();// Make scrollbar extent one more item
            if (this.ClearSelectedOnSourceUpdate | setOnFirst)
            {
                AutoScrollIndex = 0;
            }
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, true);
            OnCollectionChanged(EventArgs.Empty);
            RequestSelectionChanged();
            Log.LogOkLowLevel(logId, $"GridSource_CollectionChanged end");
        }

        protected virtual void ReselectFromCollectionChange(List<int> indexes)
        {
            // A hook for subclasses; by default the given positions become the selection.
            SetSelected(indexes);
        }

        private void column_SizeChanged(object sender, EventArgs e)
        {
            // A resized column repaints its strip and raises ColumnSizeChanged; a moved column
            // only repaints.
            Invalidate(sender as IGridColumn<T>);
            OnColumnSizeChanged();
        }
        private void column_LocationChanged(object sender, EventArgs e)
        {
            Invalidate(sender as IGridColumn<T>);
        }
        private void column_Invalidated(object sender, InvalidateEventArgs e)
        {
            // A column's content may change its line count, so block sizes are recomputed before
            // its area and children are repainted.
            ExpandIndexMap();
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, e.InvalidRect, true);
        }



        private void ContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Opened and Closed tell MdiForm that a context menu is open, and OnSelectionChanged
            // reads that state.
            MdiForm.CloseContextMenu();
        }
        private void ContextMenuStrip_Opened(object sender, EventArgs e)
        {
            MdiForm.OpenContextMenu();
        }
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // A header right-click shows a column chooser, and a row right-click builds an item
            // menu from the columns and subscribers.
            Point pos = PointToClient(MousePosition);

            if (IsHeaderCoordinate(pos))
            {
                // The chooser is built only when some column is not primary. Enabled primary
                // columns and followers are greyed out with the tooltip, since the chooser cannot
                // turn them off.
                bool allPrimaries = false;
                foreach (IGridColumn<T> item in gridColumns)
                {
                    allPrimaries = item.IsPrimary;
                    if (!allPrimaries)
                    {
                        break;
                    }
                }
                if (!allPrimaries)
                {
                    List<ToolStripItem> tsItems = new List<ToolStripItem>();
                    foreach (IGridColumn<T> column in gridColumns)
                    {
                        ToolStripMenuItem tsmitem = new ToolStripMenuItem(column.Text);
                        if (column.IsPrimary)
                        {
                            if (column.Enabled || column.IsFollower)
                            {
                                tsmitem.Enabled = false;
                                tsmitem.ToolTipText = deselectPrimaryTooltip;
                            }
                        }
                        tsmitem.Tag = new Tag<IGridColumn<T>>(column);
                        tsmitem.Click += GridColumnMenuItemClick;
                        if (column.Enabled)
                        {
                            tsmitem.Checked = true;
                        }
                        tsItems.Add(tsmitem);
                    }
                    tsItems.Sort(ToolstripitemTextComparison);
                    ContextMenuStrip.Items.Clear();
                    ContextMenuStrip.Items.AddRange(tsItems.ToArray());
                }
            }
            else
            {
                // Row menus are cancelled for an empty map. With no selection, the menu is cleared
                // and left empty. Otherwise enabled columns add items, then subscribers, then the
                // favorites entry (after a separator if items exist) and the Selection submenu.
                if (indexmap.Count == 0)
                {
                    e.Cancel = true;
                }
                else
                {
                    GridContextMenuStripOpeningEventArgs<T> genericCMSEvent;
                    if (HasLastSelectedIndex)
                    {
                        genericCMSEvent = new GridContextMenuStripOpeningEventArgs<T>(indexmap[LastSelectedIndex], ContextMenuStrip.Items);
                    }
                    else
                    {
                        genericCMSEvent = new GridContextMenuStripOpeningEventArgs<T>(default(T), ContextMenuStrip.Items);
                    }
                    genericCMSEvent.Items.Clear();
                    if (genericCMSEvent.Key == null)
                    {
                        return;
                    }

                    foreach (IGridColumn<T> column in gridColumns)
                    {
                        if (column.Enabled)
                        {
                            column.GridContextMenuStripOpening(genericCMSEvent);
                        }
                    }

                    OnGridContextMenuStripOpening(genericCMSEvent);

                    if (contextmenufavoritesenabled)
                    {
                        if (selectedStack.Count > 0)
                        {
                            if (ContextMenuStrip.Items.Count > 0)
                            {
                                ContextMenuStrip.Items.Add(new ToolStripSeparator());
                            }
                            ContextMenuStrip.Items.Add(contextmenu_favorites);
                        }
                    }
                    if (contextmenuselectallenabled)
                    {
                        ContextMenuStrip.Items.Add(contextmenu_select);
                    }
                }
            }
        }

        private int ToolstripitemTextComparison(ToolStripItem a, ToolStripItem b)
        {
            // A culture-sensitive comparison of the item texts decides the chooser's order.
            return a.Text.CompareTo(b.Text);
        }

        private void deselect_Click(object sender, EventArgs e)
        {
            UnselectAll();
        }

        private void selectall_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void GridHandleFavourites(object sender, EventArgs e)
        {
            List<T> items;
            // The items are collected under the lock before any change, because Lock and Unlock
            // rebuild the map and would move the selected positions. Each item's pinned state is
            // then toggled.
            using (ZyLock.Lock(selectedStack, "Grid.GridHandleFavourites (selectedStack)"))
            {
                items = new List<T>(selectedStack.Count);
                for (int i = 0; i < selectedStack.Count; i++)
                {
                    T t = indexmap[selectedStack[i]];
                    if (!indexmap.IsOutOfIndexValue(t))
                    {
                        items.Add(t);
                    }
                }
            }
            foreach (T item in items)
            {
                if (IsLocked(item))
                {
                    Unlock(item);
                }
                else
                {
                    Lock(item);
                }
            }
        }

        private void GridColumnMenuItemClick(object sender, EventArgs e)
        {
            IGridColumn<T> column;

            if (Brivevan.Cs.Lib.Windows.Forms.Tag.SolveTo(sender as ToolStripItem, out column))
            {
                // From the menu, a primary column can only be switched on; other columns toggle
                // and are shown or hidden.
                if (column.IsPrimary)
                {
                    if (!column.Enabled)
                    {
                        column.Enabled = true;
                        ShowColumn(column);
                    }
                }
                else
                {
                    column.Enabled = !column.Enabled;
                    if (column.Enabled)
                    {
                        ShowColumn(column);
                    }
                    else
                    {
                        HideColumn(column);
                    }
                }
            }
        }

        private void OnGridContextMenuStripOpening(GridContextMenuStripOpeningEventArgs<T> e)
        {
            if (GridContextMenuStripOpening != null)
            {
                GridContextMenuStripOpening(this, e);
            }
        }

        private void OnGridRowExpanded(GridDataEventArgs<T> e)
        {
            if (GridRowExpanded != null)
            {
                GridRowExpanded(this, e);
            }
        }
        private void OnGridRowCollapsed(GridDataEventArgs<T> e)
        {
            if (GridRowCollapsed != null)
            {
                GridRowCollapsed(this, e);
            }
        }

        protected void OnGridColumnBackgroundPaint(GridPaintEventArgs<T> e)
        {
            if (GridColumnBackgroundPaint != null)
            {
                GridColumnBackgroundPaint(this, e);
            }
        }
        protected void OnColumnClicked(EventArgs e)
        {
            if (ColumnClicked != null)
            {
                ColumnClicked(this, e);
            }
        }
        protected void OnColumnMouseDown(EventArgs e)
        {
            if (ColumnMouseDown != null)
            {
                ColumnMouseDown(this, e);
            }
        }

        public delegate void ColumnHeaderClickEventHandler(object sender, GridSourceCollectionEventArgs<T> e, string columnId);
        protected void OnColumnHeaderClicked(string columnId)
        {
            // The unfiltered collection is built only when a subscriber exists.
            if (ColumnHeaderClicked != null)
            {
                GridSourceCollectionEventArgs<T> e = GridSource.UnfiltredColloction();
                ColumnHeaderClicked(this, e, columnId);
            }
        }

        public void SetSelectedColumn(string columnId)
        {
            // Among shown sortable columns, only the one whose TextId matches is marked as
            // sort-selected, and the header paints it with the selection color.
            foreach (IGridColumn<T> column in designer.Designables)
            {
                if (column.SortEnabled)
                {
                    column.SortSelected = (column.TextId == columnId);
                }
            }
        }

        private delegate void SetAutoScrollIndexHandler(int index);

        /// <summary>
        /// The skin interface gets the control's Name.
        /// </summary>
        string IGridSkin.Name
        {
            get { return this.Name; }
        }
    }
}
