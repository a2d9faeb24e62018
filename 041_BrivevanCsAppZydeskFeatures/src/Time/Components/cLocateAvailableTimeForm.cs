/*
 * Builds the locate-free-time form and offers it from the Gantt grid's context menu. Init collects
 * the form's dependencies, picks the mail client skin from configuration, creates the form,
 * registers it with the skin provider and subscribes to the grid's context-menu opening event. The
 * menu entry is added when a selected user that is not of the mail type is clicked and one of four
 * modules is licensed. Clicking it shows the form only while the SQL connection is open; otherwise
 * an error box appears. The fields keep what these later handlers need.
 */
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Lib.Data.Sql;

using System;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Config;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    class cLocateAvailableTimeForm : FeatureComponent<LocateFreeTimeForm>
    {
        private LicenseModuleMapProvider modulemap;
        private LanguageConfig langconf;
        private MsSqlHandler sqlHandler;
        private IGant<Brivevan.Cs.Mod.User.User> gantt;

        public cLocateAvailableTimeForm()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireFeatureComponent<ZUserColumn, cZUserColumn>();
            RequireFeatureComponent<CalendarItemProvider, cCalendarItemProvider>();
            RequireFeatureComponent<MailClient, cMailClient>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<DatepickerConfig, cDatePickerConfig>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, Gant.Components.cGant>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<MailClientConfig, cMailClientConfig>();
            RequireBackendComponent<MsSqlHandler, Zydesk.Components.cMsSqlHandler>();
        }

        protected override void Init(out LocateFreeTimeForm data)
        {
            var zul            = GetArgument<Brivevan.Cs.App.Zydesk.Features.User.ZUserColumn>();
            var calendarProv   = GetArgument<CalendarItemProvider>();
            var mailsender     = GetArgument<MailClient>();
            this.langconf      = GetArgument<LanguageConfig>();
            var dpc            = GetArgument<DatepickerConfig>();
            var skinprovider   = GetArgument<SkinProvider>();
            this.gantt         = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
            // The context-menu event and the form both use the concrete Gant type, so this cast
            // expects the registered IGant to be a Gant.
            var myGantt        = gantt as Gant.Gant;
            myGantt.GridContextMenuStripOpening += cLocateAvailableTimeForm_GridContextMenuStripOpening;
            this.modulemap     = GetArgument<LicenseModuleMapProvider>();
            // Outlook is the default skin; it is replaced only when the mail client config exists
            // and its current Terminal value is set.
            var mailskin       = MailsClients.outlook;
            var mcc            = GetArgument<MailClientConfig>();

            if (mcc != null && mcc.Current.Terminal.Value != null)
            {
                mailskin = mcc.Current.Terminal.Value.Value;
            }

            this.sqlHandler = GetArgument<MsSqlHandler>();

            data = new LocateFreeTimeForm(myGantt, zul, calendarProv, mailsender, mailskin, langconf, dpc, skinprovider);
            skinprovider.Register(data);
        }

        void cLocateAvailableTimeForm_GridContextMenuStripOpening(object sender, Lib.Windows.Forms.GridContextMenuStripOpeningEventArgs<Mod.User.User> e)
        {
            // Acts on the Gant's last selected user rather than on the event arguments; with no
            // selection nothing is added.
            Brivevan.Cs.Mod.User.User clicked = gantt?.LastSelected;
            // allow features for all gant types that do not have mail-userType
            if (clicked != null && clicked.TypeName != Lib.Net.Mail.UsrTypeName.mail)
            {
                // Any one of these four modules is enough to offer the entry.
                if (modulemap.HasModule(FeatureModule.ContactCenter_Target) ||
                    modulemap.HasModule(FeatureModule.ServiceCenter_Target) ||
                    modulemap.HasModule( FeatureModule.Operator_Target ) ||
                    modulemap.HasModule(FeatureModule.Time_Target))
                {
                    // A separator is added only when other items precede it, so an otherwise empty
                    // menu does not start with one.
                    if (e.Items.Count > 0) e.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                    // The label comes from the language entry locatefreetime, and the click is
                    // handled by ShowForm.
                    e.Items.Add(new System.Windows.Forms.ToolStripMenuItem(langconf.EntryString(LanguageIdentifiers.locatefreetime), null, ShowForm));
                }

            }
        }

        private void ShowForm(object sender, EventArgs e)
        {
            // The connection is checked at click time, not when the menu opens; without it the
            // form is not shown and a localized error message appears instead.
            if (sqlHandler.IsOpen)
            {
                TData.Show();
            }
            else
            {
                MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.locatefreetime_error_no_sql_connection_cannot_locate_freetime), langconf.EntryString(LanguageIdentifiers.error));
            }
        }
    }
}
