/*
 * Holds the hotkey configuration for the phone-message feature: the constructor builds one
 * Shortcuts object from the configurator, tree root node, language config and module map it
 * receives, and the read-only property hands out that same instance.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Config
{
	/// <summary>
	/// Phone message configuration.
	/// </summary>
	internal class PhoneMessageConfig
	{
		private Shortcuts shortcuts;

		/// <summary>
		/// Configuration for hotkeys for this feature.
		/// </summary>
		public Shortcuts Shortcuts
		{
			get
			{
				return shortcuts;
			}
		}

		public PhoneMessageConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode rootNode, LanguageConfig langconf, LicenseModuleMapProvider modulemap)
		{
			shortcuts = new Shortcuts(configuration, rootNode, langconf, modulemap);
		}
	}
}
