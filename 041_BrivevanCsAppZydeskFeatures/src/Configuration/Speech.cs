/*
 * Adds two options to the speech settings page, a queue-whisper checkbox and a whisper prefix text
 * box. Both store their values through the controller's string config entry handler, and read-only
 * properties expose each control's current value.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
  /// <summary>
  /// Owns no storage of its own; each value lives in its terminal and is loaded and saved by the
  /// configurator.
  /// </summary>
  public class Speech
  {
    #region public properties
    public bool EnableQueueWhispers
    {
      get
      {
        return this.usequeuewhispers.Value;
      }
    }
    public string WhisperPrefix
    {
      get
      {
        return this.whisperprefix.Value;
      }
    }
    #endregion
    #region public methods
    /// <summary>
    /// Each description is set before its terminal is registered, so the text is in place when the
    /// controller adds the terminal to the switch_speech page.
    /// </summary>
    public Speech(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf)
    {
      usequeuewhispers = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.switch_speech, ConfigIDs.switch_plantronics_usequeuewhispers, conf.StringConfigEntryHandler);
      whisperprefix = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.switch_speech, ConfigIDs.switch_plantronics_whisperprefix, conf.StringConfigEntryHandler);
      usequeuewhispers.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_usequeuewhispers, "Enable queue whispers");
      conf.RegisterTerminal(ConfigEndpoint.switch_speech, usequeuewhispers);
      whisperprefix.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_whisperprefix, "Enter the prefix for queue whispers");
      conf.RegisterTerminal(ConfigEndpoint.switch_speech, whisperprefix);
    }
    #endregion
    #region private members
    private readonly FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> usequeuewhispers;
    private readonly FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> whisperprefix;
    #endregion
  }
}
