/*
 * Builds the Gantt view's toolbar controls for the time feature and keeps the Gantt's user rows in
 * step with them. The controls are an options drop-down of painting toggles, a user-type filter, a
 * display-hours button, a find-available-time button, a column sort selector, sort shortcut
 * providers and one legend item per color template. Init resolves every collaborator with
 * GetArgument, builds and localizes the items, registers them with the Gantt form, the main menu
 * and the layout handler, and attaches the handlers. Most handlers react by invalidating
 * gant.Source. Source_BeforeCollectionSet, hooked to that source, then filters the incoming users
 * by type and optionally by appointments, and sorts them by columnsortbutton.Filter. Header clicks
 * and shortcut providers change the sort only through columnsortbutton.ClickFilterItem, so Filter
 * holds the one sort state. All fields are filled in Init, so handlers, Items and RegisterItem
 * depend on Init having run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;
using Brivevan.Cs.App.Zydesk.Controller;

using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.ZyCrypt;

using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;


namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using CalendarEventArgs = Brivevan.Cs.App.Zydesk.Features.Calendar.CalendarEventArgs;
    using ToolStripItemProvider = Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider;
  /// <summary>
  /// Feature component tied to the Time license. The constructor declares the components it depends
  /// on, and Init pulls them in and wires the toolbar together.
  /// </summary>
  class cToolStripItems : FeatureComponent<cToolStripItems>
  {
    #region Constructor

    /// <summary>
    /// Each Require call pairs a requested type with the component that provides it. Init reads
    /// these types back with GetArgument, and Source_BeforeCollectionSet fetches UserConfig again
    /// each time the collection is rebuilt.
    /// </summary>
    public cToolStripItems()
      : base(new FeatureLicense[] { FeatureLicense.Time })
    {
      RequireFeatureComponent<CalendarItemColumn, cCalendarItemColumn>();
      RequireFeatureComponent<CalendarItemPainter, cCalendarItemPainter>();
      RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, cGant>();
      RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
      RequireFeatureComponent<CalendarItemColorProvider, cCalendarItemColorProvider>();
      RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireFeatureComponent<LocateFreeTimeForm, cLocateAvailableTimeForm>();
      RequireFeatureComponent<CalendarItemProvider, cCalendarItemProvider>();
      RequireFeatureComponent<CalendarItemDataProvider, cCalendarItemDataProvider>();
      RequireFeatureComponent<Replicator, cReplicator>();
      RequireFeatureComponent<Calendar.Calendar, cCalendar>();
      RequireFeatureComponent<TimeConfig, cTimeConfig>();
      RequireFeatureComponent<CalendarItemSubjectColumn, cCalendarItemSubjectColumn>();
      RequireBackendComponent<FilterNotifier, cFilterNotifier>();
      // Init subscribes to this configurator's Apply event to refresh shortcut tooltips and to
      // show or remove the paint-subject item.
      RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
      RequireFeatureComponent<UserConfig, cUserConfigcs>();
    }

    #endregion

    #region Members

    /// <summary>
    /// Backing delegate for OptionsItemRegistered, raised at the end of RegisterItem once the item
    /// has been added, hooked up and registered for layout.
    /// </summary>
    event EventHandler optionsItemRegistered;
    /// <summary>
    /// Fired after a ItemGroup was registered succesfully
    /// </summary>
    public event EventHandler OptionsItemRegistered
    {
      add { optionsItemRegistered += value; }
      remove { optionsItemRegistered -= value; }
    }

    /// <summary>
    /// Backing delegate for ItemChanged. ToolStripItemChanged raises it and forwards the original
    /// sender. Init hooks it to the built-in options menu items, and RegisterItem hooks it to
    /// foreign providers.
    /// </summary>
    event EventHandler changedItem;

    /// <summary>
    /// Fires after a toolstrip item has been changed in the options
    /// </summary>
    public event EventHandler ItemChanged
    {
      add { changedItem += value; }
      remove { changedItem -= value; }
    }

    /// <summary>
    /// Category string passed to every Log call in this class.
    /// </summary>
    const string logId = "ToolStripItems";

    /// <summary>
    /// Init sets form and gant to the same Gantt instance. form is used for toolbar, legend and
    /// invoke calls, and gant is used for the grid and its source.
    /// </summary>
    Gant.Gant form;

    CalendarItemColumn calendaritemcolumn;

    CalendarItemPainter painter;

    Gant.Gant gant;

    CalendarItemProvider calendaritemprovider;

    CalendarItemColorProvider colorProvider;

    /// <summary>
    /// Its Selection is the date range handed to the appointment lookup in
    /// Source_BeforeCollectionSet. SelectionChanged therefore causes a rebuild.
    /// </summary>
    Brivevan.Cs.App.Zydesk.Features.Calendar.Calendar datepicker;

    CalendarItemDataProvider itemDataProvider;
    
    CalendarItemSubjectColumn itemSubjectColumn;

    /// <summary>
    /// Legend items currently shown, with at most one per case-insensitive template description.
    /// UpdateDynItems discards and rebuilds this list.
    /// </summary>
    List<LegendItem> dyntoolstripitems = new List<LegendItem>();

    /// <summary>
    /// Maps each registered legend item to its layout handler, so that the next UpdateDynItems run
    /// can unregister exactly those handlers.
    /// </summary>
    Dictionary<LegendItem, LegendItemLayoutHandler> layoutprovideritems = new Dictionary<LegendItem, LegendItemLayoutHandler>();

    /// <summary>
    /// Admin.HideSubject and the Shortcuts keys are read in Init and read again when the
    /// configurator raises Apply.
    /// </summary>
    TimeConfig timeConfig;

    LanguageConfig langconf;

    /// <summary>
    /// Options drop-down. When HideSubject is false the paint-subject item sits at index 0, and
    /// cToolStripItems_Apply depends on that position.
    /// </summary>
    ToolStripDropDownButton options;

    /// <summary>
    /// Notifies the status LEFT of the notifier in terms of what the selected filter is.
    /// </summary>
    FilterNotifier filterNotifier;

    /// <summary>
    /// ToolStripItems not belonging to Zydesk.Time namespace
    /// </summary> 
    List<ToolStripItemProvider> foreignItems;

    /// <summary>
    /// Layout handler of the main gantt.
    /// </summary> 
    Brivevan.Cs.Lib.Windows.Forms.LayoutHandler mainlayouthandler;

    #region Tool strip items

    #region Display range
    /// <summary>
    /// Its range changes are copied into painter.DisplayHoursFrom and DisplayHoursTo by
    /// displaybutton_DisplayRangeChanged.
    /// </summary>
    DisplayhoursToolDropDownButton displaybutton;

    /// <summary>
    /// Overrides the DisplayHoursFrom and DisplayHoursTo settings if checked
    /// </summary>
    public DisplayhoursToolDropDownButton Displaybutton
    {
      get { return displaybutton; }
    }
    #endregion

    #region Am I in it filtering
    /// <summary>
    /// Its Filter is read on every collection rebuild to drop users of other types. Its caption is
    /// reset to the matching text below at the same time.
    /// </summary>
    UserFilterToolDropDownButton userfilterbutton;
    /// <summary>
    /// Localized captions kept in fields because Source_BeforeCollectionSet writes them back into
    /// the button's Text on each rebuild.
    /// </summary>
    String allText;
    String personsText;
    String resourcesText;
    String roomsText;
    #endregion

    #region Column sorting
    /// <summary>
    /// Its Filter is the only sort state. SortingButtons and Grid_ColumnHeaderClicked both move it
    /// between a type and its reverse.
    /// </summary>
    ColumnSortToolDropDownButton columnsortbutton;
    /// <summary>
    /// Shortcut-bound providers, one per sortable field shown below. Each one feeds SortingButtons,
    /// and UpdateShortcuts refreshes their tooltips.
    /// </summary>
    ToolStripItemProvider defaultsortprovider;
    ToolStripItemProvider organizationsortprovider;
    ToolStripItemProvider officenameortprovider;
    ToolStripItemProvider departmentsortprovider;
    ToolStripItemProvider companysortprovider;
    ToolStripItemProvider custom01sortprovider;
    ToolStripItemProvider keywordsortprovider;
    /// <summary>
    /// Localized sort captions, each with an English fallback passed to EntryString.
    /// </summary>
    String nameText;
    String departmentText;
    String organizationText;
    String officenameText;
    String reverseText;    
    #endregion

    #region Paint subject

    PaintSubject paintSubject;

    /// <summary>
    /// Allows to display the subject line/text of calendar items
    /// </summary>
    public PaintSubject PaintSubject
    {
      get { return paintSubject; }
    }

    #endregion

    #region Hide previous appointments

    HidePreviousAppointments hidepreviousappointments;

    /// <summary>
    /// Allows to hide previous appointments
    /// </summary>
    public HidePreviousAppointments HidePreviousAppointments
    {
      get { return hidepreviousappointments; }
    }
    
    #endregion

    #region Paint hour lines

    PaintHourLines paintHourLines;

    /// <summary>
    /// Allows paint or hide paint hour lines in calendar column
    /// </summary>
    public PaintHourLines PaintHourLines
    {
      get { return paintHourLines; }
    }
    
    #endregion

    #region Show busy line

    ShowBusyLine showBusyLine;

    /// <summary>
    /// Allows show or hide busy in calendar column
    /// </summary>
    public ShowBusyLine ShowBusyLine
    {
      get { return showBusyLine; }
    }

    #endregion

    #region Show Only If Appointment

    ShowOnlyIfAppointment showOnlyIfAppointment;

    /// <summary>
    /// Allows shows or hides empty cells of user rows if no appointment is within current view
    /// </summary>
    public ShowOnlyIfAppointment ShowOnlyIfAppointment
    {
      get { return showOnlyIfAppointment; }
    }

    #endregion

    #region Show legends

    ShowLegends showLegends;

    /// <summary>
    /// Allows show or hide Colors legends of appointments
    /// </summary>
    public ShowLegends ShowLegends
    {
      get { return showLegends; }
    }

    #endregion

    #region Paint with Grading

    /// <summary>
    /// Has no public accessor, unlike the other toggles. It is still placed in the options
    /// drop-down, enumerated by Items and registered with the layout handler.
    /// </summary>
    PaintWithGrading paintWithGrading;
    
    #endregion

    #endregion

    #endregion

    #region Methods

    /// <summary>
    /// Runs the setup in dependency order. Collaborators are resolved first, then the toggles are
    /// created and captioned, then the options, filter, display and sort buttons are built. After
    /// that everything is registered on the toolbar and the layout handler, the change handlers are
    /// attached, and last the shortcut providers are created.
    /// </summary>
    protected override void Init(out cToolStripItems data)
    {
      calendaritemcolumn = GetArgument<CalendarItemColumn>();
      painter = GetArgument<CalendarItemPainter>();
      itemDataProvider = GetArgument<CalendarItemDataProvider>();
      itemSubjectColumn = GetArgument<CalendarItemSubjectColumn>();
      // The registered IGant must be a Gant.Gant. Otherwise the as cast gives null and the next
      // line throws NullReferenceException.
      gant = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>() as Gant.Gant;
      // The handler reads userfilterbutton, showOnlyIfAppointment and columnsortbutton, which are
      // only created further down in this method.
      gant.Source.BeforeCollectionSet += Source_BeforeCollectionSet;
      form = gant;
      filterNotifier = GetArgument<FilterNotifier>();
      calendaritemprovider = GetArgument<CalendarItemProvider>();
      datepicker = GetArgument<Calendar.Calendar>();
      timeConfig = GetArgument<TimeConfig>();
      // Header clicks are turned into sort selections on columnsortbutton. See
      // Grid_ColumnHeaderClicked.
      gant.Grid.ColumnHeaderClicked += Grid_ColumnHeaderClicked;
      IZydeskForm mainForm = GetArgument<IZydeskForm>();
      colorProvider = GetArgument<CalendarItemColorProvider>();
      langconf = GetArgument<LanguageConfig>();
      LocateFreeTimeForm locateForm = GetArgument<LocateFreeTimeForm>();
      mainlayouthandler = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
      // These two handlers bracket a layout load. The grid source stays in LayoutHandlerLoading
      // mode while stored item states are restored, then it returns to Normal and is invalidated
      // once.
      mainlayouthandler.BeforeLoadItems += mainlayouthandler_BeforeLoadItems;
      mainlayouthandler.ItemsLoaded += mainlayouthandler_ItemsLoaded;
      // The component hands itself out as its own data object.
      data = this;

      // Each toggle gets an item id and the localized time shortcut group. FindAvailableTime uses
      // the calendar group and lives only in a local variable, reaching the user through its
      // toolbar button and its Actions menu entry.
      paintSubject = new PaintSubject("time_paint_subject", langconf.EntryString(LanguageIdentifiers.shortcutgroup_time), calendaritemcolumn, painter);
      hidepreviousappointments = new HidePreviousAppointments("time_paint_hideprevious", langconf.EntryString(LanguageIdentifiers.shortcutgroup_time), itemDataProvider, itemSubjectColumn, calendaritemcolumn, painter);
      // Hiding earlier appointments needs both columns repainted and the painter's user relations
      // rebuilt. See hidepreviousappointments_CheckedChanged.
      hidepreviousappointments.CheckedChanged += hidepreviousappointments_CheckedChanged;
      paintHourLines = new PaintHourLines("time_paint_hour_lines", langconf.EntryString(LanguageIdentifiers.shortcutgroup_time), calendaritemcolumn, painter, gant);
      paintWithGrading = new PaintWithGrading("time_paint_with_grading", langconf.EntryString(LanguageIdentifiers.shortcutgroup_time), calendaritemcolumn, painter);
      showBusyLine = new ShowBusyLine("time_show_busy_line", langconf.EntryString(LanguageIdentifiers.shortcutgroup_time), calendaritemcolumn, painter, gant);
      showOnlyIfAppointment = new ShowOnlyIfAppointment("time_show_only_if_appointment", langconf.EntryString(LanguageIdentifiers.shortcutgroup_time), calendaritemcolumn, painter, gant);
      showLegends = new ShowLegends("time_show_legends", langconf.EntryString(LanguageIdentifiers.shortcutgroup_time), calendaritemcolumn, painter, form);
      FindAvailableTime findAvailableTime = new FindAvailableTime("time_find_available_time", langconf.EntryString(LanguageIdentifiers.shortcutgroup_calendar), calendaritemcolumn, painter, locateForm, langconf, datepicker, mainForm as ZydeskForm);
      // Toggling this filter changes which users survive Source_BeforeCollectionSet, so its
      // handler invalidates the source and updates the filter notifier.
      showOnlyIfAppointment.CheckedChanged += showOnlyIfAppointment_CheckedChanged;
      // A new date selection changes the range of the appointment lookup, so the source is rebuilt
      // while the grid selection is kept.
      datepicker.SelectionChanged += datepicker_SelectionChanged;

      hidepreviousappointments.Text = langconf.EntryString(LanguageIdentifiers.time_gantt_button_hidepreviousappointment);
      paintSubject.Text = langconf.EntryString(LanguageIdentifiers.time_gantt_button_showsubject);
      paintHourLines.Text = langconf.EntryString(LanguageIdentifiers.time_gantt_button_showhourlines);
      paintWithGrading.Text = langconf.EntryString(LanguageIdentifiers.time_gantt_button_paintwithgrading);
      showBusyLine.Text = langconf.EntryString(LanguageIdentifiers.time_gantt_button_showbusyline);
      showOnlyIfAppointment.Text = langconf.EntryString(LanguageIdentifiers.time_gantt_button_showonlyifappointment);
      // Ampersands are stripped and an ellipsis is appended. For example, a menu text "F&ind"
      // would become "Find...".
      findAvailableTime.Text = langconf.EntryString(LanguageIdentifiers.menu_actions_find_available_time).Replace("&", "") + "...";
      showLegends.Text = langconf.EntryString(LanguageIdentifiers.time_gantt_button_showLegends);

      options = new ToolStripDropDownButton();
      options.Text = langconf.EntryString(LanguageIdentifiers.gantt_button_options);
      // When the admin hides subjects, the item is never added and painter.PaintSubject is forced
      // off, so no menu entry exists to turn subjects back on.
      if (!timeConfig.Admin.HideSubject)
        options.DropDownItems.Add(paintSubject.ToToolStripMenuItem());
      else
        painter.PaintSubject = false;
      // Added after the optional subject item, so the subject item is at index 0 whenever it is
      // present.
      options.DropDownItems.Add(paintHourLines.ToToolStripMenuItem());
      options.DropDownItems.Add(paintWithGrading.ToToolStripMenuItem());
      options.DropDownItems.Add(showBusyLine.ToToolStripMenuItem());
      options.DropDownItems.Add(showLegends.ToToolStripMenuItem());
      options.DropDownItems.Add(showOnlyIfAppointment.ToToolStripMenuItem());
      options.DropDownItems.Add(hidepreviousappointments.ToToolStripMenuItem());

      displaybutton = new DisplayhoursToolDropDownButton(langconf.EntryString(LanguageIdentifiers.gantt_button_displayhours));
      displaybutton.DisplayRangeChanged += displaybutton_DisplayRangeChanged;
      displaybutton.DisplayText = langconf.EntryString(LanguageIdentifiers.gantt_button_displayhours);

      userfilterbutton = new UserFilterToolDropDownButton();
      userfilterbutton.SourceText = langconf.EntryString(LanguageIdentifiers.gantt_button_source);
      allText = langconf.EntryString(LanguageIdentifiers.gantt_button_source_all);
      personsText = langconf.EntryString(LanguageIdentifiers.gantt_button_source_persons);
      resourcesText = langconf.EntryString(LanguageIdentifiers.gantt_button_source_resources);
      roomsText = langconf.EntryString(LanguageIdentifiers.gantt_button_source_rooms);
      // The four user-type entries. ClickFilterItem selects All as the starting filter before this
      // class attaches its FilterChanged handler further down.
      userfilterbutton.AddDropDownButton(UserFilterToolDropDownButton.FilterType.All, allText);
      userfilterbutton.AddDropDownButton(UserFilterToolDropDownButton.FilterType.Persons, personsText);
      userfilterbutton.AddDropDownButton(UserFilterToolDropDownButton.FilterType.Resources, resourcesText);
      userfilterbutton.AddDropDownButton(UserFilterToolDropDownButton.FilterType.Rooms, roomsText);
      userfilterbutton.ClickFilterItem(UserFilterToolDropDownButton.FilterType.All);

      // Builds the legend items. It needs form, painter, colorProvider and mainlayouthandler,
      // which are all set above.
      UpdateDynItems();

      columnsortbutton = new ColumnSortToolDropDownButton();
      columnsortbutton.SourceText = langconf.EntryString(LanguageIdentifiers.gantt_button_columnsort_source, "Sort by");
      nameText = langconf.EntryString(LanguageIdentifiers.gantt_button_columnsort_source_name, "Name");
      departmentText = langconf.EntryString(LanguageIdentifiers.gantt_button_columnsort_source_department, "Department");
      officenameText = langconf.EntryString(LanguageIdentifiers.gantt_button_columnsort_source_officename, "Officename");
      organizationText = langconf.EntryString(LanguageIdentifiers.gantt_button_columnsort_source_organization, "Organization");
      reverseText = langconf.EntryString(LanguageIdentifiers.gantt_button_columnsort_source_reverseorder, "Reverse order");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Default, nameText);
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Organization, organizationText);
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Department, departmentText);
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Office, officenameText);
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Reverse, reverseText);
      // From here on the captions are fixed English text, not localized entries.
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Keyword, "Keywords");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Managed, "Managed");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Email, "Email");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Title, "Title");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.OfficeNumber, "Office Number");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.MobileNumber, "Mobile Number");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.LyncNumber, "Lync Number");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ShortNumber, "Short Number");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Company, "Company");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.Custom01, "Custom");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseOrganization, "Reverse Organization");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseDepartment, "Reverse Department");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseOffice, "Reverse Officename");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseKeyword, "Reverse Keywords");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseManaged, "Reverse Managed");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseEmail, "Reverse Email");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseTitle, "Reverse Title");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseOfficeNumber, "Reverse Office Number");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseMobileNumber, "Reverse Mobile Number");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseLyncNumber, "Reverse Lync Number");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseShortNumber, "Reverse Short Number");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseCompany, "Reverse Company");
      columnsortbutton.AddDropDownButton(ColumnSortToolDropDownButton.SortType.ReverseCustom01, "ReverseCustom");
      // Starts with name order. Like the user filter, this runs before
      // columnsortbutton_FilterChanged is attached.
      columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Default);

      // Registration order sets the toolbar order: options, user filter, display hours, find
      // available time, with separators between them. columnsortbutton is not put on the toolbar
      // here.
      form.RegisterToolStripItem(options);
      form.RegisterToolStripSeparator(new ToolStripSeparator());
      form.RegisterToolStripItem(userfilterbutton);
      form.RegisterToolStripSeparator(new ToolStripSeparator());
      form.RegisterToolStripItem(displaybutton);
      form.RegisterToolStripSeparator(new ToolStripSeparator());
      form.RegisterToolStripItem(findAvailableTime.ToToolStripButton());

      columnsortbutton.FilterChanged += columnsortbutton_FilterChanged;
      userfilterbutton.FilterChanged += userfilterbutton_FilterChanged;

      // Each toggle is wrapped in a MainGantt layout handler under a fixed key string.
      // RegisterItem wraps foreign items the same way, using their ItemID as the key.
      mainlayouthandler.Register(new ToolStripItemLayoutHandler(paintSubject, LayoutFamily.MainGantt, "toolstripitempaintsubject"));
      mainlayouthandler.Register(new ToolStripItemLayoutHandler(paintHourLines, LayoutFamily.MainGantt, "toolstripitempainthourlines"));
      mainlayouthandler.Register(new ToolStripItemLayoutHandler(paintWithGrading, LayoutFamily.MainGantt, "toolstripitempaintwithgrading"));
      mainlayouthandler.Register(new ToolStripItemLayoutHandler(showBusyLine, LayoutFamily.MainGantt, "showbusyline"));
      mainlayouthandler.Register(new ToolStripItemLayoutHandler(showOnlyIfAppointment, LayoutFamily.MainGantt, "showonlyifappointment"));
      mainlayouthandler.Register(new ToolStripItemLayoutHandler(showLegends, LayoutFamily.MainGantt, "showlegends"));
      mainlayouthandler.Register(new ToolStripItemLayoutHandler(hidepreviousappointments, LayoutFamily.MainGantt, "toolstripitemhidepreviousappointments"));
      // These three buttons are passed to Register directly instead of being wrapped in a
      // ToolStripItemLayoutHandler.
      mainlayouthandler.Register(displaybutton);
      mainlayouthandler.Register(userfilterbutton);
      mainlayouthandler.Register(columnsortbutton);

      mainForm.RegisterToolStripMenuItem(MenuStripPath.Actions, findAvailableTime.ToToolStripMenuItem());

      // Created only here, so RegisterItem and Items depend on Init having run.
      foreignItems = new List<ToolStripItemProvider>();

      // At this point the drop-down holds only the built-in items: six, or seven when the subject
      // item is shown. Each of their check changes is forwarded through ItemChanged.
      foreach (ToolStripMenuItem menuItem in options.DropDownItems)
        menuItem.CheckedChanged += ToolStripItemChanged;

      // Brings the notifier in line with the starting state of showOnlyIfAppointment.
      UpdateFilterNotifier();

      GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += cToolStripItems_Apply;

      string sortingGroup = langconf.EntryString(LanguageIdentifiers.time_shortcut_sorting_group, "Sorting");

      // These providers are not added to any toolbar or menu in this class. They are created with
      // no image and with the shortcut from timeConfig, and each CheckedChanged goes to
      // SortingButtons.
      defaultsortprovider = new ToolStripItemProvider("actions_default_sorting", sortingGroup, langconf.EntryString(LanguageIdentifiers.time_shortcut_default_sorting, "Toggle name sorting"), (Image)null, timeConfig.Shortcuts.DefaultSorting);
      defaultsortprovider.CheckedChanged += SortingButtons;

      organizationsortprovider = new ToolStripItemProvider("actions_organization_sorting", sortingGroup, langconf.EntryString(LanguageIdentifiers.time_shortcut_organization_sorting, "Toggle organization sorting"), (Image)null, timeConfig.Shortcuts.OrganizationSorting);
      organizationsortprovider.CheckedChanged += SortingButtons;

      officenameortprovider = new ToolStripItemProvider("actions_officename_sorting", sortingGroup, langconf.EntryString(LanguageIdentifiers.time_shortcut_officename_sorting, "Toggle officename sorting"), (Image)null, timeConfig.Shortcuts.OfficenameSorting);
      officenameortprovider.CheckedChanged += SortingButtons;

      departmentsortprovider = new ToolStripItemProvider("actions_department_sorting", sortingGroup, langconf.EntryString(LanguageIdentifiers.time_shortcut_department_sorting, "Toggle department sorting"), (Image)null, timeConfig.Shortcuts.DepartmentSorting);
      departmentsortprovider.CheckedChanged += SortingButtons;

      companysortprovider = new ToolStripItemProvider("actions_company_sorting", sortingGroup, langconf.EntryString(LanguageIdentifiers.time_shortcut_company_sorting, "Toggle company sorting"), (Image)null, timeConfig.Shortcuts.CompanySorting);
      companysortprovider.CheckedChanged += SortingButtons;

      custom01sortprovider = new ToolStripItemProvider("actions_custom01_sorting", sortingGroup, langconf.EntryString(LanguageIdentifiers.time_shortcut_custom01_sorting, "Toggle custom sorting"), (Image)null, timeConfig.Shortcuts.Custom01Sorting);
      custom01sortprovider.CheckedChanged += SortingButtons;

      keywordsortprovider = new ToolStripItemProvider("actions_keyword_sorting", sortingGroup, langconf.EntryString(LanguageIdentifiers.time_shortcut_keyword_sorting, "Toggle keyword sorting"), (Image)null, timeConfig.Shortcuts.KeywordSorting);
      keywordsortprovider.CheckedChanged += SortingButtons;
    }

    /// <summary>
    /// Treats a checked sort provider as a one-shot trigger. The call is re-queued onto the form's
    /// UI thread with BeginInvoke when needed. The provider's ItemID then toggles between a sort
    /// type and its reverse, and the provider is unchecked again. If unchecking raises
    /// CheckedChanged, the Checked test makes that second call do nothing.
    /// </summary>
    void SortingButtons(Object sender, EventArgs e)
    {
      ToolStripItemProvider sortControl = sender as ToolStripItemProvider;
      if (form.InvokeRequired)
        form.BeginInvoke(new MethodInvoker(() => SortingButtons(sender, e))); 
      else {
        if (sortControl.Checked) {
          // Example: with Filter at Organization, the organization shortcut selects
          // ReverseOrganization. Pressing it again selects Organization. From any other filter,
          // such as Department, it selects Organization.
          switch (sortControl.ItemID) {
            //filton name
            case "actions_default_sorting":
              if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Default)
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Reverse);
              else
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Default);
                break;
           
            //filton organization
            case "actions_organization_sorting":
              if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Organization)
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseOrganization);
              else
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Organization);
                break;
            
            //filton officename
            case "actions_officename_sorting":
              if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Office)
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseOffice);
              else
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Office);
              break;

            //filton department
            case "actions_department_sorting":
              if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Department)
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseDepartment);
              else
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Department);
                break;

            //filter on company
            case "actions_company_sorting":
              if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Company)
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseCompany);
              else
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Company);
                break;

            //filter on custom01
            case "actions_custom01_sorting":
              if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Custom01)
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseCustom01);
              else
                  columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Custom01);
              break;

            //filton keywords
            case "actions_keyword_sorting":
              if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Keyword)
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseKeyword);
              else
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Keyword);
                break;

            //reverse
            case "actions_reverse_sorting":
              if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Reverse)
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Default);
              else
                columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Reverse);
              break;
          }
          (sender as ToolStripItemProvider).Checked = false;
        }
      }
    }

    /// <summary>
    /// Rereads every sort shortcut from timeConfig so the tooltips match keys that were changed in
    /// the configuration.
    /// </summary>
    private void UpdateShortcuts()
    {
      defaultsortprovider.UpdateTooltipShortcut(timeConfig.Shortcuts.DefaultSorting);
      organizationsortprovider.UpdateTooltipShortcut(timeConfig.Shortcuts.OrganizationSorting);
      officenameortprovider.UpdateTooltipShortcut(timeConfig.Shortcuts.OfficenameSorting);
      departmentsortprovider.UpdateTooltipShortcut(timeConfig.Shortcuts.DepartmentSorting);
      companysortprovider.UpdateTooltipShortcut(timeConfig.Shortcuts.CompanySorting);
      custom01sortprovider.UpdateTooltipShortcut(timeConfig.Shortcuts.Custom01Sorting);
      keywordsortprovider.UpdateTooltipShortcut(timeConfig.Shortcuts.KeywordSorting);
    }

    /// <summary>
    /// Called when the configuration is applied. Shortcut tooltips are refreshed, and the
    /// paint-subject item is inserted or removed to match Admin.HideSubject. Exceptions are logged
    /// and not rethrown.
    /// </summary>
    void cToolStripItems_Apply(object sender, EventArgs e)
    {
      try
      {
        UpdateShortcuts();

        // Compares "should be shown" (HideSubject is false) with "is shown" (index 0 has the
        // subject caption). Example: HideSubject becomes true while the item is at index 0, so
        // index 0 is removed. HideSubject becomes false while it is missing, so it is inserted at
        // 0. Nothing changes when the two agree.
        if ((!timeConfig.Admin.HideSubject) != (options.DropDownItems[0].Text == paintSubject.Text))
          if (!timeConfig.Admin.HideSubject)
            options.DropDownItems.Insert(0, paintSubject.ToToolStripMenuItem());
          else
            options.DropDownItems.RemoveAt(0);
      }
      catch (Exception ex)
      {
        Log.LogExceptionLowLevel(logId, "cToolStripItems_Apply error: ", ex);
      }
    }

    /// <summary>
    /// Re-raises ItemChanged with the original sender, so listeners can tell which item changed.
    /// </summary>
    void ToolStripItemChanged(object sender, EventArgs e)
    {
      if (changedItem != null)
        changedItem(sender, e);
    }

    /// <summary>
    /// Switches the grid source into its layout-loading mode before stored layout items are
    /// applied.
    /// </summary>
    void mainlayouthandler_BeforeLoadItems(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
    {
      gant.Grid.GridSource.Mode = GridSourceCollectionMode.LayoutHandlerLoading;
    }

    void mainlayouthandler_ItemsLoaded(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
    {
      // Back in Normal mode, a single Invalidate applies all the restored settings at once.
      gant.Grid.GridSource.Mode = GridSourceCollectionMode.Normal;
      gant.Grid.GridSource.Invalidate();
    }

    /// <summary>
    /// Repaints both calendar columns, then calls painter.SetRelations again for every user
    /// currently in the source. Each user is looked up as a CalendarUser by its Id.
    /// </summary>
    private void hidepreviousappointments_CheckedChanged(object sender, EventArgs e)
    {
      calendaritemcolumn.Invalidate();
      itemSubjectColumn.Invalidate();
      foreach (var user in form.Source.Collection)
      {
        var calUser = Brivevan.Cs.Mod.Calendar.CalendarUser.FromUserID(user.Id);
        painter.SetRelations(calUser);
      }

    }

    /// <summary>
    /// Enumerates all ToolStripItems in this component.
    /// </summary>
    public IEnumerable<ToolStripItemProvider> Items
    {
      // A lazy iterator: the seven built-in toggles come first, then foreign items in registration
      // order. paintSubject is yielded even when it is hidden from the options menu. Calling
      // RegisterItem while this is being enumerated modifies foreignItems, and the List enumerator
      // then throws InvalidOperationException.
      get
      {
        yield return paintSubject;
        yield return paintHourLines;
        yield return paintWithGrading;
        yield return showBusyLine;
        yield return showOnlyIfAppointment;
        yield return showLegends;
        yield return hidepreviousappointments;
        foreach (ToolStripItemProvider item in foreignItems)
        {
          yield return item;
        }
      }
    }

    /// <summary>
    /// Registers a ToolStripItem in the options drop down
    /// </summary>
    /// <param name="item">The toolstrip item</param>
    public void RegisterItem(ToolStripItemProvider item)
    {
      // Foreign items are appended after the built-ins, so the subject item's index 0 position
      // used by cToolStripItems_Apply is unchanged. The item is hooked to ItemChanged, stored for
      // Items and registered for layout under its ItemID before OptionsItemRegistered is raised.
      options.DropDownItems.Add(item.ToToolStripMenuItem());
      item.CheckedChanged += ToolStripItemChanged;
      foreignItems.Add(item);
      mainlayouthandler.Register(new ToolStripItemLayoutHandler(item, LayoutFamily.MainGantt, item.ItemID));
      if (optionsItemRegistered != null) optionsItemRegistered(this, EventArgs.Empty);
    }
    
    /// <summary>
    /// Sets ClearSelectedOnSourceUpdate to false just for this invalidation, so a date change keeps
    /// the grid selection. The caller's previous value is restored afterwards.
    /// </summary>
    private void datepicker_SelectionChanged(object sender, CalendarEventArgs e)
    {
      bool clearSelected = gant.Grid.ClearSelectedOnSourceUpdate;
      gant.Grid.ClearSelectedOnSourceUpdate = false;
      gant.Source.Invalidate();
      gant.Grid.ClearSelectedOnSourceUpdate = clearSelected;
    }
    
    /// <summary>
    /// Rebuilds the user collection, because this toggle decides whether the appointment filter
    /// runs, then shows or removes its notice.
    /// </summary>
    private void showOnlyIfAppointment_CheckedChanged(object sender, EventArgs e)
    {
      gant.Source.Invalidate();

      UpdateFilterNotifier();
    }

    /// <summary>
    /// Adds or removes the same localized string, so a later RemoveFilter matches the text added
    /// earlier.
    /// </summary>
    private void UpdateFilterNotifier()
    {
      if (showOnlyIfAppointment.Checked)
        filterNotifier.AddFilter(langconf.EntryString(LanguageIdentifiers.time_preferences_display_only_show_if_appointment));
      else
        filterNotifier.RemoveFilter(langconf.EntryString(LanguageIdentifiers.time_preferences_display_only_show_if_appointment));
    }

    /// <summary>
    /// The new filter is only read when the collection is rebuilt, so invalidating the source is
    /// enough.
    /// </summary>
    private void userfilterbutton_FilterChanged(object sender, EventArgs e)
    {
      gant.Source.Invalidate();
    }

    /// <summary>
    /// The new sort type is only read when the collection is rebuilt, so invalidating the source is
    /// enough.
    /// </summary>
    private void columnsortbutton_FilterChanged(object sender, EventArgs e)
    {
      gant.Source.Invalidate();
    }
    
    /// <summary>
    /// Filters and orders the incoming users in three steps: by user type, then by appointments
    /// when showOnlyIfAppointment is checked, then by the sort type. The appointment lookup
    /// receives e.Collection after the type filter has run, so it only sees the users that remain.
    /// Sorting comes last, so it orders only the survivors.
    /// </summary>
    private void Source_BeforeCollectionSet(object sender, GridSourceCollectionEventArgs<Brivevan.Cs.Mod.User.User> e)
    {
      if(Log.EnableExtendedLog) Log.LogOkLowLevel(logId, "Source_BeforeCollectionSet start");
      // The button caption is updated on every rebuild. An unknown filter value leaves both the
      // caption and the collection unchanged.
      switch (this.userfilterbutton.Filter)
      {
        case UserFilterToolDropDownButton.FilterType.All:
          userfilterbutton.Text = allText;
          break;
        case UserFilterToolDropDownButton.FilterType.Persons:
          userfilterbutton.Text = personsText;
          // Keeps only Person users. The Resources and Rooms cases below work the same way for
          // their types.
          e.RemoveAll(u => u.TypeName != UsrTypeName.Person);
          break;
        case UserFilterToolDropDownButton.FilterType.Resources:
          userfilterbutton.Text = resourcesText;
          e.RemoveAll(u => u.TypeName != UsrTypeName.Resource);
          break;
        case UserFilterToolDropDownButton.FilterType.Rooms:
          userfilterbutton.Text = roomsText;
          e.RemoveAll(u => u.TypeName != UsrTypeName.Room);
          break;
        default:
          break;
      }

      if (showOnlyIfAppointment.Checked)
      {
        // Collects only the templates the painter marks true in Checkedcolorrows, which are the
        // legend entries that are switched on.
        List<ColorTemplate> checkedColors = new List<ColorTemplate>();
        foreach (ColorTemplate template in painter.Checkedcolorrows.Keys)
        {
          if (painter.Checkedcolorrows[template])
            checkedColors.Add(template);
        }
        // The lookup covers the date range selected in the calendar, so changing the selection
        // changes which users remain; datepicker_SelectionChanged invalidates the source for this reason.
        var include = calendaritemprovider.TryMsRequest(this.datepicker.Selection, checkedColors, e.Collection);
        // Users whose Id is not in the lookup result are dropped from the collection.
        e.RemoveAll(u => !include.Contains(u.Id));
      }

      // Stays true for every listed type, including Default, which keeps the incoming order but
      // still marks the users column. Only a value with no case here leaves the selected column
      // untouched.
      bool SortingApplied = true;
      switch (this.columnsortbutton.Filter)
      {
        case ColumnSortToolDropDownButton.SortType.Default:
          break;
        case ColumnSortToolDropDownButton.SortType.Reverse:
          e.SortBy(new ReversetOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Organization:
          e.SortBy(new OrganizationOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseOrganization:
          e.SortBy(new OrganizationReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Office:
          e.SortBy(new OfficeNameOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseOffice:
          e.SortBy(new OfficeNameReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Department:
          e.SortBy(new DepartmentOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseDepartment:
          e.SortBy(new DepartmentReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Keyword:
          // The keyword sorter is chosen per rebuild from UserConfig's SortKeywords setting. The
          // reverse case does the same.
          if (GetArgument<UserConfig>().Display.Configurator.SortKeywords)
            e.SortBy(new KeywordsSortedOrdering());
          else
            e.SortBy(new KeywordsOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseKeyword:
          if (GetArgument<UserConfig>().Display.Configurator.SortKeywords)
            e.SortBy(new KeywordsSortedReverseOrdering());
          else
            e.SortBy(new KeywordsReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Managed:
          e.SortBy(new ManagerOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseManaged:
          e.SortBy(new ManagerReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Email:
          e.SortBy(new SmtpOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseEmail:
          e.SortBy(new SmtpReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Title:
          e.SortBy(new TitleOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseTitle:
          e.SortBy(new TitleReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.OfficeNumber:
          e.SortBy(new OfficePhonenumberOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseOfficeNumber:
          e.SortBy(new OfficePhonenumberReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.MobileNumber:
          e.SortBy(new MobilePhonenumberOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseMobileNumber:
          e.SortBy(new MobilePhonenumberReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.LyncNumber:
          e.SortBy(new LyncNumberOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseLyncNumber:
          e.SortBy(new LyncNumberReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ShortNumber:
          e.SortBy(new ShortPhonenumberOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseShortNumber:
          e.SortBy(new ShortPhonenumberReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Company:
          e.SortBy(new CompanyOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseCompany:
          e.SortBy(new CompanyReverseOrdering());
          break;
        case ColumnSortToolDropDownButton.SortType.Custom01:
          e.SortBy(new Custom01Ordering());
          break;
        case ColumnSortToolDropDownButton.SortType.ReverseCustom01:
          e.SortBy(new Custom01ReverseOrdering());
          break;
        default:
          SortingApplied = false;
          break;
      }
      if (SortingApplied)
      {
        // Marks the column that matches the sort, for example Title or ReverseTitle marks
        // "gantcolumnuser_title".
        gant.Grid.SetSelectedColumn(ColumnSortTypeToColumnId(this.columnsortbutton.Filter));
      }
      if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, "Source_BeforeCollectionSet end");
    }

    /// <summary>
    /// Copies the new hours range into the painter and calls itemDataProvider.ClearAll, then
    /// repaints both calendar columns with the new range.
    /// </summary>
    private void displaybutton_DisplayRangeChanged(object sender, EventArgs e)
    {
      painter.DisplayHoursFrom = displaybutton.DisplayFromHour;
      painter.DisplayHoursTo = displaybutton.DisplayToHour;

      itemDataProvider.ClearAll();
      calendaritemcolumn.Invalidate();
      itemSubjectColumn.Invalidate();
    }

    /// <summary>
    /// Lookup table matching the available sorting options to the gant grid columnIds. This is needed to display the sorting arrows in the correct column
    /// </summary>
    /// <param name="sortType"></param>
    /// <returns></returns>
    private string ColumnSortTypeToColumnId(ColumnSortToolDropDownButton.SortType sortType)
    {
      // Maps each sort type and its reverse to one grid column id. This is the reverse of the
      // mapping in Grid_ColumnHeaderClicked. Types with no case here give an empty string.
      string columnId = "";

      switch (sortType)
      {
        case ColumnSortToolDropDownButton.SortType.Default:
        case ColumnSortToolDropDownButton.SortType.Reverse:
          columnId = "gantcolumnusers";
          break;
        case ColumnSortToolDropDownButton.SortType.Company:
        case ColumnSortToolDropDownButton.SortType.ReverseCompany:
          columnId = "gantcolumnuser_company";
          break;
        case ColumnSortToolDropDownButton.SortType.Custom01:
        case ColumnSortToolDropDownButton.SortType.ReverseCustom01:
          columnId = "gantcolumnuser_custom01";
          break;
        case ColumnSortToolDropDownButton.SortType.Department:
        case ColumnSortToolDropDownButton.SortType.ReverseDepartment:
          columnId = "gantcolumnuser_department";
          break;
        case ColumnSortToolDropDownButton.SortType.Organization:
        case ColumnSortToolDropDownButton.SortType.ReverseOrganization:
          columnId = "gantcolumnuser_organization";
          break;
        case ColumnSortToolDropDownButton.SortType.Keyword:
        case ColumnSortToolDropDownButton.SortType.ReverseKeyword:
          columnId = "gantcolumnuser_keywords";
          break;
        case ColumnSortToolDropDownButton.SortType.Office:
        case ColumnSortToolDropDownButton.SortType.ReverseOffice:
          columnId = "gantcolumnuser_officename";
          break;
        case ColumnSortToolDropDownButton.SortType.Managed:
        case ColumnSortToolDropDownButton.SortType.ReverseManaged:
          columnId = "gantcolumnuser_managedby";
          break;
        case ColumnSortToolDropDownButton.SortType.Email:
        case ColumnSortToolDropDownButton.SortType.ReverseEmail:
          columnId = "gantcolumnuser_smtpaddress";
          break;
        case ColumnSortToolDropDownButton.SortType.Title:
        case ColumnSortToolDropDownButton.SortType.ReverseTitle:
          columnId = "gantcolumnuser_title";
          break;
        case ColumnSortToolDropDownButton.SortType.OfficeNumber:
        case ColumnSortToolDropDownButton.SortType.ReverseOfficeNumber:
          columnId = "gantcolumnuser_officephone";
          break;
        case ColumnSortToolDropDownButton.SortType.MobileNumber:
        case ColumnSortToolDropDownButton.SortType.ReverseMobileNumber:
          columnId = "gantcolumnuser_mobilephone";
          break;
        case ColumnSortToolDropDownButton.SortType.LyncNumber:
        case ColumnSortToolDropDownButton.SortType.ReverseLyncNumber:
          columnId = "gantcolumnuser_lyncnumber";
          break;
        case ColumnSortToolDropDownButton.SortType.ShortNumber:
        case ColumnSortToolDropDownButton.SortType.ReverseShortNumber:
          columnId = "gantcolumnuser_shortphonenumber";
          break;
        default:
          break;
      }

      return columnId;
    }

    /// <summary>
    /// Registrers columnheader clicks in the gant and redirects them to the sorting button menu
    /// </summary>
    private void Grid_ColumnHeaderClicked(object sender, GridSourceCollectionEventArgs<Brivevan.Cs.Mod.User.User> e, string columnId)
    {       
      // A header click toggles that column's sort. If the column is already sorted ascending it
      // switches to the reverse, and otherwise it selects ascending. Example: clicking the title
      // header with Filter at Title gives ReverseTitle, and clicking it from ReverseTitle or any
      // other sort gives Title. Extended text, extended contact, phone-operator and unknown
      // columns are ignored.
      switch (columnId)
      {
        case "gantcolumnusers":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Default)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Reverse);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Default);
          }
          break;
        case "gantcolumnuser_company":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Company)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseCompany);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Company);
          }
          break;
        case "gantcolumnuser_custom01":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Custom01)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseCustom01);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Custom01);
          }
          break;
        case "gantcolumnuser_department":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Department)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseDepartment);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Department);
          }
          break;
        case "gantcolumnuser_organization":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Organization)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseOrganization);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Organization);
          }
          break;
        case "gantcolumnuser_keywords":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Keyword)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseKeyword);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Keyword);
          }
          break;
        case "gantcolumnuser_officename":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Office)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseOffice);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Office);
          }
          break;
        case "gantcolumnuser_managedby":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Managed)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseManaged);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Managed);
          }
          break;
        case "gantcolumnuser_smtpaddress":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Email)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseEmail);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Email);
          }
          break;
        case "gantcolumnuser_title":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.Title)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseTitle);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.Title);
          }
          break;
        case "gantcolumnuser_extendedtext":
          break;
        case "gantcolumnuser_extendedcontact":
          break;
        case "gantcolumnuser_officephone":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.OfficeNumber)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseOfficeNumber);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.OfficeNumber);
          }
          break;
        case "gantcolumnuser_mobilephone":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.MobileNumber)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseMobileNumber);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.MobileNumber);
          }
          break;
        case "gantcolumnuser_lyncnumber":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.LyncNumber)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseLyncNumber);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.LyncNumber);
          }
          break;
        case "gantcolumnuser_shortphonenumber":
          if (columnsortbutton.Filter == ColumnSortToolDropDownButton.SortType.ShortNumber)
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ReverseShortNumber);
          }
          else
          {
            columnsortbutton.ClickFilterItem(ColumnSortToolDropDownButton.SortType.ShortNumber);
          }
          break;
        case "gantphonenumbercolumnoperator":
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Updates the dynamic colors options
    /// </summary>
    private void UpdateDynItems()
    {
      // Rebuilds the legend from the current color templates. The old items are unregistered from
      // the form and the layout handler, the lists and the painter rows are cleared, and then one
      // item is created per template.
      form.UnregisterLegends(dyntoolstripitems.ToArray());

      foreach (LegendItem tsmi in dyntoolstripitems)
      {
        if (layoutprovideritems.ContainsKey(tsmi))
          mainlayouthandler.Unregister(layoutprovideritems[tsmi]);
      }

      dyntoolstripitems.Clear();
      layoutprovideritems.Clear();
      painter.ClearCLRows();
      foreach (ColorTemplate template in this.colorProvider.Templates)
      {
        LegendItem tsmi = new LegendItem(template.Description, template.BackColor);
        tsmi.Tag = template;
        tsmi.LabelFont = new Font("Tahoma", 8);
        tsmi.MaxHeight = 14;
        tsmi.ForeColor = template.ForeColor;
        tsmi.CheckedChanged += this.item_CheckedChanged;
        // Each template's row starts hidden in the painter, including templates that are later
        // skipped as duplicates.
        this.painter.HideCLRow(template);

        bool allreadyexists = false;
        foreach (LegendItem item in dyntoolstripitems)
        {
          // A template whose description matches an existing label, ignoring case, gets no legend
          // entry of its own. The existing item passes its checked state to this one through
          // SetIsChecked, and this one's CheckedChanged goes to item_CheckedChanged. Example:
          // templates "Meeting" and "meeting" share one legend entry. Empty labels are not matched
          // here.
          if (!String.IsNullOrEmpty(item.LabelText) && item.LabelText.ToLower().Equals(template.Description.ToLower()))
          {
            item.CheckedChanged += (object o, EventArgs e) => tsmi.SetIsChecked((o as LegendItem).IsChecked);
            allreadyexists = true;
            break;
          }
        }
        if (allreadyexists)
          continue;

        // Layout key built from the label with each single quote doubled. For example, a label
        // O'Neil gives "legenditemgantt_dyncat_O''Neil".
        var legenditemlayouthandler = new LegendItemLayoutHandler(tsmi, LayoutFamily.MainGantt, "legenditemgantt_dyncat_" + tsmi.LabelText.Replace("'", "''"));
        bool allreadyinstance = false;
        // Compares labels with no empty-label guard, so this also catches a second template with
        // an empty description. That template is logged as a warning and skipped.
        foreach (LegendItem item in dyntoolstripitems)
        {
          if (item.LabelText.ToLower() == tsmi.LabelText.ToLower())
          {
            Log.LogWarningLowLevel(logId, String.Format("UpdateDynItems. item.LabelText = {0} already Registered. Rename in Admin Portal!", tsmi.LabelText));
            allreadyinstance = true;
            break;
          }
        }
        if (allreadyinstance)
          continue;

        // Registered for layout and remembered in the map, so the next rebuild can unregister it.
        dyntoolstripitems.Add(tsmi);
        mainlayouthandler.Register(legenditemlayouthandler);
        layoutprovideritems.Add(tsmi, legenditemlayouthandler);
      }

      form.RegisterLegends(dyntoolstripitems.ToArray());
    }

    /// <summary>
    /// A legend check shows the template's painter row and enables the template, and an uncheck
    /// hides and disables it. A sender that is not a LegendItem skips that step but still triggers
    /// the redraw.
    /// </summary>
    private void item_CheckedChanged(object sender, EventArgs e)
    {
      LegendItem item = sender as LegendItem;
      if (item != null)
      {
        var template = item.Tag as ColorTemplate;

        if (item.IsChecked)
        {
          this.painter.ShowCLRow(template);
          this.colorProvider.EnableTemplate(template);
        }
        else
        {
          this.painter.HideCLRow(template);
          this.colorProvider.DisableTemplate(template);
        }
      }
      
      // With the appointment filter on, the checked colors decide which users survive
      // Source_BeforeCollectionSet, so the whole source is rebuilt. Otherwise repainting the
      // calendar column is enough.
      if (showOnlyIfAppointment.Checked)
        gant.Source.Invalidate();
      else
        calendaritemcolumn.Invalidate();
    }
    #endregion
  }
}
