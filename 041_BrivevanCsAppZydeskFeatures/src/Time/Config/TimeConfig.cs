/*
 * Builds the Time settings tree. A base node under the interface section holds the available-from,
 * calendar and admin settings. A separate shortcut node sits under the shortcuts section. Each
 * settings group registers its own terminals when it is constructed. The properties only return
 * the groups and nodes created once in the constructor.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Config {
	public class TimeConfig {
		private CalendarConfig calendar;
		/// <summary>
		/// The base Time settings node, labelled with the localized time_settings text, under the
		/// interface section.
		/// </summary>
		private TreeNode b;
		private TreeNode shortcutNode;
		private Shortcuts shortcuts;
		private AvailableFrom availableFrom;
		private Admin admin;

		public TimeConfig( ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confstructure, LanguageConfig langconf, LicenseModuleMapProvider moduleMap ) {
			b = configuration.RegisterNode( confstructure.Base_Interface, langconf.EntryString( LanguageIdentifiers.time_settings ) );
			// Registered under the shortcuts section with the same localized label. The Shortcuts
			// group below is built without a parent node.
			shortcutNode = configuration.RegisterEndpointNode( confstructure.Node_Shortcuts, langconf.EntryString( LanguageIdentifiers.time_settings ), ConfigEndpoint.time_shortcuts );
			// These three groups are created under the base node, in this order, after it exists.
			availableFrom = new AvailableFrom( configuration, b, langconf );
			calendar = new CalendarConfig( configuration, b, langconf );
			shortcuts = new Shortcuts( configuration, langconf );
			admin = new Admin( configuration, b, langconf );
		}
		public CalendarConfig Calendar { get { return calendar; } }
		public TreeNode Node { get { return b; } }
		public TreeNode ShortcutNode { get { return shortcutNode; } }
		public Shortcuts Shortcuts { get { return shortcuts; } }
		public AvailableFrom AvailableFrom { get { return availableFrom; } }
		public Admin Admin { get { return admin; } }
	}
}
