/*
 * Builds and drives the minimized switch window (SwitchMinimized) and decides when to show it,
 * hide it or bring the main form back. Init pulls in the required components, creates the window
 * and wires its Open and Restore buttons. It also subscribes to state machine state and channel
 * changes, to channel target changes and, when the ServiceCenter_Target module is licensed, to the
 * main form's layout events. Channel and target handlers decide from the main form's window state,
 * the MainBehaviour settings MinimizedShowIncoming and MainformRestoreIncoming, and the
 * distribution mode. RestoreMainform is the shared end point, and the fields ignoreactiveform,
 * haslaststate and laststate carry state between the handlers.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ActiveChannelView;
using Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.Views;
using Brivevan.Cs.Mod.SwitchChat;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Switch.Properties;
using StateMachine;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;
using LayoutEventArgs = System.Windows.Forms.LayoutEventArgs;
using StringFormatter = Brivevan.Cs.App.Zydesk.Features.StringFormatter;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
  /// <summary>
  /// Behaviour for switch application as a feature of new zydesk
  /// </summary>
  public class cSwitchBehaviour : FeatureComponent<SwitchMinimized>
  {
    /// <summary>
    /// Log source tag for most log calls here; the two activation traces in RestoreMainform log
    /// under "MdiForm" instead.
    /// </summary>
    private const string LogId = "SwitchBehaviour";
    private StateMachine.StateMachine statemachine;
    private UserProvider userprovider;
    private SwitchConfig config;
    private LanguageConfig langconf;
    private IZydeskForm zydeskform;
    private MdiMainForm mainform;
    private MainBehaviour mainBehaviour;
    private IncomingChannelsHost incomingChannelsHost;
    private ChatWindow chatWindow;
    /// <summary>
    /// Flavour texts read once in Init from the language config; OnStateChanged picks one of them
    /// on each state change.
    /// </summary>
    private string emptyConnected;
    private string emptyDisconnected;
    /// <summary>
    /// ZyTag of the offering channel last shown or restored for. It is reset to empty when the
    /// minimized window is hidden because no channel is offering.
    /// </summary>
    private string LastChannelZyTag = "";
    /// <summary>
    /// Set by the Restore and Open buttons so that RestoreMainform goes ahead even while an MDI
    /// form is active. RestoreMainform clears it again as soon as it goes ahead, so it applies to
    /// one restore only.
    /// </summary>
    private bool ignoreactiveform = false;
    /// <summary>
    /// False until the first layout event, so that first event only records the window state and
    /// cannot trigger a restore.
    /// </summary>
    private bool haslaststate = false;
    /// <summary>
    /// Window state seen at the previous layout event; form_Layout compares against it to spot a
    /// Minimized to non-minimized change.
    /// </summary>
    private FormWindowState laststate = FormWindowState.Normal;

    /// <summary>
    /// Ctor for the switch feature
    /// </summary>
    public cSwitchBehaviour()
      : base(FeatureLicense.RPC_GenesysCtiLicense)
    {
      // Declared dependencies, feature-level or backend-level; Init fetches most of them through
      // GetArgument.
      RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
      RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
      RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
      RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
      RequireFeatureComponent<SkinProvider, cSkinProvider>();
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireFeatureComponent<StringFormatter.Config.Config, cConfig>();
      RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
      RequireFeatureComponent<ChatWindow, cChatWindow>();
      RequireBackendComponent<UserProvider, cZUserProvider>();
      RequireFeatureComponent<MainBehaviour, cMainBehaviour>();
      RequireFeatureComponent<ChannelTargetManager, cChannelTargetManager>();
      RequireFeatureComponent<IncomingChannelsHost, cIncomingChannelsOverview>();
      RequireFeatureComponent<cCallerLookup, cCallerLookup>();
    }

    /// <summary>
    /// Translate argument to data
    /// </summary>
    /// <param name="data"></param>
    protected override void Init(out SwitchMinimized data)
    {
      // References cached here are the ones the event handlers below rely on, so they are filled
      // before any handler is attached.
      statemachine = GetArgument<StateMachine.StateMachine>();
      incomingChannelsHost = GetArgument<IncomingChannelsHost>();
      chatWindow = GetArgument<ChatWindow>();
      userprovider = GetArgument<UserProvider>();
      mainBehaviour = GetArgument<MainBehaviour>();
      langconf = GetArgument<LanguageConfig>();

      // Stays empty unless the ServiceCenter_Target module is licensed, in which case a fixed
      // product label is passed to the window.
      string bottomLabel1 = "";
      if (GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ServiceCenter_Target))
      {
        bottomLabel1 = "Brivevan Service Center";
      }

      data = new SwitchMinimized(statemachine, new ActiveChannelsLanguage(langconf), bottomLabel1);
      // The window starts with no channel; CheckNotify and the channel handler set one later.
      data.SetChannel(null);
      data.Icon = Resources.myicon2;

      StringFormatter.Config.Config formatterconfig = GetArgument<StringFormatter.Config.Config>();
      // Get flavour texts for window
      emptyConnected = langconf.EntryString(LanguageIdentifiers.SwitchMinimized_ActiveToday);
      emptyDisconnected = langconf.EntryString(LanguageIdentifiers.SwitchMinimized_Disconnected1);

      // Add event handlers for buttons
      data.OpenClicked += data_OpenClicked;

      config = GetArgument<SwitchConfig>(); 
      // Register for notifications
      GetArgument<ChannelTargetManager>().RegisterListner(OnChannelTargetChanged);

      zydeskform = GetArgument<IZydeskForm>();
      mainform = zydeskform as MdiMainForm;

      // The layout hook is attached only with this module. Without it, un-minimizing the main form
      // does not call RestoreMainform from here.
      if (GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ServiceCenter_Target))
      {
        // Register for layout changes
        zydeskform.Layout += form_Layout;
      }

      LayoutHandler layouthandler = GetArgument<LayoutHandler>();
      data.HelpLabel = langconf.EntryString(LanguageIdentifiers.Switch_HelpLabel);

      data.RestoreClicked += data_RestoreClicked;
      data.RestoreButton.Text = langconf.EntryString(LanguageIdentifiers.Switch_RestoreButton);

      // State changes only swap the flavour text; channel changes drive visibility and restores.
      statemachine.StateChanged += OnStateChanged;

      statemachine.ChannelsChanged +=Statemachine_ChannelsChanged;
    }

    /// <summary>
    /// Acts only while the main form is minimized or none of its forms is active, and only in
    /// manual distribution mode. MinimizedShowIncoming is checked first, so when both settings are
    /// on, the window is shown and the main form is not restored.
    /// </summary>
    private void Statemachine_ChannelsChanged(object sender, ChannelsChangedEventArgs e)
    {
      if (zydeskform.WindowState == FormWindowState.Minimized || !zydeskform.IsAnyActive())
      {
        if (mainBehaviour.MinimizedShowIncoming && statemachine.DistributionMode == DistributionMode.Manual)
        {
          Log.LogOkLowLevel(LogId, $"Statemachine_ChannelsChanged. MinimizedShowIncoming. Visible = {TData.Visible}");
          if (statemachine.HasOfferingChannel(out ChannelData channel))
          {
            // The channel is set only when the window becomes visible. If channel A is showing and
            // B is now offered, the window still shows A while LastChannelZyTag becomes B's tag.
            if (!TData.Visible)
            {
              if (Log.EnableExtendedLog)
                Log.LogOkLowLevel(LogId, $"Statemachine_ChannelsChanged. MinimizedShowIncoming. Set visible = true");
              TData.SetChannel(channel);
              Invoke.Visible(TData, true);
            }
            LastChannelZyTag = channel.ZyTag;
          }
          else if (TData.Visible)
          {
            if (Log.EnableExtendedLog)
              Log.LogOkLowLevel(LogId, $"Statemachine_ChannelsChanged. MinimizedShowIncoming. Set visible = false");
            Invoke.Visible(TData, false);
            LastChannelZyTag = "";
          }
        }
        else if (mainBehaviour.MainformRestoreIncoming && statemachine.DistributionMode == DistributionMode.Manual)
        {
          if (statemachine.HasOfferingChannel(out ChannelData channel))
          {
            // With an active channel already present, the restore is skipped and only logged.
            if (statemachine.HasActiveChannel)
            {
              Log.LogOkLowLevel(LogId, $"Statemachine_ChannelsChanged. MainformRestoreIncoming (RestoreMainform NOT done, has active channel). channel ZyTag = {channel?.ZyTag}, Visible = {TData.Visible}");
            }
            else
            {
              Log.LogOkLowLevel(LogId, $"Statemachine_ChannelsChanged. MainformRestoreIncoming (RestoreMainform). channel ZyTag = {channel?.ZyTag}, Visible = {TData.Visible}");
              LastChannelZyTag = channel.ZyTag;
              RestoreMainform();
            }
          }
        }
      }
    }

    /// <summary>
    /// The target's channel may be null; CheckNotify treats null as "nothing to notify" in
    /// automatic mode.
    /// </summary>
    private void OnChannelTargetChanged(ITargetSetter setter, Target target)
    {
      Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData channel = target.Channel;
      CheckNotify(channel);
    }

    /// <summary>
    /// Target-driven counterpart of Statemachine_ChannelsChanged. Unlike that handler, it also acts
    /// in automatic distribution mode, keyed on the target's channel instead of an offering
    /// channel.
    /// </summary>
    private void CheckNotify(ChannelData channel)
    {
      // Early exit if no license
      if (!GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ServiceCenter_Target))
      {
        return;
      }

      // The window's channel is updated before the work-state check. While NotReady or LoggedOff,
      // the displayed channel still changes but visibility does not.
      TData.SetChannel(channel);
      if (statemachine.WorkState == WorkState.NotReady || statemachine.WorkState == WorkState.LoggedOff)
      {
        return;
      }

      Log.LogOkLowLevel(LogId, $"CheckNotify. channel ZyTag = {channel?.ZyTag}, Visible = {TData.Visible}, WindowState = {zydeskform.WindowState}");
      // When the main form is visible and active, the else branch at the end hides the window
      // instead.
      if (zydeskform.WindowState == FormWindowState.Minimized || !zydeskform.IsAnyActive())
      {
        if (mainBehaviour.MinimizedShowIncoming)
        {
          Log.LogOkLowLevel(LogId, $"CheckNotify. MinimizedShowIncoming. channel ZyTag = {channel?.ZyTag}, Visible = {TData.Visible}, DistributionMode = {statemachine.DistributionMode}");
          // In manual mode the channel parameter is overwritten by HasOfferingChannel. This branch
          // only ever shows the window and never hides it.
          if (statemachine.DistributionMode == DistributionMode.Manual)
          {
            if (statemachine.HasOfferingChannel(out channel))
            {
              if (!TData.Visible)
              {
                Invoke.Visible(TData, true);
              }
            }
          }
          else
          {
            // In automatic mode visibility follows the target: a non-null channel shows the window
            // and null hides it.
            if (channel != null)
            {
              if (!TData.Visible)
              {
                Invoke.Visible(TData, true);
              }
            }
            else
            {
              if (TData.Visible)
              {
                Invoke.Visible(TData, false);
              }
            }
          }
        }
        else
        {
          if (mainBehaviour.MainformRestoreIncoming)
          {
            if (statemachine.DistributionMode == DistributionMode.Manual)
            {
              // Both mode branches restore only when no channel is active; the log texts are the
              // only difference from the MinimizedShowIncoming path.
              if (statemachine.HasOfferingChannel(out channel))
              {
                if (statemachine.HasActiveChannel)
                {
                  Log.LogOkLowLevel(LogId, $"CheckNotify. Windowstate minimized  (RestoreMainform NOT done, Automatic mode, has active channel). channel ZyTag = {channel.ZyTag}");
                }
                else
                {
                  Log.LogOkLowLevel(LogId, $"CheckNotify. Windowstate minimized  (RestoreMainform, Automatic mode). channel ZyTag = {channel.ZyTag}");
                  RestoreMainform();
                }
              }
            }
            else
            {
              if (channel != null)
              {
                if (statemachine.HasActiveChannel)
                {
                  Log.LogOkLowLevel(LogId, $"CheckNotify. Windowstate minimized  (RestoreMainform NOT done, Manual mode, has active channel). channel ZyTag = {channel.ZyTag}");
                }
                else
                {
                  Log.LogOkLowLevel(LogId, $"CheckNotify. Windowstate minimized  (RestoreMainform, Manual mode). channel ZyTag = {channel.ZyTag}");
                  RestoreMainform();
                }
              }
            }
          }
          else
          {
            // With neither setting enabled, the minimized window is always hidden while the main
            // form is minimized or inactive.
            Invoke.Visible(TData, false);
          }
        }
      }
      else
      {
        if (TData.Visible)
        {
          Invoke.Visible(TData, false);
        }
      }
    }

    private void OnStateChanged(object sender, StateChangedEventArgs e)
    {
      // Break counts as disconnected even when logged in, so logged in plus Break shows
      // emptyDisconnected.
      if (e.State.AgentState == AgentState.Break || !e.State.LoggedIn)
      {
        TData.SetFlavorText(this.emptyDisconnected);
      }
      else
      {
        TData.SetFlavorText(this.emptyConnected);
      }
    }

    private void data_RestoreClicked(object sender, EventArgs e)
    {
      ignoreactiveform = true;
      RestoreMainform();
    }

    /// <summary>
    /// Event-driven callers (channel, target and layout handlers) leave ignoreactiveform false, so
    /// their restores are skipped while any MDI form is active.
    /// </summary>
    private void RestoreMainform()
    {
      if (ignoreactiveform || !MdiForm.HasActiveForm)
      {
        ignoreactiveform = false;
        Invoke.Visible(TData, false);
        // With the ContactCenter_Target module, only the MDI form looked up by that name is shown.
        // The main form, incoming channels overview and chat window are left alone.
        if (GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ContactCenter_Target))
        {
          MdiForm activeform = MdiForm.GetMdiForm("Contact Center Form");
          activeform.BeginShowAndActivate();
        }
        else
        {
          // This path assumes the main form is a ZydeskForm; it is shown before the overview and
          // chat window are activated.
          var form = zydeskform as ZydeskForm;
          // If disabled, enable ShowInTaskbar when restoring window (fix UW-693)
          if (form.ShowInTaskbar == false)
          {
            Invoke.ShowInTaskbar(form, true);
          }
          form.BeginShowAndActivate();

          // A failure here is logged and swallowed, so the main form stays shown even if the
          // overview or chat restore throws.
          try
          {
            Log.LogOkLowLevel("MdiForm", $"cSwitchBehaviour.RestoreMainform, activate {incomingChannelsHost}");
            incomingChannelsHost.Activate();
            Log.LogOkLowLevel("MdiForm", $"cSwitchBehaviour.RestoreMainform, RestoreChatWindow");
            chatWindow.RestoreChatWindow();
          }
          catch (Exception ex)
          {
            Log.LogExceptionLowLevel(LogId, "RestoreMainform: Activate failed", ex);
          }
        }
      }
    }

    /// <summary>
    /// Layout fires repeatedly without a state change, so work happens only when the window state
    /// differs from laststate. For example, Minimized to Normal restores, while Normal to Maximized
    /// only updates laststate.
    /// </summary>
    private void form_Layout(object sender, LayoutEventArgs e)
    {
      if (!haslaststate || laststate != zydeskform.WindowState)
      {
        haslaststate = true;
        // Check if window was restored
        if (zydeskform.WindowState != FormWindowState.Minimized && laststate == FormWindowState.Minimized)
        {
          RestoreMainform();
        }
        laststate = zydeskform.WindowState;
      }
    }

    private void data_OpenClicked(object sender, EventArgs e)
    {
      ignoreactiveform = true;
      RestoreMainform();
    }
  }
}
