/*
 * Supplies a new PresenceClient with no constructor arguments. It declares its backend, pre and
 * backend config dependencies so that they are initialised first, and it requires no feature
 * license.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using WinForms = System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Lib.Data;


namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    public class cPresenceClient : FeatureComponent<Mod.Presence.PresenceClient.PresenceClient>
    {

        public cPresenceClient()
            : base(new FeatureLicense[0])
        {
            this.RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
            this.RequirePreComponent<IniData, cIniData>();
            this.RequireBackendComponent<Lib.Configuration.ConfReader, Configuration.Components.cConfReader>();
        }

        protected override void Init(out Mod.Presence.PresenceClient.PresenceClient data)
        {
            // Each Init creates a new client; configuration is applied later by the components
            // that receive it.
            data = new Mod.Presence.PresenceClient.PresenceClient();
        }
    }
}
