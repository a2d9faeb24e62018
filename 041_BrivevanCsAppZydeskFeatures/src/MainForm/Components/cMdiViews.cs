/*
 * Creates the main form's two MDI grid views and exposes each one three ways: as a toolbar button,
 * as a menu item under Layouts/Grids, and as a VIEW layout item. The first view is set as
 * form.View at startup, and both views are registered for skinning. A static keyboard hook cycles
 * through the tab forms of the current inner view with Ctrl+Tab and Ctrl+Shift+Tab, activating the
 * target on its own UI thread.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Lib.Data;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	/// <summary>
	/// Contains functionality in relation do the mdiviews of the mainform.
	/// </summary>
    public class cMdiViews : FeatureComponent<cMdiViews>
    {
    	private ZydeskForm zydeskform;

		/// <summary>
        /// Constructor
        /// </summary>
        public cMdiViews()
			: base()
        {
			RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
			RequireFeatureComponent<Skins.SkinProvider, cSkinProvider>();
        }

		/// <summary>
		/// Init
		/// </summary>
		/// <param name="data"></param>
        protected override void Init(out cMdiViews data)
        {
			zydeskform = GetArgument<IZydeskForm>() as ZydeskForm;
			LayoutHandler layouthandler = GetArgument<LayoutHandler>();
			LanguageConfig langconf = GetArgument<LanguageConfig>();
			data = this;
			MdiView1 mdi1 = new MdiView1(zydeskform);
			MdiView2 mdi2 = new MdiView2(zydeskform);
			
			// Both views share one localized grid type label and are told apart by the suffix 1 or
			// 2.
			mdi1.Name = langconf.EntryString(LanguageIdentifiers.grid_type) + " 1";
			mdi2.Name = langconf.EntryString(LanguageIdentifiers.grid_type) + " 2";
			
            ViewMenuItemProvider vmenu1 = new ViewMenuItemProvider(mdi1, zydeskform, "mainform_mdiview1", langconf.EntryString(LanguageIdentifiers.shortcutgroup_layout));
            ViewMenuItemProvider vmenu2 = new ViewMenuItemProvider(mdi2, zydeskform, "mainform_mdiview2", langconf.EntryString(LanguageIdentifiers.shortcutgroup_layout));
		
			CustomizableToolStrip viewitem = new CustomizableToolStrip();
			viewitem.Text = langconf.EntryString(LanguageIdentifiers.menu_layouts_grids);
			// The toolbar that holds both view buttons is registered as its own TOOLSTRIP layout
			// item.
			ToolStripItemProvider vitem = zydeskform.RegisterToolStrip(this, viewitem, "mainform_mdiviews");
			layouthandler.Register(new ToolStripItemLayoutHandler(vitem, LayoutFamily.TOOLSTRIP, "toolstriplayouts"));
			
			zydeskform.RegisterToolStripItem(this, vmenu1.ToToolStripButton());
			zydeskform.RegisterToolStripItem(this, vmenu2.ToToolStripButton());
			
            zydeskform.RegisterToolStripMenuItem(MenuStripPath.Layouts_Grids, vmenu1.ToToolStripMenuItem());
            zydeskform.RegisterToolStripMenuItem(MenuStripPath.Layouts_Grids, vmenu2.ToToolStripMenuItem());

            zydeskform.View = mdi1;

			layouthandler.Register(new ToolStripItemLayoutHandler(vmenu1, LayoutFamily.VIEW, "mdiview1"));
            layouthandler.Register(new ToolStripItemLayoutHandler(vmenu2, LayoutFamily.VIEW, "mdiview2"));
			
			GetArgument<SkinProvider>()
				.Register<MdiView>(mdi1)
				.Register<MdiView>(mdi2);
			
			Keyboard.KeyDown += Keyboard_KeyDown;
        }
        
        void Keyboard_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+Shift+Tab picks the previous tab form of the current inner view and Ctrl+Tab
			// the next; a null result does nothing.
			if (e.KeyCode == Keys.Tab) {
				if (Keyboard.ControlDown) {
					MdiView mdiview = zydeskform.InnerView as MdiView;
					MdiForm taf;
					if (Keyboard.ShiftDown) {
						taf = mdiview.PreTabForm;
					}
					else {
						taf = mdiview.NextTabForm;
					}
					if (taf != null) {
						Activate(taf);
					}
				}
			}
		}

		private delegate void ActivateDelegate(MdiForm form);

        private void Activate(MdiForm form)
        {
        	Log.LogOkLowLevel("MdiForm", string.Format("cMidiView.Activate {0}", form));
			// When called off the UI thread, Activate reposts itself to the form's thread with
			// BeginInvoke and returns at once, so the activation happens later.
			if (form.InvokeRequired) {
				form.BeginInvoke(new ActivateDelegate(Activate), form);
			}
			else {
				//mest relevant ved bring to main screen
				if (form.ParentForm != null && form.IsActive == false) {
					form.ParentForm.Activate();
				}
				form.Activate();
			}
        }

        private class ViewTabShortCut : ToolStripItemProvider
        {
            public ViewTabShortCut(string viewid)
                :base("mdiviews_" + viewid, "")
            {
            }
        }
    }
}
