/*
 * Lists the application types in the environment and maps text onto them: FromString parses a name
 * case-insensitively and returns Unknown when parsing fails.
 */
using System;

namespace Brivevan.Cs.Lib.Data
{
	/// <summary>
	/// Application types within the environment
	/// </summary>
	public enum ApplicationType
	{
		/// <summary>
		/// Unknown has the value 0, so it is also the enum's default and the fallback of
		/// FromString.
		/// </summary>
		Unknown,
		DeploymentManager,
		BroadWorksPresence,
		BroadWorksUserProxy,
		BroadWorksQueueHandler,
		BroadWorksDirSync,
		CaldavSync,
		DirectoryServer,
		ExchSync,
		Zygo,
		ZyMon,
		SametimePresence,
		LyncPresence,
		LyncFederator,
		ZyChat,
		LyncUserProxy,
		MobilePresence,
		SipAgent,
		SipUserProxy,
		ForwardingServer,
		SwitchProxy,
		QueueManager,
		ServiceManager,
		EmailQueueHandler,
		LyncQueueHandler,
		LyncChatQueueHandler,
		LyncWebChat,
		XmppUserProxy,
		XmppQueueHandler,
		ProvisioningService,
		ClientApiService,
		CUCMEventBridge,
		JaldeRaDevice,
		JaldeRaDeviceProxy,
		CiscoUserProxy,
		CCAdminPortal,
		VoiceAdminPortal,
		BrivevanAdminPortal,
		StatisticsPortal,
		ZyDataService,
		ZySMS,
		JaldeRaID,
		GateKeeper,
		ClientManager,
		GateProxy,
		Zyte,
		XmppAdapter,
		ZyViewID,
		MessagingPortal,
		Wallboard,
		ZyViewAttention,
		CiscoDirSync,
		ZyDesk,
		ApacheTomcat,
		Java,
		ReadinessTool,
		UCMARuntime,
		MSSQLServer,
		SocialMediaQueueHandler,
		BrivevanProxy,
		BrivevanProxyClient,
		MultitenantPortal,
		SwitchImageFlavor,
		SwitchImageAdminCLI,
		SwitchImageAConf,
		MediaLanguage,
		RemoteServerControl,
		TunnelServer,
		Authentication,
		Jar,
		ActivityServer,
		ResourceProxy,
		/// <summary>
		/// Values are implicit positions, so a new member added at the end keeps every existing
		/// numeric value unchanged.
		/// </summary>
		PrintStation
	}

	// Don't like using extension methods, but supports unit testing.
	public static class ApplicationTypeUtils
	{
		public static ApplicationType FromString(string value)
		{
			ApplicationType result;
			// Matching ignores case, so "zygo" gives Zygo. Numeric text also parses, so "3" gives
			// BroadWorksUserProxy. Null or empty input fails and falls through to Unknown.
			if (Enum.TryParse(value, true, out result)) {
				return result;
			}

			return ApplicationType.Unknown;
		}
	}
}
