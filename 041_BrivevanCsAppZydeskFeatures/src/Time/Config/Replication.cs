/*
 * Adds a "Storage" configuration node under a given parent, holding one combo box for how many
 * weeks of future data to store. The box offers 0, 1, 2, 4, 8 or 16 weeks. The node is registered
 * against the time_storage endpoint. The class passes the configurator's Apply event on as its own
 * Update event, so listeners learn when settings have been applied and can read Future again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Terminal = Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Config {
    public class Replication {
        private TreeNode viewRange;
        /// <summary>
        /// Internal so that other configuration code in the assembly can reach the terminal
        /// directly.
        /// </summary>
        internal Terminal.ComboBox.Int<ConfigIDs> futurerange;

        public event EventHandler Update;

        public Replication( ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent ) {
            // Stored through the string entry handler under the time_storage endpoint with the
            // time_storage_future id.
            futurerange = new Terminal.ComboBox.Int<ConfigIDs>( ConfigEndpoint.time_storage, ConfigIDs.time_storage_future, configuration.StringConfigEntryHandler );
            futurerange.Desc = "Future storage (weeks)";
            futurerange.Group = "Future";
            futurerange.SetItems( WeekValues() );
            viewRange = configuration.RegisterEndpointNode( parent, "Storage", ConfigEndpoint.time_storage );
            // The node has to exist before the terminal can be registered under it.
            configuration.RegisterTerminal( viewRange, futurerange );
            configuration.Apply += configuration_Apply;
        }

        private void configuration_Apply( object sender, EventArgs e ) {
            OnUpdate( e );
        }
        /// <summary>
        /// Raises Update only when there are subscribers; a null check avoids invoking an empty
        /// event.
        /// </summary>
        private void OnUpdate( EventArgs e ) {
            if( Update != null ) {
                Update( this, e );
            }
        }
        /// <summary>
        /// Choices grow by doubling after 0. A setting of 8, for example, means eight weeks ahead.
        /// </summary>
        private IEnumerable<int> WeekValues() {
            yield return 0;
            yield return 1;
            yield return 2;
            yield return 4;
            yield return 8;
            yield return 16;
        }
        public TreeNode Node { get { return viewRange; } }
        /// <summary>
        /// The selected number of weeks, as currently held by the combo box.
        /// </summary>
        public int Future {
            get {
                return futurerange.Value;
            }
        }
    }
}
