/*
 * Registers the trip planning settings page under administration and exposes its current values.
 * The constructor adds an endpoint node, creates text terminals for the regular expression and the
 * replacement and a checkbox for only-matches, then registers them with a test control on that
 * endpoint. The public properties read the terminals' values on each access, so callers see edits
 * without rebuilding this object.
 */
using System;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Config {
  public class TripPlanning {

    public string Regexp { get { return regexp.Value; } }
    public string Replace { get { return replace.Value; } }
    public bool OnlyMatches { get { return onlyMatches.Value; } }

    private readonly FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> regexp;
    private readonly FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> replace;
    private readonly FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> onlyMatches;

    public TripPlanning(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, Features.Configuration.ConfigurationStructure confStructure, Features.Language.Config.LanguageConfig langconf) {
      configuration.RegisterEndpointNode(confStructure.Base_Administration, langconf.EntryString(LanguageIdentifiers.user_settings_tripplanning), ConfigEndpoint.time_tripplanning);

      // Both text terminals store their values through the configuration's string entry handler.
      regexp = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.time_tripplanning, ConfigIDs.time_tripplanning_regexp, configuration.StringConfigEntryHandler);
      regexp.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_tripplanning_regular_expression);

      replace = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.time_tripplanning, ConfigIDs.time_tripplanning_replace, configuration.StringConfigEntryHandler);
      replace.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_tripplanning_replace);

      // The test control receives these same terminal objects, so it tests the values currently
      // entered rather than a copy.
      var test = new Test(regexp, replace, langconf);

      // The checkbox value is also stored through the string entry handler.
      onlyMatches = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.time_tripplanning, ConfigIDs.time_tripplanning_only_matches, configuration.StringConfigEntryHandler);
      onlyMatches.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_tripplanning_only_show_locations_matched_by_regular_expression);

      configuration.RegisterTerminal(ConfigEndpoint.time_tripplanning, regexp);
      configuration.RegisterTerminal(ConfigEndpoint.time_tripplanning, replace);
      configuration.RegisterTerminal(ConfigEndpoint.time_tripplanning, test);
      configuration.RegisterTerminal(ConfigEndpoint.time_tripplanning, onlyMatches);
    }

    /// <summary>
    /// Wraps a TripPlanningTestControl as a terminal with no configuration ID, so it stores
    /// nothing. It only links the control to the regexp and replace terminals through Init.
    /// </summary>
    private class Test : FormTerminals<ConfigEndpoint>.EmptyControl<TripPlanningTestControl> {
      public Test(FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> regexp, FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> replace, Features.Language.Config.LanguageConfig langconf)
        : base(ConfigEndpoint.time_tripplanning, new TripPlanningTestControl()) {
        ControlGet().Init(regexp, replace, langconf);
      }
    }
  }
}
