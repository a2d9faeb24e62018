/*
 * Builds the settings controller for the logged-in user. The constructor declares the components
 * it needs, and Init fetches them, picks the profile the settings belong to, and assembles a
 * Configurator, a database-backed entry handler and localized button labels into a
 * ConfiguratorController. Users at the User level edit their own settings and have the global
 * buttons hidden; other levels edit the active profile. Each apply runs inside one transaction on
 * the entry handler, begun in BeforeApply and committed in Apply, so Init must run before either
 * event fires.
 */
using System;
using System.Collections.Generic;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;


namespace Brivevan.Cs.App.Zydesk.Features.Configuration.Components
{
    using ProfileProvider = Brivevan.Cs.App.Zydesk.Features.License.ProfileProvider;
   /// <summary>
   /// Represents the configurator component for Zydesk.
   /// </summary>
   public class cConfiguration : LoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>>
   {
      /// <summary>
      /// Kept from Init for the apply handlers: sqlHandler for the connection check and langconf
      /// for the warning text.
      /// </summary>
      private MsSqlHandler sqlHandler;

      private LanguageConfig langconf;

      /// <summary>
      /// Shared by data_BeforeApply and data_Apply, which begin and commit one transaction on it
      /// for each apply.
      /// </summary>
      private ConfigEntryHandler<ConfigIDs> stringconfigentryhandler;

      private ConfigEndpointHandler<ConfigEndpoint> endpointhandler;

      private List<Endpoint<ConfigEndpoint>> changedEndpoints = new List<Endpoint<ConfigEndpoint>>();
      /// <summary>
      /// Constructor.
      /// </summary>
      public cConfiguration()
      {
         // Each type that Init fetches with GetArgument is declared here, so a new dependency in
         // Init needs a matching Require call.
         RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
         RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
         RequireLoginComponent<ConfigEndpointHandler<ConfigEndpoint>, cConfigEndpointHandler>();
         RequireBackendComponent<ProfileProvider, cProfileProvider>();
         RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
         RequireBackendComponent<LanguageConfig, cLanguageConfig>();
         RequirePreComponent<IniData, cIniData>();
      }

      /// <summary>
      /// <see cref="Component&lt;ConfiguratorController&lt;ConfigEndpoint, ConfigIDs&gt;>"/>
      /// </summary>
      protected override void Init( out ConfiguratorController<ConfigEndpoint, ConfigIDs> data )
      {
         this.sqlHandler = GetArgument<MsSqlHandler>();
         this.langconf = GetArgument<LanguageConfig>();
         this.endpointhandler = GetArgument<ConfigEndpointHandler<ConfigEndpoint>>();
         ZydeskUserIdentifier zydeskuser = GetArgument<ZydeskUserIdentifier>();
         ProfileProvider profileProvider = GetArgument<ProfileProvider>();

         // Example: a login at any level other than User passes the active profile's id as text,
         // while a User-level login passes the user's own ID, so the Configurator then works with
         // that user's settings.
         string profile;
         if ( zydeskuser.ZydeskUser.ActiveAuthLevel != AuthLevel.User )
         {
            profile = profileProvider.ActiveProfile.ProfileId.Value.ToString();
         }
         else
         {
            profile = zydeskuser.ZydeskUser.ID.Value;
         }

         Configurator<ConfigEndpoint> configuratorBackendLayer = new Configurator<ConfigEndpoint>( profile, zydeskuser.ZydeskUser.ActiveAuthLevel, endpointhandler );

         var parser = new ConfigEntriesParser();

         IniData iniData = GetArgument<IniData>();

         // Unlike the Configurator, the entry handler always receives the active profile's id,
         // whatever the user's level, together with the ini flag for updating user profiles.
         this.stringconfigentryhandler = new ConfigEntryHandler<ConfigIDs>( this.sqlHandler, parser, profileProvider.ActiveProfile.ProfileId.Value, iniData.UpdateUserProfiles );

         ConfiguratorControl.ILang configuratorlang = new ConfigLang( this.langconf );

         data = new ConfiguratorController<ConfigEndpoint, ConfigIDs>( configuratorBackendLayer, this.stringconfigentryhandler, configuratorlang );

         if ( zydeskuser.ZydeskUser.ActiveAuthLevel == AuthLevel.User )
         {
            data.HideGlobalButtons();
         }

         // Events are wired before the configuration structure is applied, and the structure is
         // set last, once the controller is complete.
         data.Cancel += new EventHandler( data_Cancel );
         data.BeforeApply += new EventHandler( data_BeforeApply );
         data.Apply += new EventHandler( data_Apply );

         ConfigurationStructure guistructure = GetArgument<ConfigurationStructure>();
         guistructure.Set( data, this.langconf );
      }

      private void data_BeforeApply( object sender, EventArgs e )
      {
         // A closed connection only produces a warning, whose text says settings will not be
         // saved; the transaction still begins.
         if ( !this.sqlHandler.IsOpen )
            MdiMessageBox.Show( this.langconf.EntryString( LanguageIdentifiers.settings_error_no_sql_connection_settings_will_not_be_saved ), this.langconf.EntryString( LanguageIdentifiers.warning ) );

         this.stringconfigentryhandler.TransactionBegin();
      }

      private void data_Apply( object sender, EventArgs e )
      {
         this.stringconfigentryhandler.TransactionCommit();
      }

      private void data_NodeEndpointChanged( object sender, EndpointEventArgs<ConfigEndpoint> e )
      {
         this.changedEndpoints.Remove( e.Endpoint );
         this.changedEndpoints.Add( e.Endpoint );
      }

      private void data_Cancel( object sender, EventArgs e )
      {
         this.changedEndpoints.Clear();
      }


      /// <summary>
      /// Adapts LanguageConfig to the button labels ConfiguratorControl asks for. Each getter looks
      /// up its entry on every read instead of caching it.
      /// </summary>
      private class ConfigLang : ConfiguratorControl.ILang
      {
         private LanguageConfig langconf;

         public ConfigLang( LanguageConfig langconf )
         {
            this.langconf = langconf;
         }

         public string ResetAll { get { return this.langconf.EntryString( LanguageIdentifiers.settings_button_default_all ); } }
         public string UseDefault { get { return this.langconf.EntryString( LanguageIdentifiers.settings_button_default ); } }
         public string Ok { get { return this.langconf.EntryString( LanguageIdentifiers.ok ); } }
         public string Cancel { get { return this.langconf.EntryString( LanguageIdentifiers.cancel ); } }
         public string Apply { get { return this.langconf.EntryString( LanguageIdentifiers.settings_button_apply ); } }
         public string Import { get { return this.langconf.EntryString( LanguageIdentifiers.import ); } }
         public string Export { get { return this.langconf.EntryString( LanguageIdentifiers.export ); } }
      }


   }
}
