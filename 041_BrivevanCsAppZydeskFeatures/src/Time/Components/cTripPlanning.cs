/*
 * Adds a trip planning entry to the main window's Actions menu and opens the TripPlanning form
 * when the entry is checked. The constructor declares the components this one depends on.
 * AbortInit skips setup when the license map lacks the Time_TripPlanning module, and Init collects
 * the dependencies and registers the menu item. The checked-state handler requires an open SQL
 * connection and, unless the user agrees to notify users by hand, a mail client that can create
 * memos. Only then does it show the form with the configured regex settings and uncheck the item,
 * so the item acts like a button.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components {
  public class cTripPlanning : FeatureComponent<cTripPlanning> {
    private LanguageConfig langconf;
    private ZydeskForm mainform;
    private UserBaseProvider userBaseProvider;
    private ToolStripItemProvider provider;
    private MsSqlHandler sqlHandler;
    private MessageForm messageForm;
    private UserProvider userProvider;
    private BackgroundScheduler scheduler;
    private Config.TripPlanning config;
    private MailClient mailClient;

    /// <summary>
    /// Passes the Time license to the base class and declares the components that Init and the menu
    /// handler later fetch with GetArgument.
    /// </summary>
    public cTripPlanning()
      : base(FeatureLicense.Time) {
      RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
      RequireFeatureComponent<IZydeskForm, MainForm.Components.cIZydeskForm>();
      RequireBackendComponent<UserBaseProvider, Features.User.Components.cUserBaseProvider>();
      RequireFeatureComponent<Skins.SkinProvider, Skins.Components.cSkinProvider>();
      RequireBackendComponent<MsSqlHandler, Zydesk.Components.cMsSqlHandler>();
      RequireBackendComponent<UserProvider, Features.User.Components.cZUserProvider>();
      RequireFeatureComponent<MessageForm, MailSend.Components.cMessageForm>();
      RequireFeatureComponent<BackgroundScheduler, MainForm.Components.cBackgroundScheduler>();
      RequireFeatureComponent<MailClient, Mail.Components.cMailClient>();
      RequireFeatureComponent<Mail.Config.MailClientConfig, cMailClientConfig>();

      RequireFeatureComponent<Config.TimeConfig, cTimeConfig>();
      RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
    }

    /// <summary>
    /// True when the module is missing. For example, a Time license without the trip planning
    /// module aborts init, and no menu item is added.
    /// </summary>
    protected override bool AbortInit {
      get {
        return !GetArgument<License.LicenseModuleMapProvider>().HasModule(FeatureModule.Time_TripPlanning);
      }
    }

    protected override void Init(out cTripPlanning data) {
      langconf = GetArgument<LanguageConfig>();
      // The component publishes itself as its data.
      data = this;
      scheduler = GetArgument<BackgroundScheduler>();
      messageForm = GetArgument<MessageForm>();
      userProvider = GetArgument<UserProvider>();
      mailClient = GetArgument<MailClient>();
      config = GetArgument<Config.TimeConfig>().TripPlanning;
      mainform = GetArgument<IZydeskForm>() as ZydeskForm;
      userBaseProvider = GetArgument<UserBaseProvider>();
      sqlHandler = GetArgument<MsSqlHandler>();

      // The two localized strings are the calendar shortcut-group name and the trip planning
      // caption for the menu entry.
      provider = new ToolStripItemProvider("TripPlanningProvider",
              langconf.EntryString(LanguageIdentifiers.shortcutgroup_calendar),
              langconf.EntryString(LanguageIdentifiers.trip_planning));
      provider.CheckedChanged += new EventHandler(provider_CheckedChanged);
      mainform.RegisterToolStripMenuItems(
        MenuStripPath.Actions,
        new IExtendedToolStripItem[]{
          provider.ToToolStripMenuItem()
        },
        MenuStripItemPosition.UPPER
      );
    }

    /// <summary>
    /// Reacts only to becoming checked. When this handler clears Checked itself, any re-entry stops
    /// at this test.
    /// </summary>
    private void provider_CheckedChanged(object sender, EventArgs e) {
      if (provider.Checked) {
        if (!sqlHandler.IsOpen) {
          MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.trip_planning_error_no_sql_connection_trip_planning_unavailable), langconf.EntryString(LanguageIdentifiers.error));
        } else {
          // This is only a warning: answering Yes continues without memo support, while No
          // unchecks the item and stops.
          if (!mailClient.Active.CanCreateMemo) {
            var caption = langconf.EntryString(LanguageIdentifiers.warning);
            var message = langconf.EntryString(LanguageIdentifiers.trip_planning_warning_you_have_not_configured_you_mail_client_you_will_need_to_notify_users_manually_do_you_wish_to_continue);
            if (MdiMessageBox.Show(message, caption, MessageBoxButtons.YesNo, "") == DialogResult.No) {
              provider.Checked = false;
              return;
            }
          }

          // Regex, replacement and only-matches settings are read each time the form opens, so
          // edits to the settings apply to the next form.
          var form = new TripPlanning(langconf, userBaseProvider, sqlHandler, messageForm, userProvider, scheduler, mailClient, config.Regexp, config.Replace, config.OnlyMatches);
          form.Owner = mainform;
          // The form's date picker is registered with the skin provider before the form is shown.
          GetArgument<Skins.SkinProvider>().Register(form.Datepicker);
          form.InvokeCenterToParent();
          form.Show();


          // Clears the check so that the next click raises CheckedChanged again.
          provider.Checked = false;
        }
      }
    }
  }
}
