using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX.Broadworks;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The operator's entries in the gantt's context menu for the colleague clicked: call him,
    /// take his ringing call, forward him to the operator (where allowed) or cancel his forward.
    /// </summary>
    public class cGantContextMenuStrip : FeatureComponent<cGantContextMenuStrip>
    {
        private CallCenter callcenter;
        private LanguageConfig lang;

        public cGantContextMenuStrip()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<CallCenter, cCallCenter>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        /// <summary>Whether a colleague's line may be forwarded to the operator from the menu.</summary>
        public bool AllowForwardTo { get; set; } = true;

        protected override void Init(out cGantContextMenuStrip data)
        {
            callcenter = GetArgument<CallCenter>();
            lang = GetArgument<LanguageConfig>();
            // Subscribed once here, but the handler runs on every opening, so the entries are
            // built for the row clicked at that moment.
            GetArgument<IGant<User>>().GridContextMenuStripOpening += gant_GridContextMenuStripOpening;
            data = this;
        }

        private void gant_GridContextMenuStripOpening(object sender, GridContextMenuStripOpeningEventArgs<User> e)
        {
            // A null event, a row with no user or a menu without an item collection adds no
            // entries.
            User user = e?.Key;
            if (user == null || e.Items == null)
                return;
            CallCenterUser cu;
            // A colleague the call center cannot resolve from his DN, or resolves to an empty
            // entry, gets no entries at all, even the pick up and forward ones, which are checked
            // by DN.
            if (!callcenter.SolveFromDn(user.Dn, out cu) || cu.IsEmpty)
                return;
            // Each entry is added only when its own check passes, so the menu can get any subset
            // of the four, including none. The dial list holds only the clicked colleague.
            if (callcenter.CanDialTo(cu))
                Add(e.Items, lang.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_dial_user, "Call"), () => callcenter.Dial(new List<CallCenterUser> { cu }, cu, false));
            // The operator user is looked up from the DN when the item is clicked, not when the
            // menu opens.
            if (callcenter.CanPickUser(user.Dn))
                Add(e.Items, lang.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_pick_call_global, "Pick up"), () => callcenter.Pick(callcenter.GetOperatorUserFromDn(user.Dn)));
            // OwnTerminal is tested when the menu opens, but its PhoneNumber is read again when
            // the item is clicked.
            if (AllowForwardTo && callcenter.CanForwardSetUser(user.Dn) && callcenter.OwnTerminal != null)
                Add(e.Items, lang.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_toggle_forward_for, "Forward to me"), () => callcenter.ForwardSet(cu.UserID, callcenter.OwnTerminal.PhoneNumber, false));
            if (callcenter.CanForwardCancelUser(user.Dn))
                Add(e.Items, lang.EntryString(LanguageIdentifiers.operator_phonestate_forwarded_to, "Cancel forward"), () => callcenter.ForwardCancel(cu.UserID));
        }

        /// <summary>
        /// Each item's click runs the action it captured, so every entry acts on the colleague it
        /// was built for.
        /// </summary>
        private static void Add(ToolStripItemCollection items, string text, Action action)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += (s, e) => action();
            items.Add(item);
        }
    }

    /// <summary>
    /// Phone actions the directory's other windows ask for by user: a double click on a number
    /// column calls that number.
    /// </summary>
    public class cNumberColumnClicks : FeatureComponent<cNumberColumnClicks>
    {
        public cNumberColumnClicks()
            : base(FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<CallCenter, cCallCenter>();
        }

        protected override void Init(out cNumberColumnClicks data)
        {
            CallCenter callcenter = GetArgument<CallCenter>();
            IGant<User> gant = GetArgument<IGant<User>>();
            // A double click on a column that is not an IDestination does nothing.
            gant.Grid.ColumnDoubleClicked += (s, e) =>
            {
                Brivevan.Cs.Lib.Data.Device.IDestination<User> destination = e.Col as Brivevan.Cs.Lib.Data.Device.IDestination<User>;
                string number, columnType;
                Brivevan.Cs.Lib.Data.Device.TargetDeviceType type;
                // The number comes from the gantt's last selected user, not from the double
                // click's event data. Because of the short-circuit, CanDial is asked only once the
                // column has given a destination.
                if (destination != null && destination.GetDestination(gant.LastSelected, out number, out type, out columnType) && callcenter.CanDial())
                    callcenter.Dial(number);
            };
            data = this;
        }
    }

    /// <summary>
    /// Keeps the operator's own remote office forward (Lync) in step: when the own line is
    /// forwarded to the own Lync number the gantt's line column shows it; nothing is sent.
    /// </summary>
    public class cLyncForwarding : FeatureComponent<cLyncForwarding>
    {
        public cLyncForwarding()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<CallCenter, cCallCenter>();
            RequireFeatureComponent<OperatorLineStateColumn, cOperatorLineStateColumn>();
        }

        protected override void Init(out cLyncForwarding data)
        {
            OperatorLineStateColumn column = GetArgument<OperatorLineStateColumn>();
            // No forward state is kept here: every forward change repaints the whole line column.
            GetArgument<CallCenter>().ForwardChanged += (s, e) => column.Invalidate();
            data = this;
        }
    }

    /// <summary>
    /// Remote phone actions on the own line asked by other programs through the call center:
    /// the own line's changes repaint the incoming calls and the line column.
    /// </summary>
    public class cRemotePhoneActions : FeatureComponent<cRemotePhoneActions>
    {
        public cRemotePhoneActions()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<CallCenter, cCallCenter>();
            RequireFeatureComponent<IncommingCallsWindow, cIncommingCallsWindow>();
        }

        protected override void Init(out cRemotePhoneActions data)
        {
            IncommingCallsWindow window = GetArgument<IncommingCallsWindow>();
            // Every change of the own terminal rebuilds the incoming calls view's collection.
            GetArgument<CallCenter>().OwnTerminalChanged += (s, e) => window.IncommingCallsView.SetCollection();
            data = this;
        }
    }

    /// <summary>
    /// The call center settings page: international prefix, country code, external prefix and the
    /// length of an internal number.
    /// </summary>
    public class cCallCenterConfig : FeatureComponent<cCallCenterConfig>
    {
        public cCallCenterConfig()
            : base(FeatureLicense.Operator)
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireFeatureComponent<OperatorConfig, cOperatorConfig>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out cCallCenterConfig data)
        {
            var configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            LanguageConfig lang = GetArgument<LanguageConfig>();
            configuration.RegisterEndpointNode(GetArgument<OperatorConfig>().Node, lang.EntryString(LanguageIdentifiers.operator_settings_callcenter), ConfigEndpoint.operator_callcenter);
            // The dictionary only pairs each config id with its label. Each pair becomes one
            // string text box on the operator_callcenter endpoint.
            foreach (KeyValuePair<ConfigIDs, string> setting in new Dictionary<ConfigIDs, string>
            {
                { ConfigIDs.operator_callcenter_internaltionalprefix, lang.EntryString(LanguageIdentifiers.operator_settings_string_formatting_country_code_prefix, "International prefix") },
                { ConfigIDs.operator_callcenter_countrycode, lang.EntryString(LanguageIdentifiers.operator_settings_string_formatting_country_code, "Country code") },
                { ConfigIDs.operator_callcenter_externalprefix, lang.EntryString(LanguageIdentifiers.operator_settings_string_formatting_external_prefix, "External prefix") },
            })
            {
                configuration.RegisterTerminal(ConfigEndpoint.operator_callcenter,
                    new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.operator_callcenter, setting.Key, configuration.StringConfigEntryHandler) { Desc = setting.Value });
            }
            data = this;
        }
    }

    /// <summary>
    /// The operator's default settings page: the default call target.
    /// </summary>
    public class cOperatorConfigDefaultAddOn : FeatureComponent<cOperatorConfigDefaultAddOn>
    {
        public cOperatorConfigDefaultAddOn()
            : base(FeatureLicense.Operator)
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireFeatureComponent<OperatorConfig, cOperatorConfig>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out cOperatorConfigDefaultAddOn data)
        {
            var configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            LanguageConfig lang = GetArgument<LanguageConfig>();
            configuration.RegisterEndpointNode(GetArgument<OperatorConfig>().Node, lang.EntryString(LanguageIdentifiers.operator_settings_defaults), ConfigEndpoint.operator_defaults);
            // One string box, stored through the same string handler as the call center page.
            configuration.RegisterTerminal(ConfigEndpoint.operator_defaults,
                new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.operator_defaults, ConfigIDs.operator_default_target, configuration.StringConfigEntryHandler)
                { Desc = lang.EntryString(LanguageIdentifiers.operator_settings_defaults_default_user_phonenumber) });
            data = this;
        }
    }
}
