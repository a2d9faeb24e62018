/*
 * Builds the call recorder for the switch plugin, choosing its kind from the switch configuration
 * when Init runs. The constructor registers every component that Init and the factory methods
 * later fetch with GetArgument. Init reads the recorder type and passes the state machine and
 * gatekeeper to one factory method per kind. Any other value gives CallRecorderNone. The internal
 * recorder also receives this instance as its language source, so the object stays in use after
 * Init through the explicit properties at the end, which read the language configuration stored in
 * Init.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using zeta = Brivevan.Cs.App.Zydesk.Features.Configuration;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Om man ska/vill spela in samtalet
    /// </summary>
    internal class cCallRecorder : App.Zydesk.Controller.FeatureComponent<ICallRecorder>, CallRecorderInternal.LanguageConfig
    {
        
        /// <summary>
        /// The callRecordingType switch setting selects the member. The first four members each map
        /// to their own recorder class, while None, like any value the switch does not list, ends
        /// in CallRecorderNone.
        /// </summary>
        public enum RecorderType
        {
            Internal,
            RecordIt,
            BroadWorks,
            Apresa,
            None
        }
        
        bool callRecordingAlways = false;
        App.Zydesk.Features.Language.Config.LanguageConfig langconf;
        zeta.SQLGlobalSettings sqlglobalsettings;
        /// <summary>
        /// Passes the switch plugin licence type to the base. Each line pairs an interface type
        /// with the component that provides it, and these are the dependencies that Init and the
        /// factory methods later read with GetArgument.
        /// </summary>
        public cCallRecorder() : base(App.Zydesk.FeatureLicense.SWITCH_PLUGIN_LICENSE_TYPE)
        {
            base.RequireBackendComponent<App.Zydesk.Features.License.LicenseModuleMapProvider, App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();
            base.RequireFeatureComponent<Mod.SipekSoftphone.Operator, cSoftphone>();
            base.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            base.RequireFeatureComponent<Lib.Net.Mail.MailClient, App.Zydesk.Features.Mail.Components.cMailClient>();
            base.RequireFeatureComponent<Lib.Data.BackgroundScheduler, App.Zydesk.Features.MainForm.Components.cBackgroundScheduler>();
            base.RequireBackendComponent<Lib.Configuration.ConfReader, App.Zydesk.Features.Configuration.Components.cConfReader>();
            base.RequireBackendComponent<App.Zydesk.Features.Language.Config.LanguageConfig, App.Zydesk.Features.Language.Components.cLanguageConfig>();
            base.RequireFeatureComponent<Zydesk.Switch.Config.SwitchConfig, cSwitchConfig>();
            base.RequireFeatureComponent<zeta.SQLGlobalSettings, App.Zydesk.Features.Plugins.Components.cSQLGlobalSettings>();
            base.RequireBackendComponent<Lib.Net.GateKeeper.GateKeeper, App.Zydesk.Components.cGateKeeperPersistent>();
            base.RequireFeatureComponent<Mod.Operator.OperatorGenerator, App.Zydesk.Features.Operator.Components.cOperatorGenerator>();
        }

        protected override void Init(out ICallRecorder data)
        {
            // Stored in a field before any recorder is built, because the LanguageConfig
            // properties at the end of the class read it each time CallRecorderInternal asks for a
            // text.
            langconf = GetArgument<App.Zydesk.Features.Language.Config.LanguageConfig>();
            StateMachine.StateMachine StateMachine = GetArgument<StateMachine.StateMachine>();
            var switchconfig = Extension.GetSwitchConfig(GetArgument<ConfReader>());
            // The configured value picks the recorder, and the next line writes the chosen kind to
            // the low-level log.
            var recorderType = switchconfig.AsEnum<RecorderType>()[ConfSwitch.callRecordingType];
            Lib.Data.Log.LogOkLowLevel("CallRecorder", $"Init. recorderType = {recorderType}");
            var gk = GetArgument<Lib.Net.GateKeeper.GateKeeper>();
            var generator = GetArgument<Mod.Operator.OperatorGenerator>();
            switch (recorderType)
            {
                case RecorderType.Internal:
                    data = CreateInternalRecorder(switchconfig, StateMachine, gk);
                    break;
                case RecorderType.RecordIt:
                    data = CreateRecordItRecorder(switchconfig, StateMachine, gk);
                    break;
                case RecorderType.BroadWorks:
                    data = CreateBroadWorksRecorder(StateMachine, gk);
                    break;
                case RecorderType.Apresa:
                    data = CreateApresaRecorder(StateMachine, gk);
                    break;
                default:
                    data = new CallRecorderNone();
                    break;
            }
        }

        private ICallRecorder CreateApresaRecorder(StateMachine.StateMachine newStateMachine, Lib.Net.GateKeeper.GateKeeper gatekeeper)
        {
            return new CallRecorderApresa(newStateMachine, gatekeeper);
        }

        private ICallRecorder CreateBroadWorksRecorder(StateMachine.StateMachine newStateMachine, Lib.Net.GateKeeper.GateKeeper gatekeeper)
        {
            return new CallRecorderBroadWorks(newStateMachine, gatekeeper);
       }

        /// <summary>
        /// Decides whether calls may be recorded, then builds CallRecorderInternal with the mail
        /// client, scheduler, both configured addresses and the softphone's wave file name. The
        /// checks run in order: licence module, recipient address, softphone. The first check that
        /// fails logs a warning and ends the chain, so at most one warning is written.
        /// </summary>
        private ICallRecorder CreateInternalRecorder(Lib.Configuration.ConfSection<ConfSwitch> confSection, StateMachine.StateMachine newStateMachine, Lib.Net.GateKeeper.GateKeeper gatekeeper)
        {

            string recordingEmailAddress = confSection[ConfSwitch.callRecordingNotifyEmail];
            string emailAddress = confSection[ConfSwitch.callRecordingSoundEmail];
            string presetRecordingName = GetArgument<Mod.SipekSoftphone.Operator>().WaveFile;

            var client = GetArgument<Lib.Net.Mail.MailClient>().Active;
            var scheduler = GetArgument<Lib.Data.BackgroundScheduler>();

            bool disabledBecauseNoSoftphone = false;

            bool recordCall = true;
            var useSoftphone = GetArgument<Zydesk.Switch.Config.SwitchConfig>().IConfig.IsUsingInternalPhone;
            // An empty or missing sound-mail address counts as no recipient, since the recording
            // would have nowhere to be sent.
            var hasRecordingReceiver = !string.IsNullOrEmpty(emailAddress);
            // Read with false as the default, so an absent setting means recording is not forced.
            var callRecordingAlways = confSection.AsBool.Read(ConfSwitch.callRecordingAlways, false);
            bool hasRecordingModule = GetArgument<App.Zydesk.Features.License.LicenseModuleMapProvider>().HasModule(App.Zydesk.FeatureModule.Switch_CanRecord);
            // Without the licence module the later checks never run, so a missing address or
            // softphone is not reported in this case.
            if (!hasRecordingModule)
            {
                Lib.Data.Log.LogWarningTopLevel("CallRecorder", "Cannot record, module disabled");
                recordCall = false;
            }
            else
            {
                recordCall &= hasRecordingReceiver;
                if (!recordCall)
                {
                    Lib.Data.Log.LogWarningTopLevel("CallRecorder", "Cannot record, no one to send recording to");
                }
                else
                {
                    recordCall &= useSoftphone;
                    if (!recordCall)
                    {
                        Lib.Data.Log.LogWarningTopLevel("CallRecorder", "Cannot record, not using softphone");
                        // Set only when the softphone check is what failed and recording is not
                        // forced. Example: module licensed, address set, no softphone and
                        // callRecordingAlways false give recordCall false and
                        // DisabledBecauseNoSoftphone true. With callRecordingAlways true, both end
                        // false.
                        disabledBecauseNoSoftphone = !callRecordingAlways;
                    }
                }
            }
            sqlglobalsettings = GetArgument<zeta.SQLGlobalSettings>(); 
            // Passes this instance as the language source, so CallRecorderInternal's texts come
            // from the explicit properties below. The object initializer sets
            // DisabledBecauseNoSoftphone after the constructor has run.
            return new CallRecorderInternal(presetRecordingName, newStateMachine, client, emailAddress, recordingEmailAddress, scheduler, this, recordCall, callRecordingAlways, gatekeeper) { DisabledBecauseNoSoftphone = disabledBecauseNoSoftphone };
        }

        /// <summary>
        /// Reads the two DTMF settings from the switch section and passes them to the recorder
        /// unchanged.
        /// </summary>
        private ICallRecorder CreateRecordItRecorder(Lib.Configuration.ConfSection<ConfSwitch> confSection, StateMachine.StateMachine newStateMachine, Lib.Net.GateKeeper.GateKeeper gatekeeper)
        {
            var recordingDTMF = confSection[ConfSwitch.RecordDTMF];
            var keepDTMF = confSection[ConfSwitch.KeepDTMF];
            return new CallRecorderRecordIt(recordingDTMF, keepDTMF, newStateMachine, gatekeeper);
        }

        /// <summary>
        /// Each explicit property looks its text up in langconf on every read instead of caching
        /// it, so none of them may be read before Init has assigned langconf.
        /// </summary>
        string CallRecorderInternal.LanguageConfig.MessageRecorded => langconf.EntryString(App.Zydesk.LanguageIdentifiers.SWITCH_LINK_VOICEMESSAGE_RECORDING);
        string CallRecorderInternal.LanguageConfig.WhyWasMessageRecorded => langconf.EntryString(App.Zydesk.LanguageIdentifiers.SWITCH_LINK_VOICEMESSAGE_RECORDING_INFO);
        string CallRecorderInternal.LanguageConfig.DiscardRecording => langconf.EntryString(App.Zydesk.LanguageIdentifiers.SWITCH_LINK_VOICEMESSAGE_RECORDING_DESTROY);
        string CallRecorderInternal.LanguageConfig.Save => langconf.EntryString(App.Zydesk.LanguageIdentifiers.GENERIC_SAVE);
        /// <summary>
        /// The mail subject reuses the recording file-name language entry.
        /// </summary>
        string CallRecorderInternal.LanguageConfig.MailSubject => langconf.EntryString(App.Zydesk.LanguageIdentifiers.SWITCH_LINK_VOICEMESSAGE_RECORDING_FILENAME);
        string CallRecorderInternal.LanguageConfig.SendingRecording => langconf.EntryString(App.Zydesk.LanguageIdentifiers.SWITCH_RECORDING_SENDING);
        string CallRecorderInternal.LanguageConfig.Receptionist => langconf.EntryString(App.Zydesk.LanguageIdentifiers.GENERIC_RECEPTIONIST);
        string CallRecorderInternal.LanguageConfig.Callback => langconf.EntryString(App.Zydesk.LanguageIdentifiers.CONFIGOPERATOR_CALLBACK_CAPACITY_TAB_CALLBACK);
    }
}
