/*
 * Adds a "View range" node under the time_ganthours endpoint, with two integer text boxes giving
 * the begin and end of the skipped hours. Begin and End return whatever values the text boxes
 * currently hold; this class does no range checking.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Terminal = Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Config {
    public class SkipHours {
        private TreeNode viewRange;
        /// <summary>
        /// Internal so that other configuration code in the assembly can reach the terminals.
        /// </summary>
        internal Terminal.TextBox.Int<ConfigIDs> begin;
        internal Terminal.TextBox.Int<ConfigIDs> end;
        public SkipHours( ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent ) {
            begin = new Terminal.TextBox.Int<ConfigIDs>( ConfigEndpoint.time_ganthours, ConfigIDs.time_paint_skiphoursbegin, configuration.StringConfigEntryHandler );
            begin.Desc = "Skip hours begin";
            end = new Terminal.TextBox.Int<ConfigIDs>( ConfigEndpoint.time_ganthours, ConfigIDs.time_paint_skiphoursend, configuration.StringConfigEntryHandler );
            end.Desc = "Skip hours end";
            // Both terminals are created first and then registered under this node.
            viewRange = configuration.RegisterEndpointNode( parent, "View range", ConfigEndpoint.time_ganthours );
            configuration.RegisterTerminal( viewRange, begin );
            configuration.RegisterTerminal( viewRange, end );
        }
        public TreeNode Node {
            get {
                return viewRange;
            }
        }
        /// <summary>
        /// Both values are read on each access, so they reflect the latest applied configuration.
        /// </summary>
        public int Begin {
            get {
                return begin.Value;
            }
        }
        public int End {
            get {
                return end.Value;
            }
        }
    }
}
