using System.Collections.Generic;
using Brivevan.Cs.Lib.Configuration;
using static Brivevan.Cs.Lib.Windows.Forms.TrayIcon;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Config
{
    public partial class TrayIcon
    {
        internal partial class TrayIconConfigControl
        {
            /// <summary>The hidden tray items, stored under trayicon_hide.</summary>
            public TrayIconConfigControl(IConfigEntryHandler<string, ConfigIDs> confighandler)
                : base(ConfigEndpoint.trayicon, ConfigIDs.trayicon_hide, confighandler)
            {
                this.items = new List<IconItem>();
                // Starts from the stored value; later changes arrive through ValueChanged.
                this.hiddenItems = new List<string>(this.Value ?? new List<string>());
                this.ValueChanged += this.TrayIconConfigControl_ValueChanged;
            }
        }
    }
}
