/*
 * Creates the calendar item color provider for the Time license from the configuration reader and
 * the code of the current language. Both inputs come from backend components that the constructor
 * requires.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
  public class cCalendarItemColorProvider : FeatureComponent<CalendarItemColorProvider>
  {
    public cCalendarItemColorProvider() : base(new []{FeatureLicense.Time})
    {
      RequireBackendComponent<ConfReader, cConfReader>();
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
    }

    protected override void Init(out CalendarItemColorProvider data)
    {
      ConfReader reader = GetArgument<ConfReader>();
      LanguageConfig langconf = GetArgument<LanguageConfig>();

      string currentLang = langconf.EntryString(LanguageIdentifiers.current_language_code, "");
      
      // The language code is read once here as a plain string, so the provider keeps the code that
      // was current at Init.
      data = new CalendarItemColorProvider(reader, currentLang);
    }
  }
}
