/*
 * Creates the SwitchChannelStatusDataProvider component. Init hands it a language adapter, the
 * call status translator, the state machine, the active phone number formatter, the user provider
 * and the call ID provider. It then assigns one icon per channel status from the plugin resources.
 * LanguageImpl adapts LanguageConfig to the provider's ILang interface.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Plugins.Switch.Properties;
using StateMachine;
using Brivevan.Cs.App.Zydesk.Features.ID.Components;
using StringFormatter = Brivevan.Cs.App.Zydesk.Features.StringFormatter;
using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
  internal class cSwitchChannelStatusDataProvider : FeatureComponent<SwitchChannelStatusDataProvider>
  {
    /// <summary>
    /// Kept as a field but read only in Init, to take the phone number formatter.
    /// </summary>
    StringFormatter.Config.Config stringconfig;
    private UserProvider userprovider;

    /// <summary>
    /// Every component declared here is fetched in Init through GetArgument, and the state machine
    /// is the same one the switch behaviour uses.
    /// </summary>
    public cSwitchChannelStatusDataProvider() : base(FeatureLicense.RPC_GenesysCtiLicense)
    {
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireFeatureComponent<CallStatusTranslator, cCallStatusTranslator>();
      RequireFeatureComponent<StringFormatter.Config.Config, cConfig>();
      RequireBackendComponent<UserProvider, cZUserProvider>();
      RequireFeatureComponent<CallIDProvider, cIDProvider>();
      RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
    }

    protected override void Init(out SwitchChannelStatusDataProvider data)
    {
      userprovider = GetArgument<UserProvider>();
      stringconfig = GetArgument<StringFormatter.Config.Config>();

      // PhonenumberActiveFormatter is the formatter handed over for phone numbers; the other
      // formatters in the string config are not passed.
      data = new SwitchChannelStatusDataProvider(
          new LanguageImpl(GetArgument<LanguageConfig>()),
          GetArgument<CallStatusTranslator>(),
          GetArgument<StateMachine.StateMachine>(),
          stringconfig.PhonenumberActiveFormatter, userprovider, GetArgument<CallIDProvider>());
      // Each status icon is a separate resource wrapped in GScaleIcon. Adding a status means
      // adding both a resource and a property assignment here.
      data.IconCamp = new GScaleIcon(Resources.switch_channel_camped);
      data.IconCampReturned = new GScaleIcon(Resources.switch_channel_camped_returned);
      data.IconCampFailed = new GScaleIcon(Resources.switch_channel_camped_failed);
      data.IconFailed = new GScaleIcon(Resources.switch_channel_transfer_failed);
      data.IconParked = new GScaleIcon(Resources.switch_channel_parked);
      data.IconSuccess = new GScaleIcon(Resources.switch_channel_transfer_success);
      data.IconTransferring = new GScaleIcon(Resources.switch_channel_transfer);
      data.IconWithdraw = new GScaleIcon(Resources.switch_channel_transfered_withdrawn);
      data.IconCampWithdrawn = new GScaleIcon(Resources.switch_channel_camped_withdrawn);
      data.IconCampSuccess = new GScaleIcon(Resources.switch_channel_camped_success);
      data.IconOtherQueue = new GScaleIcon(Resources.switch_channel_call_other_queue);
      data.IconNew = new GScaleIcon(Resources.switch_channel_new_call);
    }

    /// <summary>
    /// Every ILang property calls EntryString on each read with its own identifier. Nothing is
    /// cached here, so each read asks the language config anew.
    /// </summary>
    class LanguageImpl : SwitchChannelStatusDataProvider.ILang
    {
      private LanguageConfig langconf;

      public LanguageImpl(LanguageConfig langconf)
      {
        this.langconf = langconf;
      }

      #region ILang Members
      /// <summary>
      /// Each property maps one ILang text to one LanguageIdentifiers entry with the matching
      /// suffix. Transfer, for instance, reads SwitchChannelStatusDataProvider_Transfer.
      /// </summary>
      public string Transfer
      {
        get
        {
          return this.langconf.EntryString(LanguageIdentifiers.SwitchChannelStatusDataProvider_Transfer);
        }
      }

      public string TransferCamp
      {
        get
        {
          return this.langconf.EntryString(LanguageIdentifiers.SwitchChannelStatusDataProvider_TransferCamp);
        }
      }

      public string TransferPark
      {
        get
        {
          return this.langconf.EntryString(LanguageIdentifiers.SwitchChannelStatusDataProvider_TransferPark);
        }
      }

      public string TransferSuccess
      {
        get
        {
          return this.langconf.EntryString(LanguageIdentifiers.SwitchChannelStatusDataProvider_TransferSuccess);
        }
      }

      /// <summary>
      /// Text the provider can use when a status has no specific wording.
      /// </summary>
      public string Unknown
      {
        get
        {
          return this.langconf.EntryString(LanguageIdentifiers.SwitchChannelStatusDataProvider_Unknown);
        }
      }

      /// <summary>
      /// Text for the call's origin, looked up the same way as the transfer texts.
      /// </summary>
      public string Origin
      {
        get
        {
          return this.langconf.EntryString(LanguageIdentifiers.SwitchChannelStatusDataProvider_Origin);
        }
      }
      #endregion
    }
  }
}
