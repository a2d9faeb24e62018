/*
 * A Windows Forms control that paints a grid of month calendars and lets the user pick dates by
 * clicking or through the Select* navigation methods. Each mode (a single day, a run of days, one
 * or two weeks, a block of weeks, or a whole month) builds its own selection. Layout setters call
 * ReCalc, which sets DoCalc, makes sure the control is at least one month box in size and requests
 * a repaint; colour setters only call Invalidate. OnPaint runs Calc lazily to fill BoxInfos with
 * one entry per month box, then PaintBox and PaintDays draw from those entries. Clicks and
 * navigation go through UpdateSelection, which rebuilds the sorted selectedDates list for the
 * current mode, scrolls firstMonth when the earliest selected month is off-grid, and is followed
 * by ReCalc and a DateSelectionChanged event.
 */
using Brivevan.Cs.Lib.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class DatePicker : UserControl
    {
        /// <summary>
        /// Geometry and date range of one month box, filled by Calc. As a struct it is copied on
        /// each read from BoxInfos, so changes to a local copy never reach the array.
        /// </summary>
        [DebuggerDisplay("{Year}-{Month} - Client={ClientRect.Location} Days={DaysRect.Location} WeekNum={FirstWeeknumber}")]
        private struct BoxInfo
        {
            public Rectangle ClientRect; // month contour
            /// <summary>
            /// The 7 by 6 grid of day cells. It sits below the header line and the weekday row, and
            /// to the right of the week-number column when that column is shown.
            /// </summary>
            public Rectangle DaysRect;
            public int Year; // content
            public int Month; // content
            public bool IsFirst; // can we go back in time?
            public bool IsLast; // can we go further in time?
            public DateTime FirstDate; // start date of this month (in week of this month)
            /// <summary>
            /// Last day of the month plus 42 days. Calc uses it only as LastShowDate of the last
            /// box, so every trailing cell of that box's 42-cell grid can be drawn.
            /// </summary>
            public DateTime LastDate;
            /// <summary>
            /// FirstShowDate and LastShowDate bound the cells that PaintDays draws and PointToInfo
            /// accepts. For inner boxes they are just the month; the first box widens FirstShowDate
            /// to FirstDate and the last box widens LastShowDate to LastDate.
            /// </summary>
            public DateTime FirstShowDate;
            public DateTime LastShowDate;
            /// <summary>
            /// Week number of the grid's top row, as returned by getWeekNumber for FirstDate.
            /// </summary>
            public int FirstWeeknumber;

            /// <summary>
            /// These forward to the fields of ClientRect, which works because ClientRect is a field
            /// and not a property.
            /// </summary>
            public int X { get => ClientRect.X; set => ClientRect.X = value; }
            public int Y { get => ClientRect.Y; set => ClientRect.Y = value; }
            public int Width { get => ClientRect.Width; set => ClientRect.Width = value; }
            public int Height { get => ClientRect.Height; set => ClientRect.Height = value; }
        }

        /// <summary>
        /// Tag passed to every Log call in this control.
        /// </summary>
        private const string logId = "DatePicker";

        /// <summary>
        /// Length of the run in Days mode. The loop in UpdateSelection adds days 1 to daysSelection
        /// - 1 after the first, so 0 and 1 both select one day.
        /// </summary>
        private int daysSelection = 0;
        /// <summary>
        /// Number of weeks selected in Vacation mode. The setter turns 0 into 12.
        /// </summary>
        private int vacationSelection = 12;

        // datepicker view
        public string[] DayNames = { "So", "Mo", "Tu", "We", "Th", "Fr", "Sa" };

        /// <summary>
        /// Anchor for Shift ranges. Single-day picks and the mode branches reset it, but Shift
        /// ranges leave it in place.
        /// </summary>
        private DateTime firstSelectedDate = DateTime.Today;
        /// <summary>
        /// Most recent date passed to UpdateSelection. PaintDays outlines it with
        /// rectColorLastSelected, Day-mode navigation steps from it, and SelectCurrent commits it.
        /// </summary>
        private DateTime lastSelectedDate = DateTime.Today;
        /// <summary>
        /// Kept in ascending order after every UpdateSelection, so index 0 is the earliest selected
        /// date and the last index is the latest.
        /// </summary>
        private List<DateTime> selectedDates = new List<DateTime>();

        /// <summary>
        /// Only RemoveWeekends refreshes these flags, so Day and Days mode selections leave them as
        /// they were.
        /// </summary>
        private bool selecteddatescontainssaturday = false;
        private bool selecteddatescontainssunday = false;
        /// <summary>
        /// Supplies the first weekday, the week rule and the calendar used for grid alignment and
        /// week numbers.
        /// </summary>
        private CultureInfo currentCulture = CultureInfo.CurrentCulture;
        private bool canSelectWeekends = true;

        /// <summary>
        /// Pixel gap between neighbouring month boxes, horizontally and vertically.
        /// </summary>
        private int spaceHorz = 10;
        private int spaceVert = 10;
        private bool centerHorz = false;
        private bool centerVert = false;
        /// <summary>
        /// When true, Calc uses exactly one column (singleHorz) or one row (singleVert), whatever
        /// the client size.
        /// </summary>
        private bool singleHorz = true;
        private bool singleVert = true;
        private bool showWeekNumbers = true;
        private int weekNumberStart = 4;

        /// <summary>
        /// A value of 1 fills month boxes with the control's BackColor; any other value uses
        /// backColorMonth.
        /// </summary>
        private int backColorAsParent = 1;
        private Color backColorMonth = Color.White;
        private Color backColorHeader = Color.LightGray;
        private Color backColorSelected = Color.DarkGray;
        private Color backColorHighlight = Color.FromArgb(248, 93, 1);
        private Color linesColor = Color.FromArgb(248, 93, 1);
        private Color rectColorToday = Color.FromArgb(248, 93, 1);
        private Color rectColorMouse = Color.DarkGray;
        private Color rectColorLastSelected = Color.Black;
        /// <summary>
        /// Measured in pixels, so the text size does not follow the display's DPI.
        /// </summary>
        private Font fontText = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel);
        private Color textColorDays = Color.Black;
        private Color textColorDaysOther = Color.LightGray;
        private Color textColorWeekdays = Color.Black;
        private Color textColorWeekend = Color.FromArgb(248, 93, 1);
        private Color textColorSelected = Color.Black;
        private Color textColorWeeknumbers = Color.Black;

        /// <summary>
        /// Pixel height of the header strip that holds the month title and the arrows.
        /// </summary>
        private int headerHeight = 12;
        /// <summary>
        /// Pixel size of one day cell. The weekday row and the week-number column use the same cell
        /// size.
        /// </summary>
        private Size daySize = new Size(18, 12);
        /// <summary>
        /// Only widens the result of GetDatePickerSize; the setter triggers no relayout.
        /// </summary>
        private int closeButtonWidth = 0;
        private bool autoSizeView = false;

        /// <summary>
        /// Inclusive range compared against each cell's midnight date. With both ends left at
        /// MinValue, the range covers only that single instant.
        /// </summary>
        private DateTime highlightDateFrom = DateTime.MinValue;
        private DateTime highlightDateTo = DateTime.MinValue;

        /// <summary>
        /// Month of the top-left box; Calc uses only its year and month. MinValue makes Calc choose
        /// a start that puts today's month near the middle of the grid.
        /// </summary>
        private DateTime firstMonth = DateTime.MinValue;
        /// <summary>
        /// Set by ReCalc and OnSizeChanged and cleared at the end of Calc. OnPaint calls Calc only
        /// while it is set, so layout is rebuilt at most once per repaint.
        /// </summary>
        private bool DoCalc = true;
        private int boxCount = 0;
        private int boxCountX = 0;
        private int boxCountY = 0;
        /// <summary>
        /// Null until the first Calc. Entries are stored row by row at index x + y * boxCountX.
        /// </summary>
        private BoxInfo[] BoxInfos;
        /// <summary>
        /// Date under the mouse, or MinValue when the pointer is not over a shown cell.
        /// lastMouseMoveRect is the days grid that must be repainted when the hover leaves it.
        /// </summary>
        private DateTime dateMouseMove = DateTime.MinValue;
        private Rectangle lastMouseMoveRect = Rectangle.Empty;
        /// <summary>
        /// Centres text in both directions inside each cell rectangle, without clipping.
        /// </summary>
        private StringFormat sfCenter;

        /// <summary>
        /// These are shared by all paint code and recoloured before each use. Any new drawing step
        /// has to set Color first.
        /// </summary>
        private Pen pen = new Pen(Color.Black);
        private SolidBrush brush = new SolidBrush(Color.Black);

        /// <summary>
        /// False only while OnMouseDown is handling a click. UpdateSelection uses it in Day mode to
        /// choose between click behaviour (Ctrl toggles a date) and keyboard or programmatic
        /// behaviour (Ctrl leaves the selection alone).
        /// </summary>
        private bool mousenotdown = true;

        /// <summary>
        /// The setter reapplies the current mode from the earliest selected date, so a Days-mode
        /// run is rebuilt at the new length.
        /// </summary>
        public int DaysSelection
        {
            get { return daysSelection; }
            set
            {
                daysSelection = value;
                UpdateSelection();
            }
        }

        /// <summary>
        /// A value of 0 is stored as 12 weeks; the current selection is then rebuilt.
        /// </summary>
        public int VacationSelection
        {
            get { return vacationSelection; }
            set
            {
                vacationSelection = value == 0 ? 12 : value;
                UpdateSelection();
            }
        }

        /// <summary>
        /// The getter returns the internal list object itself. The setter feeds each date through
        /// UpdateSelection in turn. With no modifier key held, each call replaces the list, so
        /// several dates passed in Day mode leave only the last one selected.
        /// </summary>
        public IEnumerable<DateTime> SelectedDates
        {
            get
            {
                return selectedDates;
            }
            set
            {
                try
                {
                    foreach (DateTime d in value)
                        UpdateSelection(d, true);
                    // Scrolls the view so the earliest selected date's month is the first box.
                    if (selectedDates.Count > 0)
                        firstMonth = selectedDates[0];
                    OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));
                    ReCalc();
                }
                catch (Exception e)
                {
                    // Any exception is logged and swallowed, so the event and ReCalc are skipped
                    // for that call.
                    Log.LogExceptionLowLevel(logId, "set SelectedDates, error: ", e);
                }
            }
        }

        /// <summary>
        /// Passes considerModifiers = false, so held Ctrl or Shift keys are ignored and Day mode
        /// always selects exactly dt. firstMonth = dt then makes dt's month the first box, whatever
        /// the scroll logic in UpdateSelection chose.
        /// </summary>
        public void SelectDate(DateTime dt)
        {
            UpdateSelection(dt, false);

            firstMonth = dt;
            OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));

            ReCalc();
        }

        /// <summary>
        /// True when a Saturday is selected, as last computed by RemoveWeekends.
        /// </summary>
        public bool SelectedDatesContainsSaturday
        {
            get { return selecteddatescontainssaturday; }
        }

        public bool SelectedDatesContainsSunday
        {
            get { return selecteddatescontainssunday; }
        }

        /// <summary>
        /// Write only: the new culture changes the grid alignment and week numbers at the next
        /// Calc.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            set { currentCulture = value; ReCalc(); }
        }

        /// <summary>
        /// The setter rebuilds the selection so weekend days are dropped or allowed under the new
        /// rule, then notifies listeners and relayouts.
        /// </summary>
        public bool CanSelectWeekends
        {
            get
            {
                return canSelectWeekends;
            }
            set
            {
                canSelectWeekends = value;
                UpdateSelection();
                OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));
                ReCalc();
            }
        }

        /// <summary>
        /// Changing the mode rebuilds the selection around lastSelectedDate through the
        /// SelectedDates setter. That setter already raises DateSelectionChanged and calls ReCalc
        /// before SelectionStateChanged is raised here.
        /// </summary>
        [Category("IVDatePicker")]
        [DefaultValue(DatePickerSelectionState.Day)]
        public DatePickerSelectionState SelectionState
        {
            get => selectionState;
            set
            {
                selectionState = value;
                SelectedDates = new[] { lastSelectedDate };
                OnSelectionStateChanged(new EventArgs());
                ReCalc();
            }
        }

        /// <summary>
        /// Layout properties from here down to DaySize call ReCalc, because they change box
        /// geometry. Colour and font properties only call Invalidate.
        /// </summary>
        [Category("IVDatePicker")]
        [DefaultValue(typeof(int), "10")]
        public int SpaceHorizontal
        {
            get => spaceHorz;
            set
            {
                spaceHorz = value;
                ReCalc();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(int), "10")]
        public int SpaceVertical
        {
            get => spaceVert;
            set
            {
                spaceVert = value;
                ReCalc();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(bool), "False")]
        public bool CenterHorizontal
        {
            get => centerHorz;
            set
            {
                centerHorz = value;
                ReCalc();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(bool), "False")]
        public bool CenterVertical
        {
            get => centerVert;
            set
            {
                centerVert = value;
                ReCalc();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(bool), "True")]
        public bool SingleHorz
        {
            get => singleHorz;
            set
            {
                singleHorz = value;
                ReCalc();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(bool), "True")]
        public bool SingleVert
        {
            get => singleVert;
            set
            {
                singleVert = value;
                ReCalc();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(bool), "True")]
        public bool ShowWeekNumbers
        {
            get => showWeekNumbers;
            set
            {
                showWeekNumbers = value;
                ReCalc();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(int), "4")]
        public int WeekNumberStart
        {
            get => weekNumberStart;
            set
            {
                weekNumberStart = value;
                ReCalc();
            }
        }

        /// <summary>
        /// Compared with 1 in PaintBox and OnPaint; every other value selects BackColorMonth.
        /// </summary>
        [Category("IVDatePicker")]
        [DefaultValue(typeof(int), "1")]
        public int BackColorAsParent
        {
            get { return backColorAsParent; }
            set
            {
                backColorAsParent = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "White")]
        public Color BackColorMonth
        {
            get { return backColorMonth; }
            set
            {
                backColorMonth = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "LightGray")]
        public Color BackColorHeader
        {
            get { return backColorHeader; }
            set
            {
                backColorHeader = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "DarkGrey")]
        public Color BackColorSelected
        {
            get { return backColorSelected; }
            set
            {
                backColorSelected = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "248;93;1")]
        public Color BackColorHighlight
        {
            get { return backColorHighlight; }
            set
            {
                backColorHighlight = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "248;93;1")]
        public Color LinesColor
        {
            get { return linesColor; }
            set
            {
                linesColor = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "248;93;1")]
        public Color RectColorToday
        {
            get { return rectColorToday; }
            set
            {
                rectColorToday = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "DarkGrey")]
        public Color RectColorMouse
        {
            get { return rectColorMouse; }
            set
            {
                rectColorMouse = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "Black")]
        public Color RectColorLastSelected
        {
            get { return rectColorLastSelected; }
            set
            {
                rectColorLastSelected = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Font), "Arial; 8px")]
        public Font FontText
        {
            get { return fontText; }
            set
            {
                fontText = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "Black")]
        public Color TextColorDays
        {
            get { return textColorDays; }
            set
            {
                textColorDays = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "LightGray")]
        public Color TextColorDaysOther
        {
            get { return textColorDaysOther; }
            set
            {
                textColorDaysOther = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "Black")]
        public Color TextColorWeekdays
        {
            get { return textColorWeekdays; }
            set
            {
                textColorWeekdays = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "248;93;1")]
        public Color TextColorWeekend
        {
            get { return textColorWeekend; }
            set
            {
                textColorWeekend = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "Black")]
        public Color TextColorSelected
        {
            get { return textColorSelected; }
            set
            {
                textColorSelected = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(Color), "Black")]
        public Color TextColorWeeknumbers
        {
            get { return textColorWeeknumbers; }
            set
            {
                textColorWeeknumbers = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Feeds every geometry calculation: Calc, PaintBox, OnMouseMove and OnMouseDown, and
        /// GetDatePickerSize.
        /// </summary>
        [Category("IVDatePicker")]
        [DefaultValue(typeof(int), "12")]
        public int HeaderHeight
        {
            get => headerHeight;
            set
            {
                headerHeight = value;
                ReCalc();
            }
        }

        /// <summary>
        /// Cell size drives box size, hit testing in PointToInfo and the arrow hit areas.
        /// </summary>
        [Category("IVDatePicker")]
        [DefaultValue(typeof(Size), "18; 12")]
        public Size DaySize
        {
            get => daySize;
            set
            {
                daySize = value;
                ReCalc();
            }
        }

        /// <summary>
        /// A From date that carries a time of day excludes its own day, because the comparison is
        /// made against that day's midnight.
        /// </summary>
        [Category("IVDatePicker")]
        [DefaultValue(typeof(DateTime), "")]
        public DateTime HighlightDateFrom
        {
            get => highlightDateFrom;
            set
            {
                highlightDateFrom = value;
                Invalidate();
            }
        }

        [Category("IVDatePicker")]
        [DefaultValue(typeof(DateTime), "")]
        public DateTime HighlightDateTo
        {
            get => highlightDateTo;
            set
            {
                highlightDateTo = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Raised after clicks, navigation and programmatic selection, including calls that end up
        /// changing nothing.
        /// </summary>
        [Category("IVDatePicker")]
        public event DatePickerEventHandler DateSelectionChanged;

        [Category("IVDatePicker")]
        public event EventHandler SelectionStateChanged;

        /// <summary>
        /// These counts are valid only after Calc has run; before the first paint they are 0.
        /// </summary>
        public int BoxCount
        {
            get { return boxCount; }
        }

        public int BoxCountHorz
        {
            get { return boxCountX; }
        }

        public int BoxCountVert
        {
            get { return boxCountY; }
        }

        /// <summary>
        /// Plain field access: a change takes effect only through the next GetDatePickerSize or
        /// RecalcSize call.
        /// </summary>
        public int CloseButtonWidth
        {
            get { return closeButtonWidth; }
            set { closeButtonWidth = value; }
        }

        /// <summary>
        /// When RecalcSize has to enlarge the control and this is true, the parent's AutoSize is
        /// switched on.
        /// </summary>
        public bool AutoSizeView
        {
            get { return autoSizeView; }
            set { autoSizeView = value; }
        }

        /// <summary>
        /// Double buffering and ResizeRedraw make every resize repaint the whole control.
        /// InitializeComponent sets the starting size before SelectDate runs, so the ReCalc inside
        /// SelectDate grows the control only if that size is too small.
        /// </summary>
        public DatePicker()
        {
            SetStyle(
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw,
                true);

            sfCenter = new StringFormat(StringFormatFlags.NoClip);
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;

            InitializeComponent();

            SelectDate(DateTime.Today);
        }

        /// <summary>
        /// Re-raises DateSelectionChanged with the current selection without changing it.
        /// </summary>
        public void Ping()
        {
            OnDateSelectionChanged(new DatePickerEventArgs(SelectedDates));
        }

        /// <summary>
        /// Builds BoxInfos for the current client size. With defaults (18x12 cells, header 12, week
        /// numbers on) a box is 1+126+1+19 = 147 px wide and 12+1+12+1+72+1 = 99 px high. The extra
        /// 1-pixel terms are border and separator lines.
        /// </summary>
        private void Calc()
        {
            int width = 1 + (7 * DaySize.Width) + 1;
            if (showWeekNumbers)
                width += (DaySize.Width) + 1;
            int height = headerHeight + 1 + (DaySize.Height) + 1 + (6 * DaySize.Height) + 1;

            if (singleHorz)
                boxCountX = 1;
            else
            {
                // Adding one gap to the client width covers the missing gap after the last box.
                // For example, (572+10)/(147+10) = 3 columns, because 3*147+2*10 = 461 fits and 4
                // boxes would not. The count never drops below 1, even if the control is narrower
                // than one box.
                boxCountX = (ClientSize.Width + spaceHorz) / (width + spaceHorz);
                if (boxCountX < 1)
                    boxCountX = 1;
            }
            if (singleVert)
                boxCountY = 1;
            else
            {
                boxCountY = (ClientSize.Height + spaceVert) / (height + spaceVert);
                if (boxCountY < 1)
                    boxCountY = 1;
            }

            boxCount = boxCountX * boxCountY;
            BoxInfos = new BoxInfo[boxCount];

            int xOfs, yOfs;
            // Chooses a start month that puts today near the middle of the grid. With 3 columns
            // and 2 rows, xOfs = 1 and yOfs = 0, so the grid starts one month before today. xOfs
            // and yOfs are then reused as pixel offsets.
            if (firstMonth == DateTime.MinValue)
            {
                xOfs = (boxCountX == 1) ? 0 : (boxCountX - 1) / 2;
                yOfs = (boxCountY == 1) ? 0 : (boxCountY - 1) / 2;
                firstMonth = DateTime.Today.AddMonths(-(xOfs + (yOfs * boxCountX)));
            }
            DateTime nextMonth = firstMonth;

            // Splits the unused space evenly on both sides. For 572 px and three 147 px boxes,
            // (572-461)/2 = 55 px. Math.Max keeps the offset at 0 when the boxes overflow.
            if (centerHorz)
                xOfs = Math.Max(ClientSize.Width - (boxCountX * (width + spaceHorz) - spaceHorz), 0) / 2;
            else
                xOfs = 0;
            if (centerVert)
                yOfs = Math.Max(ClientSize.Height - (boxCountY * (height + spaceVert) - spaceVert), 0) / 2;
            else
                yOfs = 0;
            try
            {
                for (int y = 0; y < boxCountY; y++)
                    for (int x = 0; x < boxCountX; x++)
                    {
                        BoxInfo bi = new BoxInfo();
                        int index = x + (y * boxCountX);

                        bi.Year = nextMonth.Year;
                        bi.Month = nextMonth.Month;
                        bi.ClientRect = new Rectangle(xOfs + (x * (width + spaceHorz)), yOfs + (y * (height + spaceVert)), width, height);
                        // The top of the day grid is 1 border pixel, the header, 1 line, the
                        // weekday row and 1 separator below the top of the box.
                        bi.DaysRect = new Rectangle(bi.X + 1, bi.Y + headerHeight + 1 + DaySize.Height + 1, DaySize.Width * 7, DaySize.Height * 6);
                        if (showWeekNumbers)
                            bi.DaysRect.X += DaySize.Width + 1;

                        bi.FirstShowDate = new DateTime(bi.Year, bi.Month, 1);
                        bi.LastShowDate = bi.FirstShowDate.AddMonths(1).AddDays(-1);
                        // The grid's top-left cell is this date: the week start that WeekFirstDate
                        // returns for the 1st under the culture's first weekday. It may fall in
                        // the previous month.
                        bi.FirstDate = DateTimeUtils.WeekFirstDate(bi.FirstShowDate, currentCulture.DateTimeFormat.FirstDayOfWeek);
                        bi.LastDate = bi.LastShowDate.AddDays(42);
                        bi.FirstWeeknumber = getWeekNumber(bi.FirstDate);
                        // Only the first box shows leading days of the previous month and gets the
                        // back arrow. Only the last box shows trailing days and gets the forward
                        // arrow.
                        if (index == 0)
                        {
                            bi.IsFirst = true;
                            bi.FirstShowDate = bi.FirstDate;
                        }
                        if (index == boxCount - 1)
                        {
                            bi.IsLast = true;
                            bi.LastShowDate = bi.LastDate;
                        }
                        BoxInfos[index] = bi;

                        // Months advance row by row, left to right, so a 3-column grid shows
                        // consecutive months across each row.
                        nextMonth = nextMonth.AddMonths(1);
                    }
            }
            catch (Exception ex)
            {
                // The error is logged and DoCalc is still cleared below, so a failing Calc is not
                // retried on every paint. Entries after the failure keep default values.
                Log.LogExceptionTopLevel(logId, $"Exception caught trying to calc datepicker", ex);
            }

            DoCalc = false;
        }

        /// <summary>
        /// Size of one month box plus the week-number column and any close-button space. With
        /// defaults this is 126+19 = 145 by 12+1+12+1+72 = 98 pixels. It omits the border pixels
        /// that Calc adds.
        /// </summary>
        public Size GetDatePickerSize()
        {
            Size r = new Size(DaySize.Width * 7, headerHeight + 1 + DaySize.Height + 1 + DaySize.Height * 6);
            if (showWeekNumbers)
                r.Width += (DaySize.Width + 1);
            if (CloseButtonWidth > 0)
                r.Width += CloseButtonWidth + 1;
            return r;
        }

        /// <summary>
        /// Grows the control when either dimension is below the minimum, and then sets both. For
        /// example, a 500x50 control becomes 145x98 with defaults, so its width shrinks. A control
        /// that is large enough is left unchanged.
        /// </summary>
        private void RecalcSize()
        {
            Size s = Size;
            Size r = GetDatePickerSize();
            if (s.Height < r.Height || s.Width < r.Width)
            {
                Size = new Size(r.Width, r.Height);
                if (AutoSizeView && Parent != null)
                    Parent.AutoSize = true;
            }
        }

        /// <summary>
        /// Only marks the layout stale and hands the control to Invoke.Invalidate. BoxInfos is
        /// rebuilt by Calc at the next OnPaint, so code that reads BoxInfos right after ReCalc
        /// still sees the old layout.
        /// </summary>
        private void ReCalc()
        {
            DoCalc = true;
            RecalcSize();

            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, true);
        }

        /// <summary>
        /// Numbers a grid row by its last day (weekStart + 6), using the culture's calendar, week
        /// rule and first weekday. A row that crosses into a new year therefore gets the new year's
        /// week number whenever the rule places that last day in week 1.
        /// </summary>
        private int getWeekNumber(DateTime weekStart)
        {
            return currentCulture.Calendar.GetWeekOfYear(weekStart.AddDays(6), currentCulture.DateTimeFormat.CalendarWeekRule, currentCulture.DateTimeFormat.FirstDayOfWeek);
        }

        /// <summary>
        /// Walks the 42 cells from FirstDate, row by row. Cells outside FirstShowDate to
        /// LastShowDate are skipped and keep the box background. Selection fill takes priority over
        /// the highlight fill. Only one outline is drawn per cell: the last selected date first,
        /// then the hover date, then today.
        /// </summary>
        private void PaintDays(Graphics g, ref BoxInfo bi)
        {
            Rectangle rect = new Rectangle(bi.DaysRect.Location, DaySize);
            // One pixel smaller than a cell, because DrawRectangle with a 1-pixel pen covers width
            // + 1 pixels; the outline then stays inside its cell.
            Rectangle lastSelectedRect = new Rectangle(0, 0, DaySize.Width - 1, DaySize.Height - 1);

            DateTime next = bi.FirstDate;
            for (int y = 0; y < 6; y++)
            {
                rect.X = bi.DaysRect.X;
                for (int x = 0; x < 7; x++)
                {
                    if (bi.FirstShowDate <= next && next <= bi.LastShowDate)
                    {
                        if (selectedDates.Contains(next))
                        {
                            brush.Color = backColorSelected;
                            g.FillRectangle(brush, rect);
                        }
                        else if (highlightDateFrom <= next && next <= highlightDateTo)
                        {
                            brush.Color = backColorHighlight;
                            g.FillRectangle(brush, rect);
                        }

                        if (selectedDates.Contains(next))
                            brush.Color = textColorSelected;
                        else if (bi.Month == next.Month)
                            brush.Color = textColorDays;
                        else
                            brush.Color = textColorDaysOther;
                        g.DrawString(next.Day.ToString(), fontText, brush, rect, sfCenter);

                        if (next.Date == lastSelectedDate)
                        {
                            lastSelectedRect.Location = rect.Location;
                            pen.Color = rectColorLastSelected;
                            g.DrawRectangle(pen, lastSelectedRect);
                        }
                        else if (next.Date == dateMouseMove)
                        {
                            lastSelectedRect.Location = rect.Location;
                            pen.Color = rectColorMouse;
                            g.DrawRectangle(pen, lastSelectedRect);
                        }
                        else if (next.Date == DateTime.Today)
                        {
                            lastSelectedRect.Location = rect.Location;
                            pen.Color = rectColorToday;
                            g.DrawRectangle(pen, lastSelectedRect);
                        }
                    }
                    next = next.AddDays(1);
                    rect.X += DaySize.Width;
                }
                rect.Y += DaySize.Height;
            }
        }

        /// <summary>
        /// Draws one whole month box: background, header with month title and arrows, the weekday
        /// row, week numbers, the day cells and the two separator lines. It is called for every box
        /// that intersects the repaint area.
        /// </summary>
        private void PaintBox(Graphics g, ref BoxInfo bi)
        {
            if (BackColorAsParent == 1)
                brush.Color = BackColor;
            else
                brush.Color = backColorMonth;
            g.FillRectangle(brush, bi.ClientRect);
            brush.Color = Color.Black;

            Rectangle rect = bi.ClientRect;
            rect.Height = headerHeight;
            g.FillRectangle(new SolidBrush(backColorHeader), rect);

            DateTime next;

            // The current month's title uses a bold size-7 font in fontText's family; other months
            // use fontText itself.
            Font fontTextInUse = bi.Month == DateTime.Today.Month && bi.Year == DateTime.Today.Year ? new Font(fontText.FontFamily, 7, FontStyle.Bold) : fontText;
            // MonthNames is indexed from 0, hence Month - 1.
            g.DrawString(DateTimeUtils.MonthNames[bi.Month - 1] + " " + bi.Year.ToString(), fontTextInUse, brush, rect, sfCenter);
            rect.Width = DaySize.Width;
            Brush brushLines = new SolidBrush(linesColor);
            // The arrow cells are one cell wide at the header's left and right ends. OnMouseMove
            // and OnMouseDown hit-test exactly these rectangles.
            if (bi.IsFirst)
                g.DrawString("<", fontTextInUse, brushLines, rect, sfCenter);
            rect.X = rect.X + bi.ClientRect.Width - DaySize.Width;
            if (bi.IsLast)
                g.DrawString(">", fontTextInUse, brushLines, rect, sfCenter);

            // The weekday row sits one cell plus 2 pixels above the day grid, which covers the gap
            // and the separator line. Labels start at FirstDate, so they follow the culture's
            // first weekday.
            rect = new Rectangle(bi.DaysRect.Location, DaySize); ;
            rect.Y -= DaySize.Height + 2;
            next = bi.FirstDate;
            for (int x = 0; x < 7; x++)
            {
                DayOfWeek wd = next.DayOfWeek;
                if (wd == DayOfWeek.Saturday || wd == DayOfWeek.Sunday)
                    brush.Color = textColorWeekend;
                else
                    brush.Color = textColorWeekdays;
                // DayNames is indexed by DayOfWeek, where Sunday is 0, so the array must start
                // with Sunday and hold seven names.
                g.DrawString(DayNames[(int)next.DayOfWeek], fontText, brush, rect, sfCenter);
                next = next.AddDays(1);
                rect.X += DaySize.Width;
            }

            // Draws one number per grid row, one cell plus 1 pixel left of the grid. Drawing stops
            // once a row would start after LastShowDate. A 28-day month starting on the first
            // weekday shows rows from day 1, 8, 15 and 22, and stops at 29, giving 4 numbers. The
            // last box always reaches 6.
            if (showWeekNumbers)
            {
                brush.Color = textColorWeeknumbers;
                int x = bi.FirstWeeknumber;
                rect = new Rectangle(bi.DaysRect.Location, DaySize);
                rect.X -= DaySize.Width + 1;
                next = bi.FirstDate;
                for (int y = 0; y < 6; y++)
                {
                    g.DrawString(x.ToString(), fontText, brush, rect, sfCenter);
                    next = next.AddDays(7);
                    if (next > bi.LastShowDate)
                        break;
                    x = getWeekNumber(next);
                    rect.Y += DaySize.Height;
                }
            }

            PaintDays(g, ref bi);

            pen.Color = linesColor;
            // Horizontal line one pixel above the day grid, across all seven columns.
            int py = bi.DaysRect.Y - 1, px = bi.DaysRect.X + 7 * DaySize.Width - 1;
            g.DrawLine(pen, bi.DaysRect.X, py, px, py);
            if (showWeekNumbers)
            {
                // py and px are reused here: py becomes the x of a vertical line one pixel left of
                // the grid, and px the bottom y of that line.
                py = bi.DaysRect.X - 1; px = bi.DaysRect.Y + 6 * DaySize.Height - 1;
                g.DrawLine(pen, py, bi.DaysRect.Y, py, px);
            }
        }

        /// <summary>
        /// Returns MinValue when the point is outside every days grid or on a cell that is not
        /// shown.
        /// </summary>
        public DateTime PointToDate(Point point)
        {
            BoxInfo bi;
            DateTime d;
            if (PointToInfo(point, out d, out bi))
                return d;
            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns true as soon as the point falls inside any box's days grid, even when the cell
        /// is hidden and dt becomes MinValue. The first matching box wins.
        /// </summary>
        private bool PointToInfo(Point point, out DateTime dt, out BoxInfo bi)
        {
            bi = new BoxInfo();
            dt = DateTime.MinValue;
            if (BoxInfos == null)
                return false;

            for (int i = 0; i < boxCount; i++)
            {
                bi = BoxInfos[i];

                if (bi.DaysRect.Contains(point))
                {
                    dt = bi.FirstDate;
                    // Row and column come from integer division. A point 40 px right of and 30 px
                    // below the grid origin, with 18x12 cells, gives (30/12)*7 + 40/18 = 14 + 2,
                    // which is 16 days after FirstDate.
                    dt = dt.AddDays(((point.Y - bi.DaysRect.Y) / DaySize.Height * 7) + ((point.X - bi.DaysRect.X) / DaySize.Width));
                    if (dt < bi.FirstShowDate)
                        dt = DateTime.MinValue;
                    else if (dt > bi.LastShowDate)
                        dt = DateTime.MinValue;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Left empty because OnPaint fills its own clip rectangle with BackColor.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Calls Calc first when the layout is stale. When the clip is exactly one box's days grid,
        /// as requested by OnMouseMove, only that grid is redrawn. Otherwise every box that
        /// intersects the clip is redrawn in full.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            bool firstNotComplete = true;

            if (DoCalc)
                Calc();

            brush.Color = BackColor;
            g.FillRectangle(brush, e.ClipRectangle);
            for (int i = 0; i < boxCount; i++)
            {
                BoxInfo bi = BoxInfos[i];

                if (e.ClipRectangle == bi.DaysRect)
                {
                    if (BackColorAsParent == 1)
                        brush.Color = BackColor;
                    else
                        brush.Color = backColorMonth;
                    g.FillRectangle(brush, e.ClipRectangle);
                    PaintDays(g, ref bi);
                    return;
                }
                else if (e.ClipRectangle.IntersectsWith(bi.ClientRect))
                {
                    if (firstNotComplete)
                    {
                        firstNotComplete = false;
                        brush.Color = BackColor;
                        g.FillRectangle(brush, e.ClipRectangle);
                    }

                    PaintBox(g, ref bi);
                }
            }
        }

        /// <summary>
        /// Only marks the layout stale; the ResizeRedraw style causes the repaint that then runs
        /// Calc.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoCalc = true;
        }

        /// <summary>
        /// Shows the hand cursor over the two arrow cells and over shown day cells. When the
        /// hovered date changes, it invalidates the previous and new days grids so the hover
        /// outline moves. An unchanged date returns early without repainting.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // boxCount stays 0 until the first Calc, so BoxInfos may still be null here.
            if (boxCount == 0)
                return;

            Cursor = Cursors.Default;

            Rectangle rect = new Rectangle(BoxInfos[0].ClientRect.Location, DaySize);
            rect.Height = headerHeight;
            if (rect.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
                return;
            }
            rect.Location = BoxInfos[boxCount - 1].ClientRect.Location;
            rect.X += BoxInfos[boxCount - 1].ClientRect.Width - DaySize.Width;
            if (rect.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
                return;
            }

            BoxInfo bi; DateTime dt;
            bool res = PointToInfo(e.Location, out dt, out bi);
            if (dt == dateMouseMove)
                return;

            // The old hover box is invalidated first, so its outline disappears even when the
            // pointer leaves all grids.
            if (dateMouseMove != DateTime.MinValue)
            {
                Invalidate(lastMouseMoveRect);
                lastMouseMoveRect = Rectangle.Empty;
            }

            if (res && dt != DateTime.MinValue)
            {
                lastMouseMoveRect = bi.DaysRect;
                Invalidate(bi.DaysRect);
                Cursor = Cursors.Hand;
            }

            // Stored even when dt is MinValue, so re-entering the same cell later counts as a
            // change.
            dateMouseMove = dt;
        }

        /// <summary>
        /// mousenotdown stays false while the click is processed, which sends Day mode down the
        /// click branch of UpdateSelection. An arrow click scrolls by one row of boxes: with 3
        /// columns the view moves 3 months.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (mousenotdown)
            {
                mousenotdown = false;
                BoxInfo bi;
                DateTime dt;
                Rectangle rect = new Rectangle(BoxInfos[0].ClientRect.Location, DaySize);
                rect.Height = headerHeight;
                if (rect.Contains(e.Location))
                {
                    firstMonth = firstMonth.AddMonths(-boxCountX);
                    ReCalc();
                    mousenotdown = true;
                    return;
                }
                rect.Location = BoxInfos[boxCount - 1].ClientRect.Location;
                rect.X += BoxInfos[boxCount - 1].ClientRect.Width - DaySize.Width;
                if (rect.Contains(e.Location))
                {
                    firstMonth = firstMonth.AddMonths(boxCountX);
                    ReCalc();
                    mousenotdown = true;
                    return;
                }

                // A click outside any shown cell yields MinValue, which UpdateSelection ignores.
                // The relayout and the event still happen.
                PointToInfo(e.Location, out dt, out bi);
                UpdateSelection(dt);

                ReCalc();

                OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));
                mousenotdown = true;
            }
        }

        /// <summary>
        /// Moves the selection one step earlier in a way that depends on the mode. Week-based modes
        /// pick again from the day before the first selected date, so OneWeek becomes the previous
        /// week and TwoWeeks and Vacation shift back by one week. Listeners are notified even when
        /// nothing is selected.
        /// </summary>
        public void SelectLeft()
        {
            if (selectedDates.Count > 0)
            {
                switch (SelectionState)
                {
                    case DatePickerSelectionState.Day:
                        // Day mode moves only lastSelectedDate. With Ctrl held, UpdateSelection
                        // keeps the selected set and just moves this cursor, ready for
                        // SelectCurrent.
                        UpdateSelection(lastSelectedDate.AddDays(-1));
                        break;
                    case DatePickerSelectionState.OneWeek:
                    case DatePickerSelectionState.TwoWeeks:
                    case DatePickerSelectionState.Vacation:
                        UpdateSelection(selectedDates[0].AddDays(-1));
                        break;
                    case DatePickerSelectionState.Month:
                        // Going back 3 days always reaches the previous month. The first selected
                        // day is the 1st, or at most the 3rd when a leading Saturday and Sunday
                        // were removed. For example, a Monday on the 3rd minus 3 gives the
                        // previous month's last day.
                        UpdateSelection(selectedDates[0].AddDays(-3));
                        break;
                    case DatePickerSelectionState.Days:
                        if (!CanSelectWeekends)
                        {
                            if (selectedDates[0].DayOfWeek == DayOfWeek.Monday) // nächste vorherige Woche, Freitag
                            {
                                UpdateSelection(selectedDates[0].AddDays(-3));
                                break;
                            }
                        }
                        UpdateSelection(selectedDates[0].AddDays(-1));
                        break;
                    default:
                        break;
                }
            }

            ReCalc();
            OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));
        }

        /// <summary>
        /// Moves forward per mode. Week-based modes pick again from 7 days after the first selected
        /// date, a shift of exactly one week. Month mode steps 3 days past the last selected day,
        /// which always lands in the next month.
        /// </summary>
        public void SelectRight()
        {
            if (selectedDates.Count > 0)
            {
                int cnt = selectedDates.Count - 1;
                switch (SelectionState)
                {
                    case DatePickerSelectionState.OneWeek:
                    case DatePickerSelectionState.TwoWeeks:
                    case DatePickerSelectionState.Vacation:
                        UpdateSelection(selectedDates[0].AddDays(7));
                        break;
                    case DatePickerSelectionState.Day:
                        UpdateSelection(lastSelectedDate.AddDays(1));
                        break;
                    case DatePickerSelectionState.Month:
                        // The last selected day is the month end, or up to 2 days earlier when
                        // trailing weekend days were removed. A Friday two days before the end
                        // plus 3 gives the next month's 1st.
                        UpdateSelection(selectedDates[cnt].AddDays(3));
                        break;
                    case DatePickerSelectionState.Days:
                        if (!CanSelectWeekends)
                        {
                            if (selectedDates[0].DayOfWeek == DayOfWeek.Friday) // nächste nächste Woche, Montag
                            {
                                UpdateSelection(selectedDates[0].AddDays(3));
                                break;
                            }
                        }
                        UpdateSelection(selectedDates[0].AddDays(1));
                        break;
                    default:
                        break;
                }
            }

            ReCalc();
            OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));
        }

        /// <summary>
        /// Moves one week earlier: Day mode from the cursor date, all other modes from the earliest
        /// selected date. It also resets mousenotdown.
        /// </summary>
        public void SelectUp()
        {
            if (selectedDates.Count > 0)
            {
                if (SelectionState == DatePickerSelectionState.Day)
                    UpdateSelection(lastSelectedDate.AddDays(-7));
                else
                    UpdateSelection(selectedDates[0].AddDays(-7));
            }

            mousenotdown = true;
            ReCalc();
            OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));
        }

        /// <summary>
        /// Moves one week later per mode. Days, OneWeek and TwoWeeks step from the latest selected
        /// date, so TwoWeeks advances by two weeks and a Days run starts a week after its old end.
        /// Vacation steps from the earliest date, shifting by one week.
        /// </summary>
        public void SelectDown()
        {
            if (selectedDates.Count > 0)
            {
                int cnt = selectedDates.Count - 1;
                switch (SelectionState)
                {
                    case DatePickerSelectionState.Day:
                        UpdateSelection(lastSelectedDate.AddDays(7));
                        break;
                    case DatePickerSelectionState.Days:
                    case DatePickerSelectionState.OneWeek:
                    case DatePickerSelectionState.TwoWeeks:
                        UpdateSelection(selectedDates[cnt].AddDays(7));
                        break;
                    case DatePickerSelectionState.Vacation:
                        UpdateSelection(selectedDates[0].AddDays(7));
                        break;
                    case DatePickerSelectionState.Month:
                        UpdateSelection(selectedDates[cnt].AddDays(7));
                        break;
                    default:
                        break;
                }
            }
            ReCalc();
            OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));
        }

        /// <summary>
        /// Day mode only: commits the cursor date lastSelectedDate. With Ctrl held it toggles that
        /// date in or out, but never removes the last remaining one. Without Ctrl it replaces the
        /// selection and resets the Shift anchor.
        /// </summary>
        public void SelectCurrent()
        {
            if (SelectionState == DatePickerSelectionState.Day)
            {
                if ((ModifierKeys & Keys.Control) == Keys.Control) // hinzufügen
                {
                    if (selectedDates.Contains(lastSelectedDate))
                    {
                        if (selectedDates.Count > 1)
                            selectedDates.Remove(lastSelectedDate);
                    }
                    else
                        selectedDates.Add(lastSelectedDate);
                }
                else // nur ein tag
                {
                    selectedDates.Clear();
                    selectedDates.Add(lastSelectedDate);
                    firstSelectedDate = lastSelectedDate;
                }

                selectedDates.Sort();
                // Both paths above leave at least one date, so index 0 exists here.
                firstMonth = selectedDates[0];
                ReCalc();
                OnDateSelectionChanged(new DatePickerEventArgs(selectedDates));
            }
        }

        /// <summary>
        /// Reapplies the current mode and weekend rule starting from the earliest selected date.
        /// Does nothing while the list is empty.
        /// </summary>
        private void UpdateSelection()
        {
            if (selectedDates.Count > 0)
            {
                DateTime first = selectedDates[0];

                selectedDates.Remove(first);
                UpdateSelection(first, true);
            }
        }

        private void UpdateSelection(DateTime dt)
        {
            UpdateSelection(dt, true);
        }

        /// <summary>
        /// Central selection logic. MinValue, as returned for clicks outside the grid, is ignored
        /// completely. The mode branches ignore modifier keys; only Day mode looks at Ctrl, Shift
        /// and mousenotdown. Afterwards the list is sorted and firstMonth is adjusted so the
        /// earliest selected month stays in view.
        /// </summary>
        private void UpdateSelection(DateTime dt, bool considerModifiers)
        {
            if (dt != DateTime.MinValue)
            {
                lastSelectedDate = dt;

                if (selectionState == DatePickerSelectionState.Days)
                {
                    // PushWeekend moves weekend days onto the following Monday, and the running
                    // offset carries that shift forward. With weekends disallowed, a 3-day run
                    // from a Friday gives Friday, Monday and Tuesday.
                    int ofs = PushWeekend(dt);
                    selectedDates.Clear();
                    selectedDates.Add(dt.AddDays(ofs));
                    firstSelectedDate = dt;

                    for (int i = 1; i < daysSelection; i++)
                    {
                        ofs += PushWeekend(dt.AddDays(i + ofs));
                        selectedDates.Add(dt.AddDays(i + ofs));
                    }
                }
                else if (selectionState == DatePickerSelectionState.Vacation)
                {
                    firstSelectedDate = dt;
                    // The returned offset is not used; the run starts at the week start of dt
                    // itself. 12 weeks give 84 days, or 60 once RemoveWeekends drops the weekend
                    // days.
                    PushWeekend(dt);
                    selectedDates.Clear();
                    DateTime first = DateTimeUtils.WeekFirstDate(dt);
                    for (int i = 0; i < vacationSelection * 7; i++)
                        selectedDates.Add(first.AddDays(i));
                    RemoveWeekends();
                }
                else if (selectionState == DatePickerSelectionState.OneWeek)
                {
                    firstSelectedDate = dt;
                    selectedDates.Clear();
                    selectedDates.AddRange(SameWeek(dt));

                    RemoveWeekends();
                }
                else if (selectionState == DatePickerSelectionState.TwoWeeks)
                {
                    firstSelectedDate = dt;
                    selectedDates.Clear();
                    selectedDates.AddRange(SameWeek(dt));
                    selectedDates.AddRange(SameWeek(dt.AddDays(7)));

                    RemoveWeekends();
                }
                else if (selectionState == DatePickerSelectionState.Month)
                {
                    firstSelectedDate = dt;
                    selectedDates.Clear();
                    // Collects every day of dt's month, stopping once the month number changes.
                    for (DateTime d = new DateTime(dt.Year, dt.Month, 1); d.Month == dt.Month; d = d.AddDays(1))
                        selectedDates.Add(d);

                    RemoveWeekends();
                }
                else if (mousenotdown)
                {
                    // Reached for keyboard and programmatic calls. With Ctrl held and modifiers
                    // considered, nothing changes apart from lastSelectedDate, so the arrow
                    // methods move the cursor while SelectCurrent commits it.
                    if (!considerModifiers || (ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        if (considerModifiers && (ModifierKeys & Keys.Shift) == Keys.Shift) // bereich
                        {
                            DateTime start, end;
                            if (dt < firstSelectedDate)
                            {
                                start = dt;
                                end = firstSelectedDate;
                            }
                            else
                            {
                                start = firstSelectedDate;
                                end = dt;
                            }
                            selectedDates.Clear();
                            selectedDates.Add(start);
                            // The range is inclusive and capped at 150 entries. With the anchor
                            // 200 days away, only the first 150 days from the earlier end are
                            // selected.
                            while (start < end && selectedDates.Count < 150) // max wegen versehentlich langem markieren
                            {
                                start = start.AddDays(1);
                                selectedDates.Add(start);
                            }
                        }
                        else // nur ein tag
                        {
                            firstSelectedDate = dt;
                            selectedDates.Clear();
                            selectedDates.Add(dt);
                        }
                    }
                }
                else // click waehrend maustauch
                {
                    // Click with Ctrl: toggles dt, but keeps at least one selected date and never
                    // grows the list past 150.
                    if (considerModifiers && (ModifierKeys & Keys.Control) == Keys.Control) // hinzufügen
                    {
                        bool add = !selectedDates.Contains(dt);
                        if (add == false && selectedDates.Count > 1)
                            selectedDates.Remove(dt);
                        else if (add == true && selectedDates.Count < 150)
                            selectedDates.Add(dt);
                    }
                    else if (considerModifiers && (ModifierKeys & Keys.Shift) == Keys.Shift) // bereich
                    {
                        DateTime start, end;
                        if (dt < firstSelectedDate)
                        {
                            start = dt;
                            end = firstSelectedDate;
                        }
                        else
                        {
                            start = firstSelectedDate;
                            end = dt;
                        }
                        selectedDates.Clear();
                        selectedDates.Add(start);
                        while (start < end && selectedDates.Count < 150) // max wegen versehentlich langem markieren
                        {
                            start = start.AddDays(1);
                            selectedDates.Add(start);
                        }
                    }
                    else // nur ein tag
                    {
                        firstSelectedDate = dt;
                        selectedDates.Clear();
                        selectedDates.Add(dt);
                    }
                }
                // Ascending order is relied on by the navigation methods and by the scroll logic
                // below.
                selectedDates.Sort();

                if (selectedDates.Count > 0)
                {
                    // Compares the earliest selected month with the first and last shown months.
                    // If it is at or before the first box, or after the last box, that month
                    // becomes the first box; otherwise the view stays. For example, boxes showing
                    // months 3 to 5 stay put for a selection in month 4 and jump to start at month
                    // 6 for a selection there.
                    DateTime newmo = new DateTime(selectedDates[0].Year, selectedDates[0].Month, 1);
                    DateTime curmo = newmo;
                    DateTime lastmo = newmo;
                    if (BoxInfos != null && BoxInfos.Length > 0)
                    {
                        curmo = new DateTime(BoxInfos[0].Year, BoxInfos[0].Month, 1);
                        lastmo = new DateTime(BoxInfos[BoxInfos.Length - 1].Year, BoxInfos[BoxInfos.Length - 1].Month, 1);
                    }
                    if (newmo <= curmo || newmo > lastmo)
                        firstMonth = selectedDates[0];
                    else if (newmo == lastmo)
                        firstMonth = curmo;
                }
                else
                    firstMonth = dt;
            }
        }

        /// <summary>
        /// Drops Saturdays and Sundays when weekends are not selectable and clears both flags.
        /// Otherwise it only recomputes whether a Saturday or a Sunday is selected.
        /// </summary>
        private void RemoveWeekends()
        {
            if (!canSelectWeekends)
            {
                selectedDates.RemoveAll(dt => dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday);
                selecteddatescontainssaturday = false;
                selecteddatescontainssunday = false;
            }
            else
            {
                selecteddatescontainssaturday = selectedDates.FindIndex(dt => dt.DayOfWeek == DayOfWeek.Saturday) > -1;
                selecteddatescontainssunday = selectedDates.FindIndex(dt => dt.DayOfWeek == DayOfWeek.Sunday) > -1;
            }
        }

        /// <summary>
        /// Number of days that moves a weekend date onto the following Monday: 2 for Saturday and 1
        /// for Sunday. Returns 0 for weekdays, or whenever weekends are selectable.
        /// </summary>
        private int PushWeekend(DateTime dt)
        {
            if (!canSelectWeekends)
            {
                if (dt.DayOfWeek == DayOfWeek.Saturday)
                    return +2;
                if (dt.DayOfWeek == DayOfWeek.Sunday)
                    return +1;
            }
            return 0;
        }

        /// <summary>
        /// Yields every day from WeekFirstDate to WeekLastDate inclusive under the culture's first
        /// weekday. last is yielded after the loop, so equal bounds produce exactly one date.
        /// </summary>
        private IEnumerable<DateTime> SameWeek(DateTime dt)
        {
            DateTime first = DateTimeUtils.WeekFirstDate(dt, currentCulture.DateTimeFormat.FirstDayOfWeek);
            DateTime last = DateTimeUtils.WeekLastDate(dt, currentCulture.DateTimeFormat.FirstDayOfWeek);

            while (first < last)
            {
                yield return first;
                first = first.AddDays(1);
            }

            yield return last;
        }

        /// <summary>
        /// Invokes the handlers synchronously on the calling thread.
        /// </summary>
        protected void OnDateSelectionChanged(DatePickerEventArgs e)
        {
            if (DateSelectionChanged != null)
                DateSelectionChanged.Invoke(this, e);
        }

        protected void OnSelectionStateChanged(EventArgs e)
        {
            if (SelectionStateChanged != null)
                SelectionStateChanged(this, e);
        }

        /// <summary>
        /// Disposes only the designer's components container before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Not initialised, so the control starts in the enum's zero-valued mode.
        /// </summary>
        private DatePickerSelectionState selectionState;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DatePicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DatePicker";
            this.Size = new System.Drawing.Size(572, 504);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
