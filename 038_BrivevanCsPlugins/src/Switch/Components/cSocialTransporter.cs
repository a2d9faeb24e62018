/*
 * Builds the SocialTransporter from the SocialQueueHandler configuration section by reading its
 * host address and client port and passing both strings to the constructor.
 */
using System;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.SwitchSocial;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
  /// <summary>
  /// This class is a container for a SocialTransporter.
  /// To learn more about FeatureComponents see Controller.FeatureComponent.
  /// </summary>
  public class
    cSocialTransporter : FeatureComponent<SocialTransporter>
  {
    public
      cSocialTransporter() : base(FeatureLicense.Switch) { RequireBackendComponent<ConfReader, cConfReader>(); }

    protected override void Init(out SocialTransporter
                                   data)
    {
      string socialQueueHandlerClientPort = "";
      string socialQueueHandlerHostName = "";

      // The ConfReader comes from the backend component required in the constructor.
      ConfReader reader = GetArgument<ConfReader>();
      Brivevan.Cs.App.Zydesk.Extension.GetSocialQueueHandlerConfig(reader);
      ConfSection<SocialQueueHandler> socialQueueHandlerConfSection =
        reader.Read<SocialQueueHandler>("SocialQueueHandler", true);

      socialQueueHandlerHostName =
        socialQueueHandlerConfSection[SocialQueueHandler.HostAddress];
      socialQueueHandlerClientPort =
        socialQueueHandlerConfSection[SocialQueueHandler.ClientPort];

      // A missing host or port is only logged as a warning; the transporter is still created with
      // the empty or null values, so any failure shows up later when it is used.
      if (String.IsNullOrEmpty(socialQueueHandlerHostName) ||
          String.IsNullOrEmpty(socialQueueHandlerClientPort))
      {
        Log.LogWarningLowLevel("cSocialTransporter",
          String.Format("socialQueueHandlerHostName/socialQueueHandlerClientPort not defined"));
      }

      // The port is passed as the raw configuration string, without being parsed into a number.
      data = new SocialTransporter(socialQueueHandlerHostName,
        socialQueueHandlerClientPort);
    }
  }
}
