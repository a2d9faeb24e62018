/*
 * Turns skin settings, stored as text, into property values on the application's forms, grids,
 * calendar parts, painters and buttons. The constructor pairs each skin identifier with a target
 * type and with a callback that parses the text and writes one property of the target. Name
 * registrations pair each of four target types with a function that reads its name. The static and
 * instance parsers below turn strings into colors, fonts, sizes, numbers and enum values, and
 * return a fallback instead of throwing. Font sizes and parsed sizes are multiplied by the current
 * percent scale at the moment each callback runs, so PercentScale must be set before the skin is
 * applied.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.Time;
using Brivevan.Cs.App.Zydesk.Features.TouchToDial;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Form.DockStripPainters;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Skins
{
    /// <summary>
    /// Holds no skin values of its own, only the parsing callbacks handed to the base provider and
    /// the scale factor those callbacks read.
    /// </summary>
    public class SkinProvider : Brivevan.Cs.Lib.Windows.Forms.SkinProvider<SkinIdentifiers>
    {
        /// <summary>
        /// Source tag passed with every exception logged by the parsers, so all parse failures from
        /// this class share one log id.
        /// </summary>
        private const string logId = "SkinProvider";
        /// <summary>
        /// Single static Font shared by every grid whose GridFont or HeaderFont fails to parse: 9
        /// pixel Arial, not scaled by fontScale.
        /// </summary>
        private static Font defaultfont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Multiplier for parsed font sizes and sizes. It starts at 1, so values are used unchanged
        /// until PercentScale is set.
        /// </summary>
        private float fontScale = 1;
        /// <summary>
        /// Write-only. Dividing by 100f keeps the fraction: 125 gives 1.25, while integer division
        /// would give 1. A font "Arial;8" then parses to size 10.
        /// </summary>
        public int PercentScale { set { fontScale = value / 100f; } }


        /// <summary>
        /// Registrations are keyed by both target type and identifier, so one identifier such as
        /// BackColor or Font can mean a different property for each type. Each Name registration
        /// binds the method group GetName, which resolves to the overload that accepts the
        /// registered type.
        /// </summary>
        public SkinProvider()
        {
            //Form fundamentals
            Register<MdiMainForm>(SkinIdentifiers.Name, GetName);
            Register<MdiChildForm>(SkinIdentifiers.Name, GetName);
            Register<IGridSkin>(SkinIdentifiers.Name, GetName);
            Register<MdiView>(SkinIdentifiers.Name, GetName);
            //MDI main form
            Register<MdiMainForm>(SkinIdentifiers.ContentPanelBackColor, SetContentPanelBackColor);
            // Main form setters are named methods. Several share names with MdiChildForm or
            // IGridSkin overloads, and the lambda's parameter type picks the overload.
            Register<MdiMainForm>(SkinIdentifiers.MainMenuStripFont, SetMainMenuStripFont);
            Register<MdiMainForm>(SkinIdentifiers.MainMenuStripBackColor, SetMainMenuStripBackColor);
            Register<MdiMainForm>(SkinIdentifiers.ToolStripBackColor, SetToolStripBackColor);
            Register<MdiMainForm>(SkinIdentifiers.BackColor, SetBackColor);
            Register<MdiMainForm>(SkinIdentifiers.ViewPadding, SetViewPadding);
            Register<MdiMainForm>(SkinIdentifiers.HeaderActiveForeColor, SetHeaderActiveForeColor);
            Register<MdiMainForm>(SkinIdentifiers.HeaderInActiveForeColor, SetHeaderInActiveForeColor);
            Register<MdiMainForm>(SkinIdentifiers.HeaderActiveDarkBackColor, SetHeaderActiveDarkBackColor);
            Register<MdiMainForm>(SkinIdentifiers.HeaderInActiveDarkBackColor, SetHeaderInActiveDarkBackColor);
            Register<MdiMainForm>(SkinIdentifiers.HeaderActiveLightBackColor, SetHeaderActiveLightBackColor);
            Register<MdiMainForm>(SkinIdentifiers.HeaderInActiveLightBackColor, SetHeaderInActiveLightBackColor);
            Register<MdiMainForm>(SkinIdentifiers.FooterBackColor, SetFooterBackColor);
            // Footer colors are registered for the main form only. The child form has no footer
            // entries.
            Register<MdiMainForm>(SkinIdentifiers.FooterForeColor, SetFooterForeColor);
            //MDI child form
            Register<MdiChildForm>(SkinIdentifiers.HeaderActiveForeColor, SetHeaderActiveForeColor);
            // The child form takes the same header color identifiers as the main form, through
            // overloads that write the child's own properties.
            Register<MdiChildForm>(SkinIdentifiers.HeaderInActiveForeColor, SetHeaderInActiveForeColor);
            Register<MdiChildForm>(SkinIdentifiers.HeaderActiveDarkBackColor, SetHeaderActiveDarkBackColor);
            Register<MdiChildForm>(SkinIdentifiers.HeaderInActiveDarkBackColor, SetHeaderInActiveDarkBackColor);
            Register<MdiChildForm>(SkinIdentifiers.HeaderActiveLightBackColor, SetHeaderActiveLightBackColor);
            Register<MdiChildForm>(SkinIdentifiers.HeaderInActiveLightBackColor, SetHeaderInActiveLightBackColor);
            Register<MdiChildForm>(SkinIdentifiers.BackColor, SetBackColor);

            // Border widths for the docked, undocked and dock-stripped states fall back to 1 when
            // the text is not an integer, and they are not scaled.
            Register<MdiChildForm>(SkinIdentifiers.BorderColorDockedActive, SetBorderColorDockedActive);
            Register<MdiChildForm>(SkinIdentifiers.BorderColorDockedInactive, SetBorderColorDockedInactive);
            Register<MdiChildForm>(SkinIdentifiers.BorderColorUndocked, SetBorderColorUndocked);
            Register<MdiChildForm>(SkinIdentifiers.BorderWidthDocked, SetBorderWidthDocked);
            Register<MdiChildForm>(SkinIdentifiers.BorderWidthUndocked, SetBorderWidthUndocked);
            Register<MdiChildForm>(SkinIdentifiers.BorderWidthDockstripped, SetBorderWidthDockStripped);

            // The MdiChildForm overload writes ToolStripBackColor, while the same identifier on
            // the main form writes MainToolStripBackColor.
            Register<MdiChildForm>(SkinIdentifiers.ToolStripBackColor, SetToolStripBackColor);
            // Inline lambdas do the same job as the named setters: the text goes through
            // ColorFromString, and unparsable text gives black.
            Register<MdiChildForm>(SkinIdentifiers.DockStrippedHeaderBackDarkColor, (d, s) => d.DockStrippedHeaderBackDarkColor = ColorFromString(s));
            Register<MdiChildForm>(SkinIdentifiers.DockStrippedHeaderBackLightColor, (d, s) => d.DockStrippedHeaderBackLightColor = ColorFromString(s));
            Register<MdiChildForm>(SkinIdentifiers.DockStrippedHeaderForeColor, (d, s) => d.DockStrippedHeaderForeColor = ColorFromString(s));
            Register<MdiChildForm>(SkinIdentifiers.DockStrippedBorderColor, (d, s) => d.DockStrippedBorderColor = ColorFromString(s));
            //Grid
            Register<IGridSkin>(SkinIdentifiers.HeaderBackColor, SetHeaderBackColor);
            Register<IGridSkin>(SkinIdentifiers.BackColorRow1, SetBackColorRow1);
            Register<IGridSkin>(SkinIdentifiers.BackColorRow2, SetBackColorRow2);
            Register<IGridSkin>(SkinIdentifiers.SplitterColor1, SetSplitterColor1);
            Register<IGridSkin>(SkinIdentifiers.SplitterColor2, SetSplitterColor2);
            Register<IGridSkin>(SkinIdentifiers.SelectionColor, SetSelectionColor);
            // The SelectionMode identifier drives the grid's SelectionDecoration, parsed as a
            // GridSelectionDecoration name with none as fallback.
            Register<IGridSkin>(SkinIdentifiers.SelectionMode, SetSelectionMode);
            Register<IGridSkin>(SkinIdentifiers.HeaderBorderColor, SetHeaderBorderColor);
            Register<IGridSkin>(SkinIdentifiers.BackColor, SetBackColor);
            Register<IGridSkin>(SkinIdentifiers.RowHeight, SetRowHeight);
            Register<IGridSkin>(SkinIdentifiers.GridFont, SetGridFont);
            Register<IGridSkin>(SkinIdentifiers.HeaderFont, SetHeaderFont);
            // The first parameter of each lambda is typed by the generic argument, so g here is an
            // IGridSkin.
            Register<IGridSkin>(SkinIdentifiers.FocusColor, (g, s) => g.FocusColor = ColorFromString(s));
            // The fallback font is built anew each time the setter runs, unlike the shared
            // defaultfont used for GridFont and HeaderFont.
            Register<IGridSkin>(SkinIdentifiers.TimeContextMenuFont, (g, s) => g.ContextMenuFont = FontFromString(s, new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel)));
            Register<MdiView>(SkinIdentifiers.Seperation, SetSeperation);
            // For Calendar, BackColor writes the BackgroundColor property, not BackColor.
            Register<Calendar.Calendar>(SkinIdentifiers.BackColor, (c, s) => c.BackgroundColor = ColorFromString(s));
            // BackColorAsParent is stored as an int parsed from the text, with 0 when it is not a
            // valid integer.
            Register<DatePicker>(SkinIdentifiers.BackColorAsParent, (d, s) => d.BackColorAsParent = IntFromString(s, 0));
            Register<DatePicker>(SkinIdentifiers.BackColorMonth, (d, s) => d.BackColorMonth = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.BackColorHeader, (d, s) => d.BackColorHeader = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.BackColorSelected, (d, s) => d.BackColorSelected = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.BackColorHighlight, (d, s) => d.BackColorHighlight = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.LinesColor, (d, s) => d.LinesColor = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.RectColorToday, (d, s) => d.RectColorToday = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.RectColorMouse, (d, s) => d.RectColorMouse = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.FontText, (d, s) => d.FontText = FontFromString(s, new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel)));
            Register<DatePicker>(SkinIdentifiers.TextColorDays, (d, s) => d.TextColorDays = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.TextColorDaysOther, (d, s) => d.TextColorDaysOther = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.TextColorWeekdays, (d, s) => d.TextColorWeekdays = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.TextColorWeekend, (d, s) => d.TextColorWeekend = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.TextColorWeeknumbers, (d, s) => d.TextColorWeeknumbers = ColorFromString(s));
            Register<DatePicker>(SkinIdentifiers.TextColorSelected, (d, s) => d.TextColorSelected = ColorFromString(s));
            // Parsed width and height are multiplied by fontScale. The 12 by 18 fallback is not:
            // at scale 1.5, "12;18" gives 18 by 27, but bad text still gives 12 by 18.
            Register<DatePicker>(SkinIdentifiers.DaySize, (d, s) => d.DaySize = SizeFromString(s, new Size(12, 18)));
            Register<CalendarItemPainter>(SkinIdentifiers.ItemSubjectFont, (p, s) => p.ItemSubjectFont = FontFromString(s, new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Pixel)));
            Register<CalendarItemPainter>(SkinIdentifiers.ItemSubjectOffsetY, (p, s) => p.ItemSubjectOffsetY = IntFromString(s, 0));
            // The ItemSubjectHeight identifier sets CalendarItemHeight as a float. Either comma or
            // dot works as the decimal mark, and 0.5 is the fallback.
            Register<CalendarItemPainter>(SkinIdentifiers.ItemSubjectHeight, (p, s) => p.CalendarItemHeight = FloatFromString(s, 0.5f));
            Register<CalendarItemColumn>(SkinIdentifiers.CalendarHeaderDateFont, (c, s) => c.DateFont = FontFromString(s, new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Pixel)));
            Register<CalendarItemColumn>(SkinIdentifiers.CalendarHeaderHourFont, (c, s) => c.HourFont = FontFromString(s, new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Pixel)));
            Register<CalendarItemColumn>(SkinIdentifiers.CalendarHeaderForeColor, (c, s) => c.HeaderForeColor = ColorFromString(s));
            Register<ZGroupDisplay>(SkinIdentifiers.Font, (gd, s) => gd.Font = FontFromString(s, new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel)));
            // These fallback fonts omit the unit, so the Font constructor uses points. Parsed
            // fonts default to pixels instead.
            Register<UserDetailsDisplay>(SkinIdentifiers.UserDetailsDisplaynameFont, (udd, s) => udd.DisplaynameFont = FontFromString(s, new Font("Arial", 10)));
            Register<UserDetailsDisplay>(SkinIdentifiers.UserDetailsDetailsFont, (udd, s) => udd.DetailsFont = FontFromString(s, new Font("Arial", 8)));
            Register<UserDetailsDisplay>(SkinIdentifiers.BackColor, (udd, s) => udd.BackgroundColor = ColorFromString(s));
            Register<ZGroupDisplay>(SkinIdentifiers.BackColor, (g, s) => g.BackgroundColor = ColorFromString(s));
            Register<Search.Search>(SkinIdentifiers.SearchFont, (t, s) => t.SearchFont = FontFromString(s, new Font("Arial", 8)));
            Register<Search.Search>(SkinIdentifiers.BackColor, (t,s) => t.BackgroundColor = ColorFromString(s));
            Register<PhoneMessageForm>(SkinIdentifiers.Font, (pm, s) => pm.TextFont = FontFromString(s, new Font("Arial", 8)));
            Register<LocateFreeTimeForm>(SkinIdentifiers.Font, (lf, s) => lf.TextFont = FontFromString(s, new Font("Arial", 8)));
            // Color1 and Color2 map to the upper and lower colors of the progress bar. The bar
            // height falls back to 12.
            Register<MainForm.ProgressBar>(SkinIdentifiers.Color1, (c, s) => c.UpperColor = ColorFromString(s));
            Register<MainForm.ProgressBar>(SkinIdentifiers.Color2, (c, s) => c.LowerColor = ColorFromString(s));
            Register<MainForm.ProgressBar>(SkinIdentifiers.Height, (c, s) => c.BarHeight = IntFromString(s, 12));
            Register<TimeBusyLinePainter>(SkinIdentifiers.ForeColor, (c, s) => c.ForeColor = ColorFromString(s));
            Register<TimeBusyLinePainter>(SkinIdentifiers.BackColor, (c, s) => c.BackColor = ColorFromString(s));
            Register<TimeBusyLinePainter>(SkinIdentifiers.TextColor, (c, s) => c.TextColor = ColorFromString(s));
            // ColorSteps falls back to 3 when the text is not an integer.
            Register<TimeBusyLinePainter>(SkinIdentifiers.ColorSteps, (c, s) => c.ColorSteps = IntFromString(s, 3));
            Register<TimeBusyLinePainter>(SkinIdentifiers.HourLinesColor, (c, s) => c.HourLinesColor = ColorFromString(s));
            Register<TimeBusyLinePainter>(SkinIdentifiers.DayLinesColor, (c, s) => c.DayLinesColor = ColorFromString(s));
            Register<TimeBusyLinePainter>(SkinIdentifiers.FrameColor, (c, s) => c.FrameColor = ColorFromString(s));
            Register<DockStrip>(SkinIdentifiers.ForeColor, (c, s) => c.ForeColor = ColorFromString(s));
            Register<DockStrip>(SkinIdentifiers.TabBackColor, (c, s) => c.TabBackColor = ColorFromString(s));
            Register<DockStrip>(SkinIdentifiers.TabFrameColor, (c, s) => c.TabFrameColor = ColorFromString(s));
            Register<DockStrip>(SkinIdentifiers.TabHoverColor, (c, s) => c.TabHoverColor = ColorFromString(s));
            Register<DockStrip>(SkinIdentifiers.Font, (c, s) => c.Font = FontFromString(s, new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel)));
            // Each painter gets only its own colors here; its drawing logic reads them.
            Register<ProgressPainter>(SkinIdentifiers.TabProgressFiftyPercent, (c, s) => c.FiftyPercent = ColorFromString(s));
            Register<ProgressPainter>(SkinIdentifiers.TabProgressHundredPercent, (c, s) => c.HundredPercent = ColorFromString(s));
            Register<AlertingPainter>(SkinIdentifiers.AlertingColor, (c, s) => c.Alert = ColorFromString(s));
            Register<LookitPainter>(SkinIdentifiers.LookitColor, (c, s) => c.ChangedColor = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.Font, (b, s) => b.Font = FontFromString(s, new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Pixel)));
            Register<OperatorToolstripButton>(SkinIdentifiers.InfoFont, (b, s) => b.InfoFont = FontFromString(s, new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel)));
            Register<OperatorToolstripButton>(SkinIdentifiers.ForeColor, (b, s) => b.ForeColor = ColorFromString(s));
            // Each Top/Bottom identifier pair writes a first and a second color property, such as
            // BackColor and BackColor2.
            Register<OperatorToolstripButton>(SkinIdentifiers.BackColorTop, (b, s) => b.BackColor = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.BackColorBottom, (b, s) => b.BackColor2 = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.DisabledBackColorTop, (b, s) => b.DisabledBackColor = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.DisabledBackColorBottom, (b, s) => b.DisabledBackColor2 = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.HoverBackColorTop, (b, s) => b.HoverColor = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.HoverBackColorBottom, (b, s) => b.HoverColor2 = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.PressedBackColorTop, (b, s) => b.PressColor = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.PressedBackColorBottom, (b, s) => b.PressColor2 = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.CheckedBackColorTop, (b, s) => b.CheckedColor = ColorFromString(s));
            Register<OperatorToolstripButton>(SkinIdentifiers.CheckedBackColorBottom, (b, s) => b.CheckedColor2 = ColorFromString(s));
            // CornerRadius is read as an int, not scaled, with 3 as fallback.
            Register<OperatorToolstripButton>(SkinIdentifiers.CornerRadius, (b, s) => b.CornerRadius = IntFromString(s, 3));
            Register<Touch>(SkinIdentifiers.CallingColor, (b, s) => b.Calling = ColorFromString(s));
            Register<Touch>(SkinIdentifiers.InCallColor, (b, s) => b.Talking = ColorFromString(s));
            // The text is parsed case-insensitively into a TabAlignment. Invalid text gives Top.
            Register<Touch>(SkinIdentifiers.TabAlignment, (b, s) => b.TabAlignment = TabAlignmentFromString(s));
        }

        /// <summary>
        /// Enum.Parse with ignoreCase true accepts "bottom" as well as "Bottom", and it also
        /// accepts a numeric string. Null, empty or unknown names throw and are caught, logged, and
        /// replaced by Top.
        /// </summary>
        private System.Windows.Forms.TabAlignment TabAlignmentFromString(string s)
        {
            System.Windows.Forms.TabAlignment ta;
            try
            {
                ta = (System.Windows.Forms.TabAlignment)Enum.Parse(typeof(System.Windows.Forms.TabAlignment), s, true);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "TabAlignment error: ", ex);
                ta = System.Windows.Forms.TabAlignment.Top;
            }
            return ta;
        }

        /// <summary>
        /// Name getter for any registered type that is a Control. It returns the control's Name,
        /// with no null check on c.
        /// </summary>
        private string GetName(Control c)
        {
            return c.Name;
        }

        private string GetName(IGridSkin grid)
        {
            return grid.Name;
        }

        private string GetName(MdiView view)
        {
            return view.Name;
        }

        /// <summary>
        /// Separation falls back to 4 when the text is not an integer.
        /// </summary>
        private void SetSeperation(MdiView view, string value)
        {
            view.Seperation = IntFromString(value, 4);
        }

        private void SetContentPanelBackColor(MdiMainForm form, string value)
        {
            form.ContentPanelBackColor = ColorFromString(value);
        }

        private void SetMainMenuStripFont(MdiMainForm form, string value)
        {
            form.MainMenuStripFont = FontFromString(value, new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel));
        }

        private void SetMainMenuStripBackColor(MdiMainForm form, string value)
        {
            form.MainMenuStripBackColor = ColorFromString(value);
        }

        /// <summary>
        /// Writes MainToolStripBackColor, a property distinct from the child form's
        /// ToolStripBackColor set by the overload further down.
        /// </summary>
        private void SetToolStripBackColor(MdiMainForm form, string value)
        {
            form.MainToolStripBackColor = ColorFromString(value);
        }

        private void SetViewPadding(MdiMainForm form, string value)
        {
            // View padding is a plain integer with 1 as fallback, and it is not scaled.
            form.ViewPadding = IntFromString(value, 1);
        }

        private void SetHeaderActiveForeColor(MdiMainForm form, string value)
        {
            form.HeaderActiveForeColor = ColorFromString(value);
        }

        private void SetHeaderInActiveForeColor(MdiMainForm form, string value)
        {
            form.HeaderInActiveForeColor = ColorFromString(value);
        }

        private void SetHeaderActiveDarkBackColor(MdiMainForm form, string value)
        {
            form.HeaderActiveDarkBackColor = ColorFromString(value);
        }

        private void SetHeaderInActiveDarkBackColor(MdiMainForm form, string value)
        {
            form.HeaderInActiveDarkBackColor = ColorFromString(value);
        }

        private void SetHeaderActiveLightBackColor(MdiMainForm form, string value)
        {
            form.HeaderActiveLightBackColor = ColorFromString(value);
        }

        private void SetHeaderInActiveLightBackColor(MdiMainForm form, string value)
        {
            form.HeaderInActiveLightBackColor = ColorFromString(value);
        }

        /// <summary>
        /// From here the MdiChildForm overloads mirror the main form header setters one for one,
        /// each writing the same-named property on the child form.
        /// </summary>
        private void SetHeaderActiveForeColor(MdiChildForm form, string value)
        {
            form.HeaderActiveForeColor = ColorFromString(value);
        }

        private void SetHeaderInActiveForeColor(MdiChildForm form, string value)
        {
            form.HeaderInActiveForeColor = ColorFromString(value);
        }

        private void SetHeaderActiveDarkBackColor(MdiChildForm form, string value)
        {
            form.HeaderActiveDarkBackColor = ColorFromString(value);
        }

        private void SetHeaderInActiveDarkBackColor(MdiChildForm form, string value)
        {
            form.HeaderInActiveDarkBackColor = ColorFromString(value);
        }

        private void SetHeaderActiveLightBackColor(MdiChildForm form, string value)
        {
            form.HeaderActiveLightBackColor = ColorFromString(value);
        }

        private void SetHeaderInActiveLightBackColor(MdiChildForm form, string value)
        {
            form.HeaderInActiveLightBackColor = ColorFromString(value);
        }

        /// <summary>
        /// Footer setters have no MdiChildForm counterpart.
        /// </summary>
        private void SetFooterBackColor(MdiMainForm form, string value)
        {
            form.FooterBackColor = ColorFromString(value);
        }

        private void SetFooterForeColor(MdiMainForm form, string value)
        {
            form.FooterForeColor = ColorFromString(value);
        }

        private void SetToolStripBackColor(MdiChildForm form, string value)
        {
            form.ToolStripBackColor = ColorFromString(value);
        }

        /// <summary>
        /// Three SetBackColor overloads serve MdiMainForm, MdiChildForm and IGridSkin. The
        /// BackColor registration for each type binds to the matching one.
        /// </summary>
        private void SetBackColor(MdiMainForm form, string s)
        {
            form.BackColor = ColorFromString(s);
        }

        private void SetBackColor(MdiChildForm form, string s)
        {
            form.BackColor = ColorFromString(s);
        }

        private void SetBackColor(IGridSkin grid, string value)
        {
            grid.BackColor = ColorFromString(value);
        }

        private void SetRowHeight(IGridSkin grid, string value)
        {
            // Row height falls back to 20 and is not scaled by fontScale, unlike fonts.
            grid.RowHeight = IntFromString(value, 20);
        }

        /// <summary>
        /// These write the MdiChildBorder… properties. In the docked inactive one, the property is
        /// spelled DockedInActive while the identifier is DockedInactive.
        /// </summary>
        private void SetBorderColorDockedActive(MdiChildForm form, string s)
        {
            form.MdiChildBorderColorDockedActive = ColorFromString(s);
        }

        private void SetBorderColorDockedInactive(MdiChildForm form, string s)
        {
            form.MdiChildBorderColorDockedInActive = ColorFromString(s);
        }

        private void SetBorderColorUndocked(MdiChildForm form, string s)
        {
            form.MdiChildBorderColorUndocked = ColorFromString(s);
        }

        private void SetBorderWidthDocked(MdiChildForm form, string s)
        {
            form.MdiChildBorderWidthDocked = IntFromString(s, 1);
        }

        private void SetBorderWidthUndocked(MdiChildForm form, string s)
        {
            form.MdiChildBorderWidthUndocked = IntFromString(s, 1);
        }

        private void SetBorderWidthDockStripped(MdiChildForm form, string s)
        {
            form.MdiChildBorderWidthDockStripped = IntFromString(s, 1);
        }

        private void SetHeaderBackColor(IGridSkin grid, string value)
        {
            grid.HeaderBackColor = ColorFromString(value);
        }

        private void SetBackColorRow1(IGridSkin grid, string value)
        {
            grid.BackColorRow1 = ColorFromString(value);
        }

        private void SetBackColorRow2(IGridSkin grid, string value)
        {
            grid.BackColorRow2 = ColorFromString(value);
        }


        private void SetSplitterColor1(IGridSkin grid, string value)
        {
            grid.SplitterColor1 = ColorFromString(value);
        }

        private void SetSplitterColor2(IGridSkin grid, string value)
        {
            grid.SplitterColor2 = ColorFromString(value);
        }

        private void SetSelectionColor(IGridSkin grid, string value)
        {
            grid.SelectionColor = ColorFromString(value);
        }

        private void SetSelectionMode(IGridSkin grid, string value)
        {
            // Unknown or empty text leaves the decoration at GridSelectionDecoration.none.
            grid.SelectionDecoration = EnumFromString<GridSelectionDecoration>(value, GridSelectionDecoration.none);
        }

        private void SetHeaderBorderColor(IGridSkin grid, string value)
        {
            grid.HeaderBorderColor = ColorFromString(value);
        }

        private void SetGridFont(IGridSkin grid, string value)
        {
            // On a parse failure both grid fonts receive the same shared defaultfont instance, not
            // a copy.
            grid.GridFont = FontFromString(value, defaultfont);
        }

        private void SetHeaderFont(IGridSkin grid, string value)
        {
            grid.HeaderFont = FontFromString(value, defaultfont);
        }

        /// <summary>
        /// Parses with int.TryParse under the current culture. Null, empty, non-numeric, decimal or
        /// out-of-range text returns errorvalue, and none of these cases is logged. For example,
        /// "abc" or "3.5" gives errorvalue.
        /// </summary>
        public static int IntFromString(string s, int errorvalue)
        {
            int i;
            if(int.TryParse(s, out i))
            {
                return i;
            }
            return errorvalue;
        }

        /// <summary>
        /// Replaces both comma and dot with the current culture's decimal separator, so "1,5" and
        /// "1.5" parse the same on any culture. A digit-grouping mark is turned into a decimal mark
        /// as well, and s must not be null because Replace is called on it.
        /// </summary>
        public static string ConvertDecimal(string s)
        {
            string decimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            return s.Replace(",", decimalSeparator).Replace(".", decimalSeparator);
        }

        /// <summary>
        /// Depends on ConvertDecimal running first: "0,75" becomes "0.75" on a dot culture, and
        /// float.TryParse then gives 0.75. Text that still fails returns errorvalue without
        /// logging.
        /// </summary>
        public static float FloatFromString(string s, float errorvalue)
        {
            s = ConvertDecimal(s);
            float result;
            if(float.TryParse(s, out result))
            {
                return result;
            }
            return errorvalue;
        }

        /// <summary>
        /// Expects "R;G;B" as decimal integers, so "255;128;0" gives R=255, G=128, B=0, fully
        /// opaque. Parts after the third are ignored. Fewer than three parts, non-numbers, values
        /// outside 0 to 255, or null text throw inside the try and yield black, with the text
        /// logged.
        /// </summary>
        public static Color ColorFromString(string s)
        {
            string[] split;
            Color color;
            try
            {
                split = s.Split(';');
                color = Color.FromArgb(int.Parse(split[0]), int.Parse(split[1]), int.Parse(split[2]));
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, string.Format("ColorFromString, s = {0}, error: ", s), ex);
                color = Color.Black;
            }

            return color;
        }

        /// <summary>
        /// Expects "name;size[;token…]". The size accepts comma or dot and is multiplied by
        /// fontScale. Style defaults to Regular and unit to Pixel. Example: "Arial;8,5;Bold;Point"
        /// at scale 1.2 gives 10.2 point bold Arial. Any exception, including a missing size part
        /// or a size the Font constructor rejects, logs the text and returns errorvalue unscaled.
        /// </summary>
        public Font FontFromString(string s, Font errorvalue)
        {
            string[] split;
            string name;
            float size;
            FontStyle style;
            GraphicsUnit unit;
            Font font;

            try
            {
                split = s.Split(';');
                name = split[0];
                size = float.Parse(ConvertDecimal(split[1]));
                // Scaling happens before the unit is known, so a point size and a pixel size are
                // multiplied alike.
                size = size * fontScale;
                style = FontStyle.Regular;
                unit = GraphicsUnit.Pixel;
                // Each extra token is tried as both a FontStyle and a GraphicsUnit. A match
                // replaces the earlier value rather than combining with it, so "Bold;Italic" ends
                // up Italic only.
                for(int i = 2; i < split.Length; i++)
                {
                    style = EnumFromString<FontStyle>(split[i], style);
                    unit = EnumFromString<GraphicsUnit>(split[i], unit);
                }
                font = new Font(name, size, style, unit);
            }
            catch(Exception ex)
            {
                Log.LogExceptionLowLevel(logId, string.Format("FontFromString, s = {0}, error: ", s), ex);
                // The same errorvalue instance is returned, so callers passing a shared Font share
                // it with every target that fell back.
                font = errorvalue;
            }


            return font;
        }

        /// <summary>
        /// Expects "W;H" integers. Each is multiplied by fontScale, then truncated toward zero:
        /// "12;18" at 1.25 gives 15 by 22. Text without exactly two parts returns errorvalue
        /// without logging. Non-integers or null text are logged and also return errorvalue.
        /// </summary>
        public Size SizeFromString(string s, Size errorvalue)
        {
            try
            {
                string[] split = s.Split(';');
                if(split.Length == 2)
                {
                    return new Size((int)(int.Parse(split[0]) * fontScale), (int)(int.Parse(split[1]) * fontScale));
                }
            }
            catch(Exception ex)
            {
                Log.LogExceptionLowLevel(logId, string.Format("SizeFromString, s = {0}, error: ", s), ex);
            }
            return errorvalue;
        }

        /// <summary>
        /// Trims the text, then looks it up through EnumMap and returns the mapped value only if
        /// IsDefined reports it. Undefined text returns errorvalue silently. Null text, whose Trim
        /// throws, and any exception from the map are logged and also return errorvalue.
        /// </summary>
        public static TEnum EnumFromString<TEnum>(string s, TEnum errorvalue)
        {
            try
            {
                if(EnumMap<TEnum>.IsDefined(s.Trim()))
                {
                    return EnumMap<TEnum>.Get(s.Trim());
                }
            }
            catch(Exception ex)
            {
                Log.LogExceptionLowLevel(logId, string.Format("EnumFromString, s = {0}, error: ", s), ex);
            }
            return errorvalue;
        }
    }
}
