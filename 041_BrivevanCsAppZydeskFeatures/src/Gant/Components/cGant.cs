/*
 * Sets up the Gantt feature. It is a license-gated component that declares its dependencies,
 * builds the Gant form and grid in Init, and registers them with the layout, skinning and MDI
 * systems. It then applies the user's saved column configuration. After Init, grid collection
 * changes and timer invalidations both lead to BeginLoadFromView, which asks each user in the
 * grid's current view to begin loading. A static timestamp makes those calls clear the user
 * reader's proxy cache at most once per five minutes. The Refresh toggle clears that cache at once
 * and repaints, and layout loading switches grid painting off and back on around itself.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Components
{
    using cRefresh = Brivevan.Cs.App.Zydesk.Features.Time.Components.cRefresh;
    using User = Brivevan.Cs.Mod.User.User;
    public class cGant : FeatureComponent<IGant<User>>
    {
        // Data
        private static DateTime lastload = DateTime.Now;
        /// <summary>
        /// Together with the static lastload, this cache window is shared by every cGant instance.
        /// </summary>
        private static TimeSpan cacheexpiration = new TimeSpan(0, 5, 0);

        // MVC
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;

        // Local data
        private Brivevan.Cs.Mod.ZydeskUser.ZydeskUserIdentifier zydeskuseridentifier;

        /// <summary>
        /// Available only under the Time license. Each Require call declares a component that Init
        /// later fetches with GetArgument, and all nine are fetched there.
        /// </summary>
        public cGant()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            base.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            base.RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            base.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            base.RequireFeatureComponent<SkinProvider, cSkinProvider>();
            base.RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            base.RequireFeatureComponent<Refresh, cRefresh>();
            base.RequireBackendComponent<Mod.ZydeskUser.ZydeskUserIdentifier, cZydeskUserIdentifier>();
            base.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            base.RequirePreComponent<Controller.Controller, cController>();
        }

        protected override void Init(out IGant<User> data)
        {
            IZydeskForm form = base.GetArgument<IZydeskForm>();
            Mod.ZydeskUser.LayoutHandler layouthandler = base.GetArgument<Mod.ZydeskUser.LayoutHandler>();
            LanguageConfig langconfig = base.GetArgument<LanguageConfig>();
            LicenseModuleMapProvider licenseprovider = base.GetArgument<LicenseModuleMapProvider>();

            // Grid painting is switched off before a layout set loads and back on once its items
            // are loaded, so the grid isn't painted mid-load.
            layouthandler.BeforeLoadItems += LayoutHandler_BeforeLoadItems;
            layouthandler.ItemsLoaded += LayoutHandler_ItemsLoaded;

            Gant gant = new Gant(langconfig);
            data = gant;
            data.Grid.ContextMenu_Favorites.Text = langconfig.EntryString(LanguageIdentifiers.gantt_contextmenu_favorites);
            data.Grid.ContextMenu_Select.Text = langconfig.EntryString(LanguageIdentifiers.gantt_contextmenu_selection);
            data.Grid.ContextMenu_SelectAll.Text = langconfig.EntryString(LanguageIdentifiers.gantt_contextmenu_selection_all);
            data.Grid.ContextMenu_SelectNone.Text = langconfig.EntryString(LanguageIdentifiers.gantt_contextmenu_selection_none);
            data.Grid.EmptyDisplayString = langconfig.EntryString(LanguageIdentifiers.gantt_empty_search_for_content);
            // The favorites context entry is enabled and select-all is disabled.
            data.Grid.ContextMenuFavoritesEnabled = true;
            data.Grid.ContextMenuSelectallEnabled = false;
            // data is the Gant created just above, so both the cast to Gant and the cast to
            // MdiChildForm yield that same object.
            ToolStripItemProvider provider = form.RegisterMdiChildForm(data as Gant, "gant_gant");
            MdiChildLayoutHandler mdilayouthandler = new MdiChildLayoutHandler(provider, data as MdiChildForm, form as MdiMainForm, "mdichildgant");
            layouthandler.Register(mdilayouthandler);

            ControlDesignerLayoutHandler designhandler = new ControlDesignerLayoutHandler(gant.Designer, "gantdesigner");
            layouthandler.Register(designhandler);

            ControlDesignerLayoutSizeModifier designsizemod = new ControlDesignerLayoutSizeModifier(gant.Designer, "gantdesigner_sizemod");
            layouthandler.Register(designsizemod);

            // The expand/collapse column is a follower of the column with text id
            // "gantcolumncalendaritems". It is registered both with the grid and with layout under
            // its own text id.
            GridExpandCollapseColumn<User> expandcollapsecolumn = new GridExpandCollapseColumn<User>(gant.Grid, new GridExpandCollapsePainter<User>(gant.Grid));
            expandcollapsecolumn.Text = langconfig.EntryString(LanguageIdentifiers.gantt_expand_collapse);
            expandcollapsecolumn.TextId = "gantcolumnexpandcollapse";
            expandcollapsecolumn.IsFollower = true;
            expandcollapsecolumn.FollowTextId = "gantcolumncalendaritems";
            data.RegisterColumn(expandcollapsecolumn);
            base.GetArgument<Refresh>().CheckedChanged += new EventHandler(Refresh_CheckedChanged);

            layouthandler.Register(new GridColumnLayoutHandler<Mod.User.User>(expandcollapsecolumn, "gantcolumnexpandcollapse", LayoutFamily.Gant));

            //skinning
            base.GetArgument<SkinProvider>()
                .Register<MdiChildForm>(gant)
                .Register<IGridSkin>(gant.Grid);

            // Timer invalidations and collection changes both go to BeginLoadFromView.
            gant.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;

            gant.Grid.CollectionChanged += Grid_CollectionChanged;

            // UserLoadCompleted is static on User, so this handler fires for any User's load, not
            // only for users shown in this grid.
            Mod.User.User.UserLoadCompleted += User_UserLoadCompleted;

            zydeskuseridentifier = base.GetArgument<Mod.ZydeskUser.ZydeskUserIdentifier>();

            configurator = base.GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();

            string savedconfigstring;
            // Reads the current Zydesk user's saved string under ConfigIDs.gant_columns and passes
            // it to SetGantConfig. This happens after the expand/collapse column has been
            // registered.
            configurator.StringConfigEntryHandler.Load(zydeskuseridentifier.ZydeskUser.ID.Value, 1, ConfigIDs.gant_columns, out savedconfigstring);

            gant.SetGantConfig(savedconfigstring);

            base.GetArgument<Controller.Controller>().BeforeApplicationClose += CGant_BeforeApplicationClose;
        }

        private void CGant_BeforeApplicationClose(object sender, FormClosingEventArgs e)
        {
            // The grid's timers are reset when the application is about to close.
            TData.Grid.ResetTimers();
        }

        /// <summary>
        /// Set while a load pass runs, and read and written only under loaderlock.
        /// </summary>
        private bool inloader = false;
        private object loaderlock = new object();

        private void User_UserLoadCompleted(object sender, EventArgs e)
        {
            // Repaints so that values from newly loaded users show up.
            TData.Grid.Invalidate();
        }

        private void Grid_CollectionChanged(object sender, EventArgs e)
        {
            BeginLoadFromView();
        }

        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            BeginLoadFromView();
        }

        private void BeginLoadFromView()
        {
            using (ZyLock.Lock(loaderlock, "cGant.BeginLoadFromView (loaderlock)"))
            {
                // A call that arrives while inloader is true returns at once instead of starting a
                // second pass.
                if (inloader) return;

                inloader = true;
                try
                {
                    // The proxy map is cleared only when more than five minutes have passed since
                    // lastload. A call six minutes later clears it and resets lastload; a call
                    // four minutes later does not.
                    if (DateTime.Now - lastload > cacheexpiration)
                    {
                        User.UserDBReader.ClearProxyValueMap();
                        lastload = DateTime.Now;
                    }
                    // The view is copied into a list so the loop runs over a snapshot, and null
                    // entries are skipped.
                    List<User> gridview = new List<User>(TData.Grid.View);
                    for (int i = 0; i < gridview.Count; i++)
                    {
                        if (gridview[i] != null)
                        {
                            gridview[i].BeginLoad();
                        }
                    }
                }
                catch (Exception x)
                {
                    // Any failure is logged, and execution falls through to reset inloader, so an
                    // exception does not leave later passes blocked.
                    Log.LogExceptionLowLevel("User/UserDBReader", "Could not load users", x);
                }
                inloader = false;
            }
        }

        private void Refresh_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the cache without updating lastload, then invalidates the grid, passing true.
            User.UserDBReader.ClearProxyValueMap();
            TData.Grid.Invalidate(true);
        }

        private void LayoutHandler_BeforeLoadItems(LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            TData.Grid.PaintEnabled = false;
        }

        private void LayoutHandler_ItemsLoaded(LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            TData.Grid.PaintEnabled = true;
        }

        /// <summary>
        /// Subscribes to the grid's ToolTipRegistered and re-raises each one as its private Changed
        /// event, with itself as sender and the same event args.
        /// </summary>
        private class ToolTipDebugger
        {
            private Grid<Brivevan.Cs.Mod.User.User> grid;

            public ToolTipDebugger(Grid<Brivevan.Cs.Mod.User.User> grid)
            {
                this.grid = grid;
                this.grid.ToolTipHandler.ToolTipRegistered += ToolTipHandler_ToolTipRegistered;
            }

            private void ToolTipHandler_ToolTipRegistered(object sender, ToolTipHandlerEventArgs e)
            {
                if (Changed != null)
                {
                    Changed(this, e);
                }
            }

            private event EventHandler Changed;
        }
    }
}
