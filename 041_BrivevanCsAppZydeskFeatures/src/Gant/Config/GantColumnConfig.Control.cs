using System.Collections.Generic;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Config
{
    public partial class GantColumnConfig
    {
        internal partial class GantColumnConfigControl
        {
            /// <summary>
            /// The hidden-columns list, stored per user under gant_columns. The page is enabled only
            /// for users who may customise the columns.
            /// </summary>
            public GantColumnConfigControl(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, bool visible)
                : base(ConfigEndpoint.app_gantcustomization, ConfigIDs.gant_columns, configuration.StringConfigEntryHandler)
            {
                this.configuration = configuration;
                this.itemNameMap = new Dictionary<string, string>();
                this.gantColumnItems = new SortedList<string, string>();
                // Starts from the stored value; later changes arrive through ValueChanged.
                this.hiddenItems = new List<string>(this.Value ?? new List<string>());
                this.Enabled = visible;
                this.ValueChanged += this.GantColumnConfigControl_ValueChanged;
            }
        }
    }
}
