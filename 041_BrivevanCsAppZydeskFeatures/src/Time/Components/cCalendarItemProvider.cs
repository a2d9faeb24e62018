/*
 * Creates the calendar item provider for the Time license from the SQL handler, the item parser
 * and the language configuration. The private Lang class adapts LanguageConfig to the provider's
 * ILang interface, which supplies the provider's absence error texts.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
  class cCalendarItemProvider : FeatureComponent<CalendarItemProvider>
  {
    public cCalendarItemProvider() : base(new [] {FeatureLicense.Time})
    {
      RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireFeatureComponent<CalendarItemParser, cCalendarItemParser>();
    }

    protected override void Init(out CalendarItemProvider data)
    {
      MsSqlHandler sqlHandler = GetArgument<MsSqlHandler>();
      LanguageConfig langconf = GetArgument<LanguageConfig>();
      CalendarItemParser parser = GetArgument<CalendarItemParser>();

      data = new CalendarItemProvider(sqlHandler, new Lang(langconf), parser);
    }

    /// <summary>
    /// Lang keeps a reference to the LanguageConfig instead of copying strings, so each property
    /// reads its entry at the moment it is accessed.
    /// </summary>
    private class Lang : CalendarItemProvider.ILang
    {
      private LanguageConfig langconf;

      public Lang(LanguageConfig langconf)
      {
        this.langconf = langconf;
      }

      /// <summary>
      /// These explicit interface implementations can only be reached through a
      /// CalendarItemProvider.ILang reference, not through Lang itself.
      /// </summary>
      string CalendarItemProvider.ILang.NoAbsenceInserted { get { return langconf.EntryString(LanguageIdentifiers.absence_error_no_absence_inserted); } }
      string CalendarItemProvider.ILang.NoSQLConnection { get { return langconf.EntryString(LanguageIdentifiers.absence_error_no_sql_connection); } }
      /// <summary>
      /// Only this entry passes a second argument, the literal "Absence not deleted", to
      /// EntryString.
      /// </summary>
      string CalendarItemProvider.ILang.NoAbsenceDeleted { get { return langconf.EntryString(LanguageIdentifiers.absence_error_no_absence_deleted, "Absence not deleted"); } }
    }
  }
}
