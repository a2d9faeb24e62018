/*
 * Speaks the queue name aloud when a queued call is answered. Init builds a Synthesizer on the
 * devices adaptor and the main form, then subscribes to the state machine's PerformedAction event.
 * On each "Answer" action with queue whispers enabled, the handler looks up the call's channel and
 * speaks the configured prefix, a space and the queue name, unless a callback message is playing
 * in poll distribution mode. The component is its own data object.
 */
using System;

using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Speech;
using Brivevan.Cs.Plugins.Zydesk.Switch;
using StateMachineEvents = StateMachine.StateMachineEvents;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Data;


namespace Brivevan.Cs.Plugins.Switch.Components
{
  /// <summary> 
  ///   Container for the speech controller
  ///   Plays back while ringing.
  /// </summary>
  class cSpeechController : FeatureComponent<cSpeechController>
  {

    #region Private members

    private Synthesizer talker;
    
    StateMachine.StateMachine newStateMachine;
    private AudioConfig conf;
    private const string space = " ";
    private ZydeskForm zydeskmainform;

    #endregion


    #region Constructors

    /// <summary>
    /// The Controller is required as a pre-component, while the state machine, audio configuration,
    /// devices adaptor and main form are feature components resolved in Init.
    /// </summary>
    public cSpeechController()
      : base(App.Zydesk.FeatureLicense.Switch)
    {
      RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
      RequireFeatureComponent<AudioConfig, Brivevan.Cs.App.Zydesk.Features.Plugins.Components.cAudioConfig>();
      RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, Brivevan.Cs.App.Zydesk.Controller.Components.cController>();
      RequireFeatureComponent<Brivevan.Cs.Mod.Devices.DevicesAdaptor, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cDevicesManager>();
      RequireFeatureComponent<IZydeskForm, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cIZydeskForm>();
    }

    #endregion


    #region Init

    protected override void Init(out cSpeechController data)
    {
      // The component publishes itself as its data, so other components get this object back.
      data = this;
      conf = GetArgument<AudioConfig>();
      DevicesAdaptor devicesAdaptor = GetArgument<DevicesAdaptor>();
      IZydeskForm _mainform = GetArgument<IZydeskForm>();
      
      zydeskmainform = _mainform as ZydeskForm;

      // The explicit cast requires the IZydeskForm to also be a Windows Forms Form, or it throws.
      talker = new Synthesizer(devicesAdaptor, (System.Windows.Forms.Form)_mainform);

      newStateMachine = GetArgument<StateMachine.StateMachine>();
      newStateMachine.PerformedAction += NewStateMachine_PerformedAction;
    }

    #endregion

    
    #region Event handlers

    
    private void NewStateMachine_PerformedAction(object sender, StateMachineEvents.PerformedActionEventArgs e)
    {
      // Every action other than "Answer" is ignored, as are all actions while EnableQueueWhispers
      // is off.
      if(conf.Speech.EnableQueueWhispers && e.Action.Equals("Answer"))
      {
        string queue_name_prefix = conf.Speech.WhisperPrefix;
        try
        {
          ChannelData channel;
          // No speech happens when the channel for the ZyTag is not found or when it has no queue
          // name.
          if (newStateMachine.GetChannel(e.ZyTag, out channel))
            if (!string.IsNullOrEmpty(channel.Queue))
            {
              // A positive callback message length in poll mode means the agent is hearing a
              // callback message, so speaking is skipped and logged.
              if (channel.CallbackMessageLength > 0 && newStateMachine.DistributionMode == Agent.DistributionMode.Poll) // Special Case (Callback distribution mode == poll ( < R12) )
              {
                Log.LogOkLowLevel("SpeechControler", string.Format("NewStateMachine_PerformedAction. No speech during listen to callback message! (CallbackMessageLength = {0}, DistributionMode = {1})", channel.CallbackMessageLength, newStateMachine.DistributionMode));
                return;
              }
              else
              {
                // With the prefix "Queue" and the queue "Sales", the spoken text is "Queue Sales";
                // the call is asynchronous, so the handler does not wait for playback.
                talker.ExecuteAsyncSpeak(queue_name_prefix + space + channel.Queue);
              }
            }
        }
        catch
        {
          // Every exception from the lookup or the synthesizer is logged and swallowed, so it
          // never escapes into the state machine's event raising.
          Log.LogErrorMiddleLevel("SpeechControler", "The Speech controller exploded");
        }
      }
      return;
    }

    #endregion
  }
}
