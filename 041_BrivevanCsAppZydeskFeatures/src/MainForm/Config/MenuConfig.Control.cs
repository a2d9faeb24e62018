using System.Collections.Generic;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Config
{
    public partial class MenuConfig
    {
        internal partial class MenuConfigControl
        {
            /// <summary>
            /// The hidden menu items, stored under main_menu; admins see hidden items in red
            /// instead of not at all.
            /// </summary>
            public MenuConfigControl(IConfigEntryHandler<string, ConfigIDs> confighandler, bool isadmin)
                : base(ConfigEndpoint.app_customization, ConfigIDs.main_menu, confighandler)
            {
                this.isadmin = isadmin;
                this.itemNameMap = new Dictionary<string, IExtendedToolStripItem>();
                this.menuItems = new SortedList<string, string>();
                // Starts from the stored value; later changes arrive through ValueChanged.
                this.hiddenItems = new List<string>(this.Value ?? new List<string>());
                this.ValueChanged += this.MenuConfigControl_ValueChanged;
            }
        }
    }
}
