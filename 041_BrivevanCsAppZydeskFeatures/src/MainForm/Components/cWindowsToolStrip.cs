/*
 * Adds a new user-customizable Windows toolbar to the main form, titled with the localized
 * components menu text and registered under the ToolStrips.Windows key. The returned item provider
 * is wrapped in a MOVABLE layout handler, so the toolbar takes part in the user's layouts as a
 * movable item. The component's data is the component itself.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
    /// <summary>
    /// Contains functionality in relation do the windows toolstrip of the mainform.
    /// </summary>
    class cWindowsToolStrip : FeatureComponent<cWindowsToolStrip>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public cWindowsToolStrip()
			: base()
        {
			RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override bool AbortInit
        {
        	// Nothing aborts this component, so the windows toolstrip below is always set up.
        	get { return false; }
        }

		/// <summary>
		/// Init
		/// </summary>
		/// <param name="data"></param>
        protected override void Init(out cWindowsToolStrip data)
        {
			data = this;
			
			LayoutHandler layouthandler = GetArgument<LayoutHandler>();
			LanguageConfig langconf = GetArgument<LanguageConfig>();
			IZydeskForm form = GetArgument<IZydeskForm>();

			CustomizableToolStrip windows = new CustomizableToolStrip();
			windows.Text = langconf.EntryString(LanguageIdentifiers.menu_components);
			ToolStripItemProvider tsip = form.RegisterToolStrip(ToolStrips.Windows, windows, "mainform_windows_tool_strip");
			var t1 = new ToolStripItemLayoutHandler(tsip, LayoutFamily.MOVABLE, "toolstripwindows");
			layouthandler.Register(t1);
        }
    }
}
