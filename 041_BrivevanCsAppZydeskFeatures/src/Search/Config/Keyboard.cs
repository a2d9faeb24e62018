/*
 * Takes the same constructor arguments as the other search sections but registers no node or
 * terminal and holds no state.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class Keyboard {


        public Keyboard(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf) {

		}
	}
}
