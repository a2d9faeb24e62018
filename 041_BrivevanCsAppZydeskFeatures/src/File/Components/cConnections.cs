/*
 * Builds the Connections tool strip item and hands it the connection status component, so that
 * activating the item can open the status window. cTrayItems later obtains this item, sets its
 * caption and places it in the tray menu.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.File.Components
{
    class cConnections : FeatureComponent<ToolStripItems.Connections>
    {
        /// <summary>
        /// The item is bound to both the Time and CallAction licenses. The Require calls name the
        /// components whose instances Init reads back with GetArgument.
        /// </summary>
        public cConnections() : base(new FeatureLicense[] { FeatureLicense.Time, FeatureLicense.CallAction })
        {
            RequireFeatureComponent<ConnectionStatus, cConnectionStatus>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out ToolStripItems.Connections data)
        {
            var languageConfig = this.GetArgument<LanguageConfig>();
            // The first argument is the item id and the second its logical group, here the
            // localized misc shortcut group name.
            data = new ToolStripItems.Connections("file_connections", languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_misc), this.GetArgument<ConnectionStatus>());
        }
    }
}
