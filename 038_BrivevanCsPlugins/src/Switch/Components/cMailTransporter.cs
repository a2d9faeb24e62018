/*
 * Builds the MailTransporter from two entries in the "interfaces" configuration section, which
 * Init reads through ConfReader: the outgoing unique handle and the outgoing command line. The
 * transporter receives both strings unchanged.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.SwitchMail;
using Brivevan.Cs.Plugins.Zydesk.Switch;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Skapar ett mailobjekt som används som polis till Mailinterface
    /// </summary>
    internal class cMailTransporter : App.Zydesk.Controller.FeatureComponent<MailTransporter>
    {
        public cMailTransporter() : base(App.Zydesk.FeatureLicense.SWITCH_PLUGIN_LICENSE_TYPE)
        {
            base.RequireBackendComponent<ConfReader, App.Zydesk.Features.Configuration.Components.cConfReader>();
        }

        protected override void Init(out MailTransporter data)
        {
            // Both start as empty strings and are overwritten by the configuration values before
            // the transporter is created.
            string outgoingUniqueHandle = "";
            string outgoingCmdline = "";

            ConfReader conf = GetArgument<ConfReader>();
            ConfSection<ConfInterfaces> interfaceconf = conf.Read<ConfInterfaces>("interfaces", true);

            outgoingUniqueHandle = interfaceconf[ConfInterfaces.switchmail_outgoing_uniquehandle];
            outgoingCmdline = interfaceconf[ConfInterfaces.switchmail_outgoing_cmdline];

            data = new MailTransporter(outgoingUniqueHandle, outgoingCmdline);
        }
    }

}
