/*
 * Builds the presence settings page and exposes its current values as read-only properties. The
 * constructor creates terminals for the enabled flag, the Windows-authentication flag, the
 * username, the password and a SIP URI control, and registers them with the configurator
 * controller under the presence endpoint. Whenever either checkbox changes, the enable state of
 * the dependent inputs is recomputed. The controller's Apply event is raised again as
 * configChanged. The SIP URI setting is stored through a private terminal that turns the whole
 * SipUriConfig control into one string on save and rebuilds the control from that string on load.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Mod.Ocs;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Plugins.Zydesk.OCS {
  /// <summary>
  /// Configuration for OCS (presence) plugin.
  /// </summary>
	public class OcsConfig {
    FormTerminals<ConfigEndpoint>.TextBox.Password<ConfigIDs> password;
    FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> username;
    FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> windowsAuthentication;
    FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> enabled;
    FormTerminals<ConfigEndpoint>.EmptyControl<SipUriConfig> sipUriEmptyTerminal;
    SipUriTerminal sipUriTerminal;

    private ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;
    public event EventHandler configChanged;

    public bool Enabled {
      get {
        return enabled.Value;
      }
    }


    SipUriConfig sipUriConfigControl;


    /// <summary>
    /// A blank or null username field falls back to the login name given to the constructor, so an
    /// empty field with loginName "abc" yields "abc".
    /// </summary>
    public string Username {
      get {
        return string.IsNullOrEmpty(username.Value) ? this.loginName : username.Value;
      }
    }

    private string loginName;

    /// <summary>
    /// A null field value becomes an empty string, so callers never see null here.
    /// </summary>
    public string Password {
      get {
        return password.Value == null ? "" : password.Value;;
      }
    }

    public bool UseWindowsAuthentication {
      get {
        return windowsAuthentication.Value;
      }
    }

    public Brivevan.Cs.Mod.Ocs.DataProvider.SipUriLocation SipUriLocation {
      get {
        return this.sipUriConfigControl.SipUriLocation;
      }
    }

    public string ManualSipUri {
      get {
        return this.sipUriConfigControl.ManualText;
      }
    }

    LanguageConfig langconf;

    /// <summary>
    /// The presence node is registered before any terminal is attached to its endpoint. Change
    /// handlers are hooked before the terminals are registered. SetValues runs last so the enable
    /// rules match whatever values the terminals hold by then.
    /// </summary>
    public OcsConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confStructure, LanguageConfig langconf, TreeNode presenceNode, string loginName) {
      this.configuration = configuration;
      this.langconf = langconf;
      this.loginName = loginName;

      configuration.RegisterEndpointNode(presenceNode, langconf.EntryString(LanguageIdentifiers.PresenceEnabled), ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE);

      this.enabled = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, ConfigIDs.PresenceEnabled, configuration.StringConfigEntryHandler);
      this.windowsAuthentication = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, ConfigIDs.WindowsAuthentication, configuration.StringConfigEntryHandler);
      this.username = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, ConfigIDs.PresenceUsername, configuration.StringConfigEntryHandler);
      this.password = new FormTerminals<ConfigEndpoint>.TextBox.Password<ConfigIDs>(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, ConfigIDs.PresencePassword, configuration.StringConfigEntryHandler);
      this.windowsAuthentication.Desc = langconf.EntryString(LanguageIdentifiers.PresenceWindowsAuthentication);
      this.enabled.Desc = langconf.EntryString(LanguageIdentifiers.PresenceActivate);
      // The description shows the current login name in parentheses, so the user can see which
      // name applies when the field is left blank.
      this.username.Desc = langconf.EntryString(LanguageIdentifiers.PresenceUsername) + " (" + langconf.EntryString(LanguageIdentifiers.PresenceCurrentUsername) + ": " + loginName + ")";
      this.password.Desc = langconf.EntryString(LanguageIdentifiers.PresencePassword);
      
      sipUriConfigControl = new SipUriConfig( langconf );
      
      // Two terminals share the same SipUriConfig control. The empty-control terminal only places
      // the control on the presence page, while SipUriTerminal stores and loads its value under
      // PresenceSipUri.
      sipUriEmptyTerminal = new FormTerminals<ConfigEndpoint>.EmptyControl<SipUriConfig>(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, sipUriConfigControl);
      sipUriTerminal = new SipUriTerminal(configuration.StringConfigEntryHandler, this.sipUriConfigControl);

      this.enabled.ValueChanged += new EventHandler(enabled_ValueChanged);
      this.windowsAuthentication.ValueChanged += new EventHandler(windowsAuthentication_ValueChanged);
      this.configuration.Apply += new EventHandler(configuration_Apply);

      configuration.RegisterTerminal(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, this.enabled);
      configuration.RegisterTerminal(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, this.windowsAuthentication );
      configuration.RegisterTerminal(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, this.username);
      configuration.RegisterTerminal(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, this.password);

      configuration.RegisterTerminal(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, sipUriEmptyTerminal);
      configuration.RegisterTerminal(sipUriTerminal);

      SetValues();

    }

    /// <summary>
    /// The terminal is cast to the endpoint-typed interface, so passing one that does not implement
    /// it throws InvalidCastException.
    /// </summary>
    public void AddTerminal(IFormTerminal terminal) {
      configuration.RegisterTerminal(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, (IFormTerminal<ConfigEndpoint>)terminal);
    }

    /// <summary>
    /// The Windows-authentication box follows only the enabled flag, while username, password and
    /// the SIP URI control also need Windows authentication to be off. For example, enabled with
    /// Windows authentication on leaves only that checkbox editable, and disabled turns everything
    /// off.
    /// </summary>
    void SetValues() {
      this.windowsAuthentication.Enabled = this.enabled.Value;
      this.username.Enabled = this.enabled.Value && !this.windowsAuthentication.Value;  
      this.password.Enabled = this.enabled.Value && !this.windowsAuthentication.Value;

      this.sipUriConfigControl.Enabled = this.enabled.Value && !this.windowsAuthentication.Value;                 
    }

    void configuration_Apply(object sender, EventArgs e) {
      OnConfigChanged(sender, e);
    }

    void enabled_ValueChanged(object sender, EventArgs e) {
      SetValues();
    }

    void windowsAuthentication_ValueChanged(object sender, EventArgs e) {
      SetValues();
    }

    /// <summary>
    /// The null check avoids invoking an event with no subscribers. Listeners get EventArgs.Empty
    /// rather than the Apply arguments.
    /// </summary>
    void OnConfigChanged(object sender, EventArgs e) {
      if(configChanged != null)
        configChanged(sender, EventArgs.Empty);
    }

    /// <summary>
    /// Stores the SIP URI control's state as one string setting. FromString and ToString pass the
    /// string through unchanged.
    /// </summary>
    private class SipUriTerminal : StringConvertibleTerminal<string, ConfigEndpoint, ConfigIDs> {
      SipUriConfig control;

      public SipUriTerminal(IConfigEntryHandler<string, ConfigIDs> entryhandler, SipUriConfig control) : base(ConfigEndpoint.ZYDESK_CLIENTS_PRESENCE, ConfigIDs.PresenceSipUri, entryhandler) {
        this.control = control;
      }

      /// <summary>
      /// After the base load, the control is filled from base.Value rather than the out parameter.
      /// The base result is returned unchanged.
      /// </summary>
      protected override bool Load(string ownerId, int authlevel, out string value) {
        bool ret = base.Load(ownerId, authlevel, out value);
        control.Deserialize(base.Value);
        return ret;
      }

      /// <summary>
      /// The incoming value is ignored: the control is serialized into base.Value first, so the
      /// stored string always reflects the control's current state.
      /// </summary>
      protected override void Save(string ownerId, int authlevel, string value, bool authLevelChanged) {
        base.Value = control.Serialize();
        base.Save(ownerId, authlevel, base.Value , authLevelChanged );
      }

      protected override string FromString(string s) {
        return s;
      }

      protected override string ToString(string t) {
        return t;
      }
    }


	}
}
