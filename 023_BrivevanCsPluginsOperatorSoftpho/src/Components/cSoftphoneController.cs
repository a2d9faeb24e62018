/*
 * Creates the SoftphoneController that opens the operator's SIP softphone. Init reads the global
 * SQL, phone SQL and ini settings into a Softphone and builds an Operator from its server,
 * credentials, proxy and configured transport. It wraps that Operator in the controller, applies
 * the configured audio devices, and injects the controller as call control into OperatorGenerator.
 * Any exception is logged rather than rethrown.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.Mod.SipekSoftphone;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components
{
    internal class cSoftphoneController : FeatureComponent<SoftphoneController> 
    {
        private const string logId = "OperatorSoftphone";

        public cSoftphoneController()
            : base(FeatureLicense.SIPEK_SOFTPHONE)
        {

            Console.WriteLine("Launching cSoftphoneController...");
            RequireFeatureComponent<OperatorGenerator, cOperatorGenerator>();
            RequireFeatureComponent<SQLGlobalSettings, cSQLGlobalSettings>();
            RequireSetupComponent<SQLPhoneSettings, cSQLPhoneSettings>();
            RequireFeatureComponent<IniSettingsSoftPhone, cIniSettingsSoftPhone>();
            RequireFeatureComponent<AudioConfig, cAudioConfig>();
        }

        protected override bool AbortInit
        {
            get
            {
                // This component always initializes; whether a softphone window appears is decided
                // by the form and view components that require it.
                return false;
            }
        }

        protected override void Init(out SoftphoneController data)
        {
            // The out parameter must be assigned on every path, including when the try block
            // throws, so it starts as null.
            data = null;
            Log.LogOkLowLevel(logId, string.Format("Initializing SoftphoneController"));
            try
            {
                SQLGlobalSettings sqlglob = GetArgument<SQLGlobalSettings>();
                SQLPhoneSettings sqlphone = GetArgument<SQLPhoneSettings>();
                IniSettingsSoftPhone inisettingssp = GetArgument<IniSettingsSoftPhone>();
                Softphone softphone = new Softphone(sqlglob, sqlphone, inisettingssp);
                AudioConfig audioconfig = GetArgument<AudioConfig>();

                // Proxy in "IP:port" form, built from the softphone settings.
                string proxy = softphone.ServerProxyIP + ":" + softphone.ServerPort;

                // Logs user, server and proxy, but not the password.
                Log.LogOkLowLevel(logId, "Register and open Softphone for: User=" + softphone.Username + ", Server=" + softphone.ServerIP + ", ServerProxy=" + proxy);
                Operator op = new Operator(softphone.ServerIP, softphone.Username, softphone.Password, proxy,sqlglob.Globals.SoftphoneServerTransport);
                // data is set before audio setup and injection, so if either of those throws, the
                // controller is still returned but not injected into OperatorGenerator.
                data = new SoftphoneController(op);
        				
                op.SetAudioDevices(audioconfig.AudioDevices.PlaybackDevice, audioconfig.AudioDevices.CaptureDevice);
                GetArgument<OperatorGenerator>().InjectCallControl(data);
            }
            catch (Exception ex)
            {
                // Failures are only logged; data keeps whatever value it had when the exception
                // occurred.
                Log.LogExceptionLowLevel(logId, "Initializing Softphone Controller failed. Error: ", ex);
            }
        }
    }
}
