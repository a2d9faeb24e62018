/*
 * Creates the presence settings node lazily. The first read of PresenceNode registers a localized
 * node under the base interface node and caches it, so later reads return the same node and
 * registration happens only once. The constructor just stores the three collaborators the getter
 * needs.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Configuration;

using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Config
{
	public class PresenceConfig
	{
		private ConfiguratorController<ConfigEndpoint, ConfigIDs> conf;
		private ConfigurationStructure confStructure;
		private LanguageConfig langconf;

		private TreeNode presenceNode;
		public TreeNode PresenceNode
		{
			get
			{
				if(presenceNode == null)
				{
					presenceNode = conf.RegisterNode(confStructure.Base_Interface, langconf.EntryString(LanguageIdentifiers.settings_presence));
				}
				return presenceNode;
			}
		}

		internal PresenceConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf
			, ConfigurationStructure confStructure
			, LanguageConfig langconf)
		{
			this.conf = conf;
			this.confStructure = confStructure;
			this.langconf = langconf;
		}
	}
}
