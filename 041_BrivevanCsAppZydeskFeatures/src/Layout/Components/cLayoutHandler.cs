/*
 * Builds and maintains the Layouts menu, through which the current user loads, creates, renames,
 * reorders, saves and deletes stored layout sets. Init fetches its dependencies, registers the
 * fixed menu items and hooks the layout handler's events; the real menu is built only when the
 * controller raises ApplicationRun. CreateMenu reloads all sets from storage and splits them into
 * profile and owner lists, and every submenu is rebuilt from those two lists. When a user saves
 * over a set that belongs to a higher auth level, GetVirtual inserts a copy owned by that user,
 * and BeforeLoad and ItemsLoaded then treat the copy and its origin as the same entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout;
using Brivevan.Cs.App.Zydesk.Features.Layout.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.Layout.Components
{
    using ProfileProvider = Brivevan.Cs.App.Zydesk.Features.License.ProfileProvider;
    public class cLayoutHandler : FeatureComponent<Mod.ZydeskUser.LayoutHandler>
    {
        /// <summary>
        /// Source tag passed to every Log call made here.
        /// </summary>
        private const string logId = "LayoutHandler";

        /// <summary>
        /// Load items currently registered under the Layouts menu, in the order they were added.
        /// Each one's Tag is its Layoutset, and the checked item marks the active set.
        /// CreateLoadStates unregisters and refills this list on every rebuild.
        /// </summary>
        private List<ExtendedToolStripMenuItem> states = new List<ExtendedToolStripMenuItem>();

        private ExtendedToolStripMenuItem savesateasItem;
        private ExtendedToolStripMenuItem newstateItem;
        private ExtendedToolStripMenuItem deletestateItem;
        private ExtendedToolStripMenuItem renameItem;
        private ExtendedToolStripMenuItem moveupItem;
        private ExtendedToolStripMenuItem restoreItem;
        private ExtendedToolStripMenuItem componentLayout;
        private IZydeskForm mainform;

        /// <summary>
        /// Sets above the user's auth level or marked IsDeducted. LoadSets refills this list
        /// together with ownerlayoutsets, and both stay sorted by Position.
        /// </summary>
        private List<Layoutset> profilelayoutsets = new List<Layoutset>();
        /// <summary>
        /// Sets at or below the user's auth level that are not IsDeducted. Only these get move,
        /// rename, save-as and delete entries.
        /// </summary>
        private List<Layoutset> ownerlayoutsets = new List<Layoutset>();

        private KeyActionProvider keyactionprovider;
        private StartupExit startupExit;
        private MainForm.Config.Config mainConfig;
        private StartupExitControl startupExitControl;
        private LanguageConfig langconf;
        /// <summary>
        /// Set by ApplicationRun. Until then the close handler neither saves nor records the last
        /// layout.
        /// </summary>
        private bool loaded = false;
        private ComponentLayoutItem componentLayoutItem;

        /// <summary>
        /// Declares the components Init later fetches with GetArgument. Each GetArgument type used
        /// there, except KeyActionProvider, which Init creates itself, appears here.
        /// </summary>
        public cLayoutHandler() : base()
        {
            RequirePreComponent<Controller.Controller, cController>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<ProfileProvider, cProfileProvider>();
            RequireFeatureComponent<StartupExitControl, cStartupExitControl>();
            RequireFeatureComponent<StartupExit, cStartupExit>();
            RequireFeatureComponent<MainForm.Config.Config, cConfig>();
        }

        /// <summary>
        /// Cached in Init from the active profile and the user identity, and used for every storage
        /// query and new set.
        /// </summary>
        private ProfileId profileId;
        private Id ownerId;
        private AuthLevel authlevel;

        /// <summary>
        /// True for every auth level other than User, so any elevated level counts as admin here.
        /// </summary>
        private bool IsAdmin
        {
            get
            {
                return !authlevel.Equals(AuthLevel.User);
            }
        }

        /// <summary>
        /// Order matters here: the handler is created, cleaned up for this owner and profile, and
        /// given the component layout item before its load, save and delete events are hooked. No
        /// sets are read until ApplicationRun.
        /// </summary>
        protected override void Init(out Mod.ZydeskUser.LayoutHandler data)
        {
            mainConfig = GetArgument<MainForm.Config.Config>();
            MsSqlHandler sqlHandler = GetArgument<MsSqlHandler>();
            mainform = GetArgument<IZydeskForm>();

            keyactionprovider = new KeyActionProvider();

            startupExit = GetArgument<StartupExit>();

            Controller.Controller controller = GetArgument<Controller.Controller>();

            ZydeskUserIdentifier userIdentifier = GetArgument<ZydeskUserIdentifier>();
            langconf = GetArgument<LanguageConfig>();

            ProfileProvider iProfileProvder = GetArgument<ProfileProvider>();
            startupExitControl = GetArgument<StartupExitControl>();

            profileId = iProfileProvder.ActiveProfile.ProfileId;
            authlevel = userIdentifier.ZydeskUser.ActiveAuthLevel;

            // Admin levels get an empty owner id, so their queries, new sets and copies are not
            // tied to one user. A plain user keeps their own id.
            if (!authlevel.Equals(AuthLevel.User))
            {
                ownerId = Id.Empty;
            }
            else
            {
                ownerId = userIdentifier.ZydeskUser.ID;
            }

            restoreItem = new ExtendedToolStripMenuItem("layout_layout_handler_restore", langconf.EntryString(LanguageIdentifiers.menu_layouts_restore));
            renameItem = new ExtendedToolStripMenuItem("layout_layout_handler_rename", langconf.EntryString(LanguageIdentifiers.menu_layouts_rename));
            savesateasItem = new ExtendedToolStripMenuItem("layout_layout_handler_save_as", langconf.EntryString(LanguageIdentifiers.menu_layouts_saveas));
            newstateItem = new ExtendedToolStripMenuItem("layout_layout_handler_new_state", langconf.EntryString(LanguageIdentifiers.menu_layouts_create));
            deletestateItem = new ExtendedToolStripMenuItem("layout_layout_handler_delete_state", langconf.EntryString(LanguageIdentifiers.menu_layouts_delete));
            moveupItem = new ExtendedToolStripMenuItem("layout_layout_handler_move_up", langconf.EntryString(LanguageIdentifiers.menu_layouts_moveup));
            componentLayout = new ExtendedToolStripMenuItem("layout_component_layout", langconf.EntryString(LanguageIdentifiers.menu_component_layout));

            restoreItem.Click += restoreItem_Click;
            newstateItem.Click += newstateItem_Click;

            // The separator is registered before the fixed items so that it sits between them and
            // the load items that CreateLoadStates later adds at the top.
            mainform.RegisterToolStripSeperator(MenuStripPath.Layouts, new ExtendedToolStripSeparator("layout_layouthandler_restoreseparator", "restore layout separator"));

            // Restoring hidden sets deletes per-user data, so only non-admin users get this entry.
            if (!IsAdmin)
            {
                mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, restoreItem);
            }
            mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, newstateItem);
            mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, renameItem);
            mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, savesateasItem);
            mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, moveupItem);
            mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, deletestateItem);
            mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, componentLayout);

            componentLayout.Click += componentLayout_Click;

            data = new Mod.ZydeskUser.LayoutHandler(authlevel, sqlHandler);
            // Hooked before Cleanup and before any load, so that every later load can check the
            // matching menu entry.
            data.ItemsLoaded += data_ItemsLoaded;
            data.Cleanup(ownerId.Value, profileId.Value);

            controller.BeforeApplicationClose += controller_BeforeApplicationClose;
            controller.ApplicationRun += controller_ApplicationRun;

            // The cast yields null if the main form is not a ZydeskForm, and
            // ComponentLayoutItem.Update then uses that form directly.
            componentLayoutItem = new ComponentLayoutItem(mainform as ZydeskForm);
            data.Register(componentLayoutItem);

            data.BeforeLoad += data_BeforeLoad;
            data.BeforeSave += data_BeforeSave;
            data.BeforeDelete += data_BeforeDelete;
        }

        /// <summary>
        /// Opens the component layout window without blocking, seeded with the current toolbar and
        /// dock strip flags. The values come back through cl_FormClosing.
        /// </summary>
        private void componentLayout_Click(object sender, EventArgs e)
        {
            ZydeskForm form1 = mainform as ZydeskForm;
            ComponentLayout cl = new ComponentLayout(form1, langconf)
            {
                Owner = form1,

                CustomizeToolbar = componentLayoutItem.CustomizeToolbar,
                MoveToolbar = componentLayoutItem.MoveToolbar,
                LockDockstripTabs = componentLayoutItem.LockDockstripTabs
            };

            Log.LogOkLowLevel(logId, string.Format("componentLayout_Click. MoveToolbar = {0}", cl.MoveToolbar));

            cl.Show();
            // Centering happens after Show, once the window exists and has its size.
            cl.CenterToOwner(form1);

            cl.FormClosing += cl_FormClosing;
        }

        /// <summary>
        /// Copies whatever the window holds when it closes back into componentLayoutItem. The item
        /// then carries those flags the next time it is stored with a layout set. The handler is
        /// detached so that closed windows hold no reference to this component.
        /// </summary>
        private void cl_FormClosing(object sender, FormClosingEventArgs e)
        {
            ComponentLayout cl = sender as ComponentLayout;

            Log.LogOkLowLevel(logId, string.Format("cl_FormClosing. MoveToolbar = {0}", cl?.MoveToolbar));

            componentLayoutItem.CustomizeToolbar = cl.CustomizeToolbar;
            componentLayoutItem.MoveToolbar = cl.MoveToolbar;
            componentLayoutItem.LockDockstripTabs = cl.LockDockstripTabs;

            cl.FormClosing -= cl_FormClosing;
        }

        /// <summary>
        /// For non-admin users only: deletes this user's hidden sets for the profile, clears the
        /// remembered last set, rebuilds the menu and loads the first default. Nothing changes if
        /// the delete reports failure.
        /// </summary>
        private void restoreItem_Click(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                if (TData.DeleteProfileOwnerHiddenSets(profileId.Value, ownerId.Value))
                {
                    TData.ClearLastLayoutset();

                    CreateMenu();

                    LoadFirstDefault();
                }
            }
        }

        /// <summary>
        /// Only for a set that is not marked IsDeducted: passes it through GetVirtual with create
        /// false and also deletes the result when that result is marked IsDeducted.
        /// </summary>
        private void data_BeforeDelete(object sender, Mod.ZydeskUser.LayoutHandler.LayoutSetEventsArgs e)
        {
            if (!e.Layoutset.IsDeducted)
            {
                Layoutset virtualSet = GetVirtual(e.Layoutset, false);

                if (virtualSet.IsDeducted)
                {
                    TData.Delete(virtualSet);
                }
            }
        }

        /// <summary>
        /// Auto-save fires only when a set was loaded before and the new one differs from it. A new
        /// set whose LayoutID equals the last set's OriginLayoutId counts as the same. For example,
        /// if the user's copy is active and they load its origin, nothing is saved first.
        /// </summary>
        private void data_BeforeLoad(object sender, Mod.ZydeskUser.LayoutHandler.LayoutSetEventsArgs e)
        {
            //save before change
            if (startupExit.AutoSaveLayout && TData.LastLayoutset != null &&
                    (e.Layoutset.LayoutID != TData.LastLayoutset.LayoutID && e.Layoutset.LayoutID != TData.LastLayoutset.OriginLayoutId)
               )
            {
                if (TData.LastLayoutset.IsDeducted)
                {
                    TData.SaveState(TData.LastLayoutset);
                }
                else
                {
                    TData.SaveState(TData.LastLayoutset);
                }
            }

            // With create false, GetVirtual makes no copy, so the load keeps the requested set.
            e.Layoutset = GetVirtual(e.Layoutset, false);
        }

        /// <summary>
        /// Redirects the save: if the target set belongs to a higher auth level, the layout is
        /// written into a new per-user copy instead, as GetVirtual describes.
        /// </summary>
        private void data_BeforeSave(object sender, Mod.ZydeskUser.LayoutHandler.LayoutSetEventsArgs e)
        {
            e.Layoutset = GetVirtual(e.Layoutset, true);
        }

        /// <summary>
        /// Checks the first load item whose set equals the loaded one, or whose LayoutID is the
        /// loaded set's OriginLayoutId. Loading a user's copy therefore checks the menu entry of
        /// the set it was copied from. Other items are not unchecked here.
        /// </summary>
        private void data_ItemsLoaded(Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            foreach (ToolStripMenuItem stateItem in states)
            {
                Layoutset layoutset = stateItem.Tag as Layoutset;

                if (layoutset != null)
                {
                    if (layoutset.Equals(e.Taga0) || layoutset.LayoutID == e.Taga0.OriginLayoutId)
                    {
                        stateItem.Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Hands over owner sets first and profile sets after them, as a new list so the caller
        /// cannot change the cached lists.
        /// </summary>
        private void startupExitControl_RequestWriteLayoutSets(object sender, StartupExitControl.LayoutSetEventArgs e)
        {
            List<Layoutset> l = new List<Layoutset>(ownerlayoutsets);
            l.AddRange(profilelayoutsets);

            e.Sets = l;
        }

        /// <summary>
        /// Runs once the application is up: builds the menu, hooks the layout-set request and loads
        /// the startup layout.
        /// </summary>
        void controller_ApplicationRun(object sender, System.EventArgs e)
        {
            loaded = true;

            CreateMenu();

            // Removing before adding keeps a single subscription even if ApplicationRun is raised
            // more than once.
            startupExitControl.RequestWriteLayoutSets -= startupExitControl_RequestWriteLayoutSets;
            startupExitControl.RequestWriteLayoutSets += startupExitControl_RequestWriteLayoutSets;

            string layoutId = startupExit.StartLayoutId;

            if (!String.IsNullOrEmpty(layoutId))
            {
                // A stored id that matches no current set is logged and falls through to
                // LoadFirstDefault, as does an empty id.
                Layoutset l = FromString(layoutId);
                if (l != null)
                {
                    Log.LogOkTopLevel(logId, "startup: Loading layoutset (" + l.Name + ")");
                    TData.LoadState(l);
                    return;
                }
                Log.LogWarningTopLevel(logId, "startup: Could not load set, set not found");
            }

            LoadFirstDefault();
        }

        /// <summary>
        /// Prefers the first profile set by Position, whatever its hidden state. Otherwise it takes
        /// the first owner set not marked IsDeducted. If both lists are empty, nothing is loaded.
        /// </summary>
        private void LoadFirstDefault()
        {
            if (profilelayoutsets.Count > 0)
            {
                Log.LogWarningTopLevel(logId, "Loading first default set (" + profilelayoutsets[0].Name + ")");
                TData.LoadState(profilelayoutsets[0]);
            }
            else if (ownerlayoutsets.Count > 0)
            {
                foreach (Layoutset iLayoutset in ownerlayoutsets)
                {
                    if (!iLayoutset.IsDeducted)
                    {
                        Log.LogWarningTopLevel(logId, "Loading first user set (" + iLayoutset.Name + ")");
                        TData.LoadState(iLayoutset);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Saves into the last loaded set and only logs the outcome. A missing set or a failed save
        /// does not stop the application from closing.
        /// </summary>
        private void SaveLayout()
        {
            if (TData.LastLayoutset != null)
            {
                if (TData.SaveState(TData.LastLayoutset))
                {
                    Log.LogOkTopLevel(logId, "saved on exit");
                }
                else
                {
                    Log.LogOkTopLevel(logId, "could not save on exit");
                }
            }
            else
            {
                Log.LogOkTopLevel(logId, "could not save on exit, no active layout");
            }
        }

        private void controller_BeforeApplicationClose(object sender, FormClosingEventArgs e)
        {
            // Skipped until ApplicationRun has run, so a close during startup does not write or
            // overwrite the last layout.
            if (!loaded) return;

            // Admins never auto-save on exit, so their shared sets change only through explicit
            // saves.
            if (!IsAdmin && startupExit.AutoSaveLayout)
            {
                SaveLayout();
            }

            // Recorded even when nothing was saved. A null last set is passed through as it is.
            startupExit.SetLastLayout(TData.LastLayoutset);
        }

        /// <summary>
        /// Resolves a stored id to a set, searching owner sets before profile sets. A set matches
        /// on its exact LayoutID or when its OriginLayoutId ends with the id, so a user's copy is
        /// found by its origin's id. Returns null when nothing matches.
        /// </summary>
        private Layoutset FromString(string layoutId)
        {
            foreach (Layoutset l in ownerlayoutsets)
            {
                if (l.LayoutID.Equals(layoutId) || l.OriginLayoutId.EndsWith(layoutId))
                {
                    return l;
                }
            }

            foreach (Layoutset l in profilelayoutsets)
            {
                if (l.LayoutID.Equals(layoutId) || l.OriginLayoutId.EndsWith(layoutId))
                {
                    return l;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a 1-based load-item number to a digit shortcut: 1 to 9 give D1 to D9, and every
        /// other value gives Keys.None, which means no shortcut.
        /// </summary>
        private System.Windows.Forms.Keys ToKeys(int i)
        {
            switch (i)
            {
                case (1): return System.Windows.Forms.Keys.D1;
                case (2): return System.Windows.Forms.Keys.D2;
                case (3): return System.Windows.Forms.Keys.D3;
                case (4): return System.Windows.Forms.Keys.D4;
                case (5): return System.Windows.Forms.Keys.D5;
                case (6): return System.Windows.Forms.Keys.D6;
                case (7): return System.Windows.Forms.Keys.D7;
                case (8): return System.Windows.Forms.Keys.D8;
                case (9): return System.Windows.Forms.Keys.D9;
                case (10): return System.Windows.Forms.Keys.None;
                case (11): return System.Windows.Forms.Keys.None;
                case (12): return System.Windows.Forms.Keys.None;
                case (13): return System.Windows.Forms.Keys.None;
                case (14): return System.Windows.Forms.Keys.None;
                case (15): return System.Windows.Forms.Keys.None;
                case (16): return System.Windows.Forms.Keys.None;
                case (17): return System.Windows.Forms.Keys.None;
                case (18): return System.Windows.Forms.Keys.None;
                case (19): return System.Windows.Forms.Keys.None;
                case (20): return System.Windows.Forms.Keys.None;
                case (21): return System.Windows.Forms.Keys.None;
                case (22): return System.Windows.Forms.Keys.None;
                case (23): return System.Windows.Forms.Keys.None;
                case (24): return System.Windows.Forms.Keys.None;
                case (25): return System.Windows.Forms.Keys.None;
                case (26): return System.Windows.Forms.Keys.None;
                case (27): return System.Windows.Forms.Keys.None;
                case (28): return System.Windows.Forms.Keys.None;
                case (29): return System.Windows.Forms.Keys.None;
                case (30): return System.Windows.Forms.Keys.None;
            }

            return System.Windows.Forms.Keys.None;
        }

        /// <summary>
        /// Rebuilds every dynamic part of the Layouts menu from storage. The active checkmark is
        /// lost, so callers that need it use rememberCurrentAndCreateMenu.
        /// </summary>
        private void CreateMenu()
        {
            LoadSets();

            CreateLoadStates();
            CreateSaveAsStates();
            CreateMoveState();
            CreateRenameStates();
            CreateDeleteState();

            restoreItem.Enabled = false;

            // Restore is offered only if some profile set is marked IsDeducted, has exactly the
            // user's auth level and has the user's owner id. The first such set enables it.
            foreach (Layoutset l in profilelayoutsets)
            {
                if (!l.IsDeducted) continue;
                if (!ToAuthLevel(l.AuthLevel).Equals(authlevel)) continue;
                if (l.Owner != ownerId.Value) continue;

                restoreItem.Enabled = true;
                break;
            }
        }

        /// <summary>
        /// Reloads both lists from storage for this profile, owner and auth level, after sorting by
        /// Position.
        /// </summary>
        private void LoadSets()
        {
            ownerlayoutsets.Clear();
            profilelayoutsets.Clear();

            List<Layoutset> allSets = new List<Layoutset>();

            allSets.AddRange(TData.GetSetsMS(profileId.Value, ownerId.Value, Layoutset.LayoutsetType.LAYOUT, authlevel));

            allSets.Sort((li, lii) => li.Position.CompareTo(lii.Position));

            for (int i = 0; i < allSets.Count; i++)
            {
                Layoutset l = allSets[i];

                // Enum comparison uses the underlying numbers. A set stored with a higher
                // AuthLevel value than the user's, or one marked IsDeducted, becomes a profile
                // set; everything else becomes an owner set.
                if (ToAuthLevel(l.AuthLevel) > authlevel || l.IsDeducted)
                {
                    profilelayoutsets.Add(l);
                }
                else
                {
                    ownerlayoutsets.Add(l);
                }
            }
        }

        /// <summary>
        /// Renumbers the list to 0..n-1 in its current order and writes to storage only if a
        /// position changed. For example, positions [0, 2, 5] become [0, 1, 2] and UpdatePositions
        /// is called. Already contiguous positions return false without a write.
        /// </summary>
        protected bool EnsurePositions(List<Layoutset> sets)
        {
            bool rewriteNeeded = false;

            for (int i = 0; i < sets.Count; i++)
            {
                if (sets[i].Position != i)
                {
                    sets[i].Position = i;
                    rewriteNeeded = true;
                }
            }
            if (rewriteNeeded)
            {
                return TData.UpdatePositions(sets);
            }
            return false;
        }

        /// <summary>
        /// Clears all shortcuts and load items, then registers one item per visible set: profile
        /// sets first, then owner sets.
        /// </summary>
        private void CreateLoadStates()
        {
            keyactionprovider.Clear();

            // Hidden sets are skipped before the increment, so numbering counts only visible
            // items. With 2 visible profile sets and 8 visible owner sets, those get 1 to 9 and
            // the tenth set gets no shortcut.
            int counter = 0;

            foreach (ExtendedToolStripMenuItem iItem in states)
            {
                mainform.UnregisterToolStripMenuItem(MenuStripPath.Layouts, iItem);
            }
            states.Clear();

            foreach (Layoutset iLayoutset in profilelayoutsets)
            {
                if (iLayoutset.IsHidden) continue;

                ExtendedToolStripMenuItem eitem = CreateLoadStateItem(iLayoutset, ToKeys(++counter));

                mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, eitem, MenuStripItemPosition.TOP);

                states.Add(eitem);
            }

            foreach (Layoutset iLayoutset in ownerlayoutsets)
            {
                if (iLayoutset.IsHidden) continue;

                ExtendedToolStripMenuItem eitem = CreateLoadStateItem(iLayoutset, ToKeys(++counter));

                mainform.RegisterToolStripMenuItem(MenuStripPath.Layouts, eitem, MenuStripItemPosition.TOP);

                states.Add(eitem);
            }
        }

        /// <summary>
        /// Enabled only with at least two movable sets, since the first in the list cannot move up.
        /// </summary>
        private void CreateMoveState()
        {
            moveupItem.DropDown.Items.Clear();
            foreach (Layoutset iLayoutset in ownerlayoutsets)
            {
                if ((iLayoutset.IsDeducted) || (iLayoutset.IsHidden)) continue;
                moveupItem.DropDown.Items.Add(CreateMoveupStateItem(iLayoutset));
            }
            moveupItem.Enabled = moveupItem.DropDown.Items.Count > 1;
        }

        private void CreateRenameStates()
        {
            renameItem.DropDown.Items.Clear();
            foreach (Layoutset iLayoutset in ownerlayoutsets)
            {
                if ((iLayoutset.IsDeducted) || (iLayoutset.IsHidden)) continue;
                renameItem.DropDown.Items.Add(CreateRenameStateItem(iLayoutset));
            }
            renameItem.Enabled = renameItem.DropDown.Items.Count > 0;
        }

        private void CreateSaveAsStates()
        {
            savesateasItem.DropDown.Items.Clear();
            foreach (Layoutset iLayoutset in ownerlayoutsets)
            {
                if ((iLayoutset.IsDeducted) || (iLayoutset.IsHidden)) continue;
                savesateasItem.DropDown.Items.Add(CreateSaveAsStateItem(iLayoutset));
            }
            savesateasItem.Enabled = savesateasItem.DropDown.Items.Count > 0;
        }

        private void CreateDeleteState()
        {
            deletestateItem.DropDown.Items.Clear();
            foreach (Layoutset iLayoutset in ownerlayoutsets)
            {
                if ((iLayoutset.IsDeducted) || (iLayoutset.IsHidden)) continue;
                deletestateItem.DropDown.Items.Add(CreateDeleteStateItem(iLayoutset));
            }
            deletestateItem.Enabled = deletestateItem.DropDown.Items.Count > 0;
        }

        /// <summary>
        /// The shortcut is registered only when the main config allows shortcuts and a digit key
        /// was assigned. Pressing it calls stateLoad_Event with this item as sender, like a click.
        /// </summary>
        private ExtendedToolStripMenuItem CreateLoadStateItem(Layoutset set, Keys shortcut)
        {
            ExtendedToolStripMenuItem menuItem = new ExtendedToolStripMenuItem(null, set.Name);

            if (mainConfig.CanCreateShortcut && shortcut != Keys.None)
            {
                KeyActionCollection sc = mainConfig.CreateShortcut(shortcut);

                keyactionprovider.RegisterShortCut(sc, stateLoad_Event, menuItem, langconf.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                    langconf.EntryString(LanguageIdentifiers.shortcutdescription_load_layout) + " " + set.Name);

                menuItem.ShortcutKeyDisplayString = sc.ToString();
            }

            menuItem.Tag = set;
            menuItem.Click += stateLoad_Click;

            return menuItem;
        }

        private ExtendedToolStripMenuItem CreateMoveupStateItem(Layoutset set)
        {
            ExtendedToolStripMenuItem menuItem = new ExtendedToolStripMenuItem(null, set.Name);

            menuItem.Tag = set;
            menuItem.Click += stateMoveup_Click;

            return menuItem;
        }

        private ExtendedToolStripMenuItem CreateRenameStateItem(Layoutset set)
        {
            ExtendedToolStripMenuItem menuItem = new ExtendedToolStripMenuItem(null, set.Name);

            menuItem.Tag = set;
            menuItem.Click += stateRename_Click;

            return menuItem;
        }

        private ExtendedToolStripMenuItem CreateSaveAsStateItem(Layoutset set)
        {
            ExtendedToolStripMenuItem menuItem = new ExtendedToolStripMenuItem(null, set.Name);

            menuItem.Tag = set;
            menuItem.Click += stateSaveAs_Click;

            return menuItem;
        }

        private ExtendedToolStripMenuItem CreateDeleteStateItem(Layoutset set)
        {
            ExtendedToolStripMenuItem menuItem = new ExtendedToolStripMenuItem(null, set.Name);

            menuItem.Tag = set;
            menuItem.Click += statedelete_Click;

            return menuItem;
        }

        /// <summary>
        /// Swaps the clicked set with the one before it in ownerlayoutsets. For example, clicking C
        /// in [A, B, C] gives [A, C, B]. A set already at index 0 stays put. Positions are then
        /// renumbered and saved, and the menu is rebuilt with the checkmark kept.
        /// </summary>
        private void stateMoveup_Click(object sender, System.EventArgs e)
        {
            ExtendedToolStripMenuItem menuitem = sender as ExtendedToolStripMenuItem;

            if (menuitem != null)
            {
                Layoutset l = menuitem.Tag as Layoutset;

                for (int i = 0; i < ownerlayoutsets.Count; i++)
                {
                    if (i > 0 && l.Equals(ownerlayoutsets[i]))
                    {
                        ownerlayoutsets.Remove(l);
                        ownerlayoutsets.Insert(i - 1, l);
                        break;
                    }
                }
                EnsurePositions(ownerlayoutsets);

                rememberCurrentAndCreateMenu();
            }
        }

        /// <summary>
        /// The active item is remembered by its text before the dialog. After the rebuild, the
        /// checkmark goes to the new name if the renamed set was active, or else back to the old
        /// active name. With duplicate names, the first match gets it.
        /// </summary>
        private void stateRename_Click(object sender, EventArgs e)
        {
            ExtendedToolStripMenuItem menuitem = sender as ExtendedToolStripMenuItem;

            if (menuitem != null)
            {
                ExtendedToolStripMenuItem active = null;

                foreach (ExtendedToolStripMenuItem iitem in states)
                {
                    if (iitem.Checked)
                    {
                        active = iitem;
                        break;
                    }
                }

                bool wasactive = active != null && menuitem.Text.Equals(active.Text);

                Layoutset l = menuitem.Tag as Layoutset;

                LayoutHandlerRenameForm rename = new LayoutHandlerRenameForm();
                rename.PromptString = l.Name;
                rename.OkString = langconf.EntryString(LanguageIdentifiers.ok);
                rename.CancelString = langconf.EntryString(LanguageIdentifiers.cancel);

                DialogResult dr = rename.ShowDialog();

                if (dr.Equals(DialogResult.OK))
                {
                    // The escaped name is stored and also used when matching the checkmark after
                    // the rebuild.
                    l.Name = Statement.Escape(rename.PromptString);
                    TData.Rename(l);

                    CreateMenu();

                    if (active != null)
                    {
                        string pick = wasactive ? l.Name : active.Text;

                        foreach (ExtendedToolStripMenuItem iitem in states)
                        {
                            if (iitem.Text.Equals(pick))
                            {
                                iitem.Checked = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void stateLoad_Click(object sender, EventArgs e)
        {
            stateLoad_Event(sender, e);
        }

        /// <summary>
        /// Shared by menu clicks and keyboard shortcuts. It returns false and does nothing when
        /// there is no active MDI form and the main form is not TopMost; otherwise it returns true.
        /// </summary>
        private bool stateLoad_Event(object sender, EventArgs e)
        {
            if (!MdiForm.HasActiveForm && !mainform.TopMost)
            {
                return false;
            }

            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

            // Only one load item stays checked: every item is cleared before the chosen one is
            // checked and its set is loaded.
            foreach (ToolStripMenuItem iMenuItem in states)
            {
                iMenuItem.Checked = false;
            }

            menuItem.Checked = true;

            if (menuItem != null)
            {
                TData.LoadState(menuItem.Tag as Layoutset);
            }

            return true;
        }

        /// <summary>
        /// Saves the current layout over the chosen owner set. An admin is asked first, and
        /// answering Yes deletes the users' sets for it through DeleteUsersLayoutSet before the
        /// save.
        /// </summary>
        private void stateSaveAs_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

            if (menuItem != null)
            {
                Layoutset set = menuItem.Tag as Layoutset;

                if (IsAdmin)
                {
                    DialogResult dr = MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.layouts_deleteuserlayouts_message),
                                              langconf.EntryString(LanguageIdentifiers.layouts_deleteuserlayouts_caption),
                                              MessageBoxButtons.YesNo);

                    if (dr == DialogResult.Yes)
                    {
                        TData.DeleteUsersLayoutSet(set);
                    }
                }
                TData.SaveState(set);
                rememberCurrentAndCreateMenu();
            }
        }

        private void statedelete_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

            if (menuItem != null)
            {
                TData.Delete(menuItem.Tag as Layoutset);
                rememberCurrentAndCreateMenu();
            }
        }

        /// <summary>
        /// Creates a set with a fixed name at a position equal to the current number of load items,
        /// stores it, saves the current layout into it and rebuilds the menu.
        /// </summary>
        private void newstateItem_Click(object sender, System.EventArgs e)
        {
            string name = "New Layout";

            Layoutset set = new Layoutset(profileId.Value, ownerId.Value, (int)authlevel, name, states.Count, Layoutset.LayoutsetType.LAYOUT);

            TData.InsertNew(set);
            TData.SaveState(set);
            rememberCurrentAndCreateMenu();
        }

        /// <summary>
        /// Keeps the checkmark across a rebuild by matching item text. If several items were
        /// checked, the last one's text wins; the first new item with that text gets the mark.
        /// </summary>
        private void rememberCurrentAndCreateMenu()
        {
            string active = null;

            foreach (ToolStripMenuItem item in states)
            {
                if (item.Checked) active = item.Text;
            }

            CreateMenu();

            foreach (ToolStripMenuItem item in states)
            {
                if (item.Text.Equals(active))
                {
                    item.Checked = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Plain cast with no range check, so any stored integer becomes an AuthLevel value.
        /// </summary>
        private AuthLevel ToAuthLevel(int i)
        {
            return (AuthLevel)i;
        }

        /// <summary>
        /// When create is true and the set belongs to a higher auth level than the user's, this
        /// inserts a copy with the same profile, name and position. The copy gets the user's owner
        /// id and auth level and takes the original's LayoutID as its last constructor argument. On
        /// a successful insert the menu is rebuilt and the copy is returned; in every other case
        /// the given set comes back unchanged.
        /// </summary>
        private Layoutset GetVirtual(Layoutset layoutset, bool create)
        {
            if (create)
            {
                if (authlevel < ToAuthLevel(layoutset.AuthLevel))
                {
                    Layoutset virtualSet = new Layoutset(layoutset.ProfileId, ownerId.Value, (int)authlevel, layoutset.Name, layoutset.Position, Layoutset.LayoutsetType.LAYOUT, layoutset.LayoutID);

                    if (TData.InsertNew(virtualSet))
                    {
                        CreateMenu();
                        return virtualSet;
                    }
                }
            }
            return layoutset;
        }

        /// <summary>
        /// Layout item that stores the three component layout flags with each layout set and
        /// applies them to the main form and the tool strips.
        /// </summary>
        private class ComponentLayoutItem : ILayoutItem, IComparable<ILayoutItem>
        {
            private ZydeskForm mainform;

            public bool CustomizeToolbar { get; set; }

            public bool MoveToolbar { get; set; }

            public bool LockDockstripTabs { get; set; }

            public ComponentLayoutItem(ZydeskForm mainform)
            {
                this.mainform = mainform;
            }

            /// <summary>
            /// Orders items by layout family first. Within the same family, it compares the hash
            /// codes of the runtime types.
            /// </summary>
            public int CompareTo(ILayoutItem other)
            {
                if (LayoutFamily.Equals(other.LayoutFamily))
                {
                    return GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
                }
                return LayoutFamily.CompareTo(other.LayoutFamily);
            }

            public string LayoutIdentifier
            {
                get
                {
                    return "componentlayoutwindow";
                }
            }

            /// <summary>
            /// Serialised as the three bool.ToString values joined by colons, for example
            /// "True:False:False".
            /// </summary>
            public string LayoutParam
            {
                get
                {
                    return CustomizeToolbar.ToString() + ":" + MoveToolbar.ToString() + ":" + LockDockstripTabs.ToString();
                }
                set
                {
                    // A value with other than three parts is ignored and the current flags stay. A
                    // part that is not a bool makes bool.Parse throw.
                    string[] parts = value.Split(':');

                    if (parts.Length == 3)
                    {
                        CustomizeToolbar = bool.Parse(parts[0]);
                        MoveToolbar = bool.Parse(parts[1]);
                        LockDockstripTabs = bool.Parse(parts[2]);
                    }
                }
            }

            public LayoutFamily LayoutFamily
            {
                get
                {
                    return LayoutFamily.Component;
                }
            }

            public void SetDefaultValues()
            {
                CustomizeToolbar = false;
                MoveToolbar = false;
                LockDockstripTabs = false;
            }

            /// <summary>
            /// Pushes the flags out: the dock strip lock goes to the main form, and the toolbar
            /// flags go to static properties shared by every CustomizableToolStrip.
            /// </summary>
            public void Update()
            {
                mainform.DockStripMovementLocked = LockDockstripTabs;
                CustomizableToolStrip.IsCustomizable = CustomizeToolbar;
                CustomizableToolStrip.IsMovable = MoveToolbar;
            }
        }
    }
}
