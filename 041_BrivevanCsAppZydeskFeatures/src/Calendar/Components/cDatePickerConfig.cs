using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar.Components
{
   /// <summary>
   /// Represents the componente that extends the configuration with Datepicker-configuration-data and that loads
   /// these data in Background.
   /// </summary>
   public class cDatePickerConfig : FeatureComponent<DatepickerConfig>
   {
      #region Constructur / Init
      /// <summary>
      /// Constructor without parameters.
      /// </summary>
      public cDatePickerConfig()
         : base( new FeatureLicense[]{ FeatureLicense.Time } )
      {
         // The calendar settings use the shared configurator, so the configuration component must
         // be set up first.
         RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
         RequireBackendComponent<LanguageConfig, cLanguageConfig>();
         RequireFeatureComponent<TimeConfig, cTimeConfig>();
      }

      /// <summary>
      /// <see cref="Component&lt;&gt;"/>
      /// </summary>
      /// <param name="data">The parameter <paramref name="data"/> used as output only and holds any 
      /// data returened from the child method.</param>
      protected override void Init( out DatepickerConfig data )
      {
         ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
         LanguageConfig langconfig = GetArgument<LanguageConfig>();
         TimeConfig timeConf = GetArgument<TimeConfig>();

         // Only the calendar part of the time configuration is passed to the date picker settings.
         data = new DatepickerConfig( configurator, langconfig, timeConf.Calendar );
      }
      #endregion
   }
}
