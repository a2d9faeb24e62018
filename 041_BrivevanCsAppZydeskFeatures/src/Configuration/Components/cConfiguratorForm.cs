/*
 * Creates the settings window around the shared ConfiguratorController and makes it reachable from
 * both the tray icon menu and the main window's File menu. Init wires the controller's OK, Cancel
 * and AfterApply events, an Escape handler and a visibility handler, then registers the two menu
 * entries. The first time the window becomes visible, the configurator is loaded and the admin
 * nodes are hidden, guarded by the loaded flag. While the window is visible, the main window's key
 * actions are turned off. After an apply that needs a restart, the user may restart the
 * application through the Controller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Form;

using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Lib.Windows;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration.Components
{
   public class cConfiguratorForm : FeatureComponent<ConfiguratorForm>
   {
      private static string logId = "ConfiguratorForm";

      private ZydeskForm zydeskForm;

      private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;

      private Controller.Controller controller;

      private LanguageConfig langconf;

      private ConfiguratorForm configuratorForm;

      /// <summary>
      /// Set on the first show, so the configurator is loaded and its admin nodes hidden once for
      /// this component and not on every show.
      /// </summary>
      private bool loaded = false;


      public cConfiguratorForm()
         : base()
      {
         RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
         RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
         RequireBackendComponent<LanguageConfig, cLanguageConfig>();
         RequireFeatureComponent<TrayIcon, cTrayIcon>();
         RequirePreComponent<Controller.Controller, Controller.Components.cController>();
      }


      protected override void Init( out ConfiguratorForm data )
      {
         this.controller = GetArgument<Controller.Controller>();
         this.configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
         IZydeskForm zydeskform = GetArgument<IZydeskForm>();
         this.langconf = GetArgument<LanguageConfig>();

         // create the visual object
         data = new ConfiguratorForm( this.configurator );

         data.Configurator.OK += new EventHandler( Configurator_Ok );
         data.Configurator.Cancel += new EventHandler( Configurator_Cancel );
         data.Configurator.AfterApply += new EventHandler( Configurator_AfterApply );

         data.VisibleChanged += new EventHandler( data_VisibleChanged );
         // The mnemonic ampersand is removed for the title bar, so a label such as "&Settings"
         // becomes "Settings"; the two menu items below keep it.
         data.Text = this.langconf.EntryString( LanguageIdentifiers.menu_file_settings ).Replace( "&", "" );

         // Escape is handled by Data_MdiFormKeyDown instead, so its effect can depend on the
         // current node.
         data.HandleEscape = false;
         data.MdiFormKeyDown += new KeyEventHandler( Data_MdiFormKeyDown );

         this.configuratorForm = data;
         // The "as" cast yields null when the IZydeskForm is not a Form, leaving the window
         // without an owner.
         data.Owner = zydeskform as Form;

         // Create tray icon item
         ToolStripMenuItem item = new ToolStripMenuItem( this.langconf.EntryString( LanguageIdentifiers.menu_file_settings ) );
         item.DisplayStyle = ToolStripItemDisplayStyle.Text;
         item.Size = new Size( 110, 22 );
         item.Click += new EventHandler( settingsItem_Click );

         TrayIcon trayicon = GetArgument<TrayIcon>();
         trayicon.AddItem( "settings", item, TrayIcon.Layer.System );


         // Create menu item
         ExtendedToolStripMenuItem menuitem = new ExtendedToolStripMenuItem( "configuration_configurator_form_settings", this.langconf.EntryString( LanguageIdentifiers.menu_file_settings ), false );
         menuitem.Click += new EventHandler( item_Click );
         zydeskform.RegisterToolStripMenuItem( MenuStripPath.File, menuitem, MenuStripItemPosition.TOP );

         // Held for the hide and after-apply handlers, which call BringToFront and Invalidate on
         // it; the cast yields null if the form is not a ZydeskForm.
         this.zydeskForm = zydeskform as ZydeskForm;
      }

      /// <summary>
      /// Escape is matched against KeyData, so Escape pressed with modifiers is ignored. When the
      /// current node's text contains the localized shortcuts label, the key is marked handled and
      /// the window stays open; otherwise the window is hidden.
      /// </summary>
      private void Data_MdiFormKeyDown( object sender, KeyEventArgs e )
      {
         if ( e.KeyData == Keys.Escape )
         {
            Log.LogOkLowLevel( logId, "Data_MdiFormKeyDown. Escape pressed. CurrentNode = " + this.configuratorForm.Configurator.CurrentNode + ", ShortcutNodeText = " + this.langconf.EntryString( LanguageIdentifiers.settings_interface_shortcuts ) );
            if ( this.configuratorForm.Configurator.CurrentNode.Contains( this.langconf.EntryString( LanguageIdentifiers.settings_interface_shortcuts ) ) )
            {
               e.Handled = true;
            }
            else
            {
               this.TData.Hide();
            }
         }
      }
      /// <summary>
      /// Opened from the tray: a hidden window is centered on the screen, shown and focused, a
      /// minimized one is restored, and in every case it is brought to the front.
      /// </summary>
      private void settingsItem_Click( object sender, EventArgs e )
      {
         if ( !this.TData.Visible )
         {
            this.TData.InvokeCenterToScreen();
            this.TData.Show();
            this.TData.Focus();
         }
         if ( this.TData.WindowState == FormWindowState.Minimized )
         {
            this.TData.WindowState = FormWindowState.Normal;
         }
         this.TData.BringToFront();
      }

      /// <summary>
      /// Resetting RequireRestart on each show means the prompt in Configurator_AfterApply reflects
      /// only changes applied since the window was opened.
      /// </summary>
      private void data_VisibleChanged( object sender, EventArgs e )
      {
         // form is shown
         if ( this.TData.Visible )
         {
            if ( !this.loaded )
            {
               this.configurator.Configurator.Load();
               this.configurator.HideAdminNodes();
               this.loaded = true;
            }
            this.TData.Configurator.RequireRestart = false;
         }
         // form is hidden
         else
         {
            this.zydeskForm.BringToFront();
         }

         // Main window key actions are switched off for exactly as long as the settings window is
         // visible.
         ToolStripItemProvider.KeyActionProviderEnabled = !this.TData.Visible;
         Log.LogOkLowLevel( logId, string.Format( "data_VisibleChanged, KeyActionProvider Enabled set to: {0}", !this.TData.Visible ) );
      }

      /// <summary>
      /// Asks about a restart only when an applied change set RequireRestart; answering No keeps
      /// the change without restarting. In either case the main form and its child controls are
      /// invalidated, so they repaint with the new settings.
      /// </summary>
      private void Configurator_AfterApply( object sender, EventArgs e )
      {
         if ( this.configuratorForm.Configurator.RequireRestart )
         {
            DialogResult dr = MdiMessageBox.Show( this.langconf.EntryString( LanguageIdentifiers.settings_restart_changes_require_restart_of_zydesk_restart_now ), this.langconf.EntryString( LanguageIdentifiers.settings_restart ), MessageBoxButtons.YesNo );

            if ( dr == DialogResult.Yes )
            {
               this.controller.Restart();
            }
         }

         this.zydeskForm.Invalidate( true );
      }

      /// <summary>
      /// OK and Cancel both just hide the window, which triggers data_VisibleChanged and brings the
      /// main form forward.
      /// </summary>
      private void Configurator_Ok( object sender, EventArgs e )
      {
         this.TData.Hide();
      }

      private void Configurator_Cancel( object sender, EventArgs e )
      {
         this.TData.Hide();
      }

      /// <summary>
      /// Opened from the File menu: unlike the tray path, the window is centered on its parent and
      /// is not focused explicitly.
      /// </summary>
      private void item_Click( object sender, EventArgs e )
      {
         if ( !this.TData.Visible )
         {
            this.TData.InvokeCenterToParent();
            this.TData.Show();
         }
         if ( this.TData.WindowState == FormWindowState.Minimized )
         {
            this.TData.WindowState = FormWindowState.Normal;
         }
         this.TData.BringToFront();
      }
   }
}
