/*
 * Wires the contact-card sharing window into the application. It builds the WPF ContactCardControl
 * from its required components and opens it either from a configurable keyboard shortcut or from a
 * share entry added to the Gantt grid's context menu. Each time it opens, it preselects the user
 * last selected in the user column. When the window reports a share, the message form is shown if
 * it is hidden and is then filled with the card's contact info and attachment path. The
 * sendMessageOpen flag is captured when the window becomes visible and later copied into the share
 * event's WasOpen, so it records whether the message form was already open before the card window
 * appeared.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using System.Windows;
using System.Windows.Forms.Integration;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components
{
    public class cContactCardWindow : FeatureComponent<ContactCardControl>
    {
        private ZUserColumn userColumn;
        private LanguageConfig lang;
        private MessageForm messageForm;    
        private Mod.User.User lastSelectedUser;
        /// <summary>
        /// Read on each use rather than cached, so it reflects the user column's current selection
        /// at the moment of the call.
        /// </summary>
        private Mod.User.User LastSelected => userColumn.LastSelected;

        private ContactCardShortcut ccs;
        /// <summary>
        /// Set each time the card window becomes visible, and passed on as WasOpen when a share is
        /// handled.
        /// </summary>
        private bool sendMessageOpen = false;

        /// <summary>
        /// Each required component here is one that Init later fetches with GetArgument.
        /// </summary>
        public cContactCardWindow() : base(FeatureLicense.Time)
        {
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<Lib.Data.Sql.MsSqlHandler, cMsSqlHandler>();
            RequireFeatureComponent<IGant<Mod.User.User>, cGant>();
            RequireFeatureComponent<ZUserColumn, cZUserColumn>();
            RequireFeatureComponent<MessageForm, cMessageForm>();
            RequireFeatureComponent<PhoneMessageConfig, cPhoneMessageConfig>();
            RequireLoginComponent<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
        }

        protected override void Init(out ContactCardControl data)
        {
            var userBaseProvider = GetArgument<UserBaseProvider>();
            lang = GetArgument<LanguageConfig>();
            var sqlHandler = GetArgument<Lib.Data.Sql.MsSqlHandler>();
            messageForm = GetArgument<MessageForm>();

            data = new ContactCardControl(userBaseProvider, lang, sqlHandler);
            data.OnShareContactCard += OnShareButtonClick;
            data.IsVisibleChanged += OnVisibilityChanged;

            var gant = GetArgument<IGant<Mod.User.User>>();
            // Each time the grid's context menu opens, a share entry may be added for the selected
            // user.
            gant.GridContextMenuStripOpening += OnGridContextMenuStripOpening;

            userColumn = GetArgument<ZUserColumn>();

            ccs = new ContactCardShortcut("contactcard_shortcut", lang.EntryString(LanguageIdentifiers.shortcutgroup_time),
                lang.EntryString(LanguageIdentifiers.user_settings_shortcus_time_contactcard));
            // The initial key comes from PhoneMessageConfig, and ShortcutChanged re-reads it on
            // every configurator Apply, so an edited shortcut takes effect without rebuilding this
            // component.
            ccs.KeyShortcut = GetArgument<PhoneMessageConfig>().Shortcuts.ContactCard;
            ccs.ContactCardShortcutActivated += OnShortcutActivated;
            GetArgument<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += ShortcutChanged;
        }

        private void OnVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to visible is acted on; hiding the window does nothing here.
            if (TData.IsVisible)
            {
                // Lets the WPF window receive keyboard input while it runs alongside Windows Forms
                // message handling.
                ElementHost.EnableModelessKeyboardInterop(TData);
                sendMessageOpen = messageForm.Visible;
                // If the message form was already showing, the preselected contact is cleared,
                // which leaves HasSelected false until a contact is chosen.
                if (sendMessageOpen)
                {
                    TData.SetContactSelector(null);
                }
            }
        }

        private void ShortcutChanged(object sender, EventArgs e)
        {
            ccs.KeyShortcut = GetArgument<PhoneMessageConfig>().Shortcuts.ContactCard;
        }

        private void OnShortcutActivated(object sender, EventArgs e)
        {
            OpenContactCardWindow();
        }

        private void OpenContactCardWindow()
        {
            // Runs on the window's dispatcher thread, which WPF requires for touching the window;
            // a window that is already visible is activated instead of shown again.
            TData.Dispatcher.Invoke(() =>
            {
                TData.SetContactSelector(LastSelected);
                if (!TData.IsVisible)
                {
                    TData.Show();
                }
                else
                {
                    TData.Activate();
                }
            });
        }

        private void OnShareButtonClick(object sender, ContactCardEventArgs e)
        {
            // Re-posts itself onto the message form's UI thread and returns, so the steps below
            // run only on that thread.
            if(messageForm.InvokeRequired)
            {
                messageForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(()=>
                {
                    OnShareButtonClick(sender, e);
                }));
                return;
            }
            // WasOpen carries the state captured when the card window was shown, not the message
            // form's visibility at this moment.
            e.WasOpen = sendMessageOpen;
            if(!messageForm.Visible)
            {
                messageForm.Show();
                
            }
            messageForm.SetContactInfo(e);
        }

        private void OnGridContextMenuStripOpening(object sender, Lib.Windows.Forms.GridContextMenuStripOpeningEventArgs<Mod.User.User> e)
        {
            try
            {
                // Exceptions are logged and do not propagate out of the menu-opening event.
                if (LastSelected != null)
                {
                    lastSelectedUser = LastSelected;
                    // Only plain and SIP users get the entry; its text replaces [name] in the
                    // localized string with the user's display name.
                    if (lastSelectedUser.TypeName == Lib.Net.Mail.UsrTypeName.User || lastSelectedUser.TypeName == Lib.Net.Mail.UsrTypeName.SIPuser)
                    {
                        var menuItem = new System.Windows.Forms.ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.contactcard_gantt_shareuserscontactinfo,
                            "Share [name]'s Contact Info...").Replace("[name]", lastSelectedUser.DisplayName), null, ShareContactInfo);
                        e.Items.Add(menuItem);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.LogExceptionLowLevel("ContactCardWindow", "OnGridContextMenuStripOpening Error: ", exception);
            }
        }

        /// <summary>
        /// The menu item uses the same path as the shortcut, which preselects the last selected
        /// user.
        /// </summary>
        private void ShareContactInfo(object sender, EventArgs e)
        {
            OpenContactCardWindow();
        }
    }
}
