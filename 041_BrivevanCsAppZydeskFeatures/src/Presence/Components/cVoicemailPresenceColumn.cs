/*
 * Builds the voicemail column of the main gantt for the Operator licence. The voicemail prefix
 * comes from the BroadWorks configuration. The column is then wired into three places: the gantt's
 * columns, the user column's destinations under the key "voicemail", and the layout handler in the
 * Gantt family. The call center is shared by the column and its presence provider.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
    using LicenseManager = Brivevan.Cs.App.Zydesk.Features.License.LicenseManager;

    /// <summary>
    /// Zydesk component for the voicemail column of the main Gant: an icon where a call to the
    /// colleague can go to voicemail (BroadWorks voicemail through the voicemail prefix, or Lync
    /// voicemail), also offered to the user column as the "voicemail" destination.
    /// </summary>
    class cVoicemailPresenceColumn : FeatureComponent<VoicemailPresenceDestinationColumn>
    {
        public cVoicemailPresenceColumn() : base(FeatureLicense.Operator)
        {
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireBackendComponent<ConfReader, Configuration.Components.cConfReader>();
            RequireSetupComponent<LicenseManager, License.Components.cLicenseManager>();
            RequireFeatureComponent<Features.Operator.CallCenter, Operator.Components.cCallCenter>();
            RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
            RequireFeatureComponent<LayoutHandler, Layout.Components.cLayoutHandler>();
            RequireFeatureComponent<Features.User.ZUserColumn, Features.User.Components.cZUserColumn>();
        }

        protected override void Init(out VoicemailPresenceDestinationColumn data)
        {
            LanguageConfig langconf = GetArgument<LanguageConfig>();
            CallCenter callCenter = GetArgument<Features.Operator.CallCenter>();
            // A missing prefix becomes an empty string, so the column never receives null.
            string prefix = Extension.GetBroadWorksConfig(GetArgument<ConfReader>())[Brivevan.Cs.App.Zydesk.BroadWorks.voicemailPrefix] ?? string.Empty;

            // The same CallCenter instance goes to both the column and its
            // VoicemailPresenceProvider; the provider also gets the licence manager.
            data = new VoicemailPresenceDestinationColumn(
                langconf.EntryString(LanguageIdentifiers.voicemail_presence_column, "Voicemail"),
                prefix, callCenter,
                new VoicemailPresenceProvider(callCenter, GetArgument<LicenseManager>()),
                new VoicemailPresenceColumnPainter());
            // TextId is set before registration, because the layout handler below uses it as its
            // key.
            data.TextId = "gantcolumnvoicemailpresence";

            GetArgument<IGant<User>>().RegisterColumn(data);
            // Makes this column available to the user column as a call destination named
            // "voicemail", alongside its own destinations.
            GetArgument<Features.User.ZUserColumn>().SetDestination("voicemail", data);
            // Registered in the Gantt layout family, not the Available family used by the Sametime
            // column.
            GetArgument<LayoutHandler>().Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Gantt));
        }
    }
}
