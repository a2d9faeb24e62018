/*
 * Binds a user grid to the current group selection and to search results. Each group selection is
 * cached as GroupTreeEventArgs, which serves as a lookup from owner id to user. When a search
 * completes, its items go through RemoveDublets keyed on owner id and are then mapped through that
 * cache, so only users in the cached group reach the grid. Rebuilding the group tree clears the
 * cache, and until a group is selected again, searches bind an empty collection.
 * UpdateGanttEnabled gates the search binding and picks the grid source mode, while search handler
 * events decide whether locked rows are hidden during a search.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    public class GanttGroupBinder
    {
        #region private
        /// <summary>
        /// When false, searches leave the grid untouched and group selections are only cached.
        /// </summary>
        bool updategantt = true;
        bool hidefavorites = false;
        Grid<Mod.User.User> grid;
        ZGroupDisplay groupdisplay;
       
        SearchHandler searchhandler;
        /// <summary>
        /// Last selected group's args; null means no group is cached, so ToUsers yields nothing.
        /// </summary>
        GroupTreeEventArgs groupeventargs;
        #endregion
        public bool UpdateGanttEnabled
        {
            get
            {
                return updategantt;
            }
            set
            {
                updategantt = value;
                // Switches the grid source to Continuous when enabled and to AddRemove when
                // disabled; grid must already be set, as the constructor does.
                if (value)
                {
                    grid.GridSource.Mode = GridSourceCollectionMode.Continuous;
                }
                else
                {
                    grid.GridSource.Mode = GridSourceCollectionMode.AddRemove;
                }
            }
        }
        public GroupTreeEventArgs LastGroupEventArgs
        {
            get
            {
                return groupeventargs;
            }
        }
        /// <summary>
        /// Determines if a group was selected since the cached event args were last invalidated.
        /// </summary>
        public bool HasEventArgs
        {
            get
            {
                return groupeventargs != null;
            }
        }
        /// <summary>
        /// Determines if the favorites should be hidden.
        /// </summary>
        public bool HideFavorites
        {
            get
            {
                return hidefavorites;
            }
            set
            {
                hidefavorites = value;
            }
        }
        public GanttGroupBinder(
            Grid<Mod.User.User> grid,
            ZGroupDisplay groupdisplay,
            
            SearchHandler searchhandler)
        {
            this.grid = grid;
            this.groupdisplay = groupdisplay;
            this.groupdisplay.GroupSelected += new GroupTreeEventHandler(groupdisplay_GroupSelected);
            this.groupdisplay.GroupTree.BeforeUpdateTree += new EventHandler(GroupTree_BeforeUpdateTree);
            
            this.searchhandler = searchhandler;
            this.searchhandler.SearchPerformed += new EventHandler<SearchEventArgs<string, SearchIdentifiers>>(searchhandler_SearchPerformed);
            this.searchhandler.SearchFieldEmpty += new EventHandler(searchhandler_SearchFieldEmpty);
            this.searchhandler.SearchFieldFilled += new EventHandler(searchhandler_SearchFieldFilled);
            this.searchhandler.HideFavorites += new EventHandler(searchhandler_HideFavorites);
            this.searchhandler.UnhideFavorites += new EventHandler(searchhandler_UnhideFavorites);
        }
        void searchhandler_UnhideFavorites(object sender, EventArgs e)
        {
            HideFavorites = false;
        }

        void searchhandler_HideFavorites(object sender, EventArgs e)
        {
            HideFavorites = true;
        }

        void searchhandler_SearchFieldEmpty(object sender, EventArgs e)
        {
            // Locked rows are unhidden only when favorites hiding is on, mirroring
            // SearchFieldFilled.
            if (HideFavorites)
            {
                grid.UnhideLocked();
            }
        }

        void searchhandler_SearchFieldFilled(object sender, EventArgs e)
        {
            if (HideFavorites)
            {
                grid.HideLocked();
            }
        }
        void GroupTree_BeforeUpdateTree(object sender, EventArgs e)
        {
            // Clearing before the tree rebuilds keeps search results from being mapped through a
            // group from the old tree.
            EnsureNextCollectionUpdate();
        }
        /// <summary>
        /// Invalidates the cached Group event args.
        /// </summary>
        public void EnsureNextCollectionUpdate()
        {
            groupeventargs = null;
        }

        /// <summary>
        /// Every path leaves the cache holding e or args equal to it. BeforeBind subscribers see
        /// the selection first and may set Cancel, and while updates are off no event is raised.
        /// </summary>
        void groupdisplay_GroupSelected(object sender, GroupTreeEventArgs e)
        {
            if (!updategantt)
            {
                groupeventargs = e;
                return;
            }
            
            var args = new BindEventArgs(e);
            OnBeforeBind(args);
            if(args.Cancel)
            {
                groupeventargs = e;
                return;
            }
            
            if(groupeventargs == null || groupeventargs.Equals(e) == false)
            {
                groupeventargs = e;
            }
        }
        
        void searchhandler_SearchPerformed(object sender, SearchEventArgs<string, SearchIdentifiers> e)
        {
            if(Log.EnableExtendedLog) Log.LogOkLowLevel("GanttGroupBinder", "searchhandler_SearchPerformed start");
            if(updategantt)
            {
                // The group cache is read only when the grid enumerates this sequence, not at this
                // assignment, because ToUsers is an iterator.
                grid.GridSource.Collection = ToUsers(e.RemoveDublets(GetKey));
            }
            if (Log.EnableExtendedLog) Log.LogOkLowLevel("GanttGroupBinder", "searchhandler_SearchPerformed end");
        }
        string GetKey(SearchItem<string, SearchIdentifiers> item)
        {
            return item.OwnerId;
        }
        /// <summary>
        /// Yields, in search order, the users whose OwnerId is found in the cached group; with no
        /// cache the sequence is empty. For example, three items of which only one owner is in the
        /// group give one user.
        /// </summary>
        IEnumerable<Mod.User.User> ToUsers(IEnumerable<SearchItem<string, SearchIdentifiers>> items)
        {

            if(groupeventargs != null)
            {

                foreach(var item in items)
                {
                    Mod.User.User user;
                    if(groupeventargs.TryGetValue(item.OwnerId, out user)){
                        yield return user;
                    }
                }
                
            }
            
        }
        int CompareOwnerIds(SearchItem<string, SearchIdentifiers> itemi, SearchItem<string, SearchIdentifiers> itemii)
        {
            return itemi.OwnerId.CompareTo(itemii.OwnerId);
        }

        public delegate void BindEventHandler(object sender, BindEventArgs e);
        public class BindEventArgs:EventArgs
        {
            /// <summary>
            /// Set by a BeforeBind handler to skip the rest of groupdisplay_GroupSelected once the
            /// args are cached.
            /// </summary>
            public bool Cancel = false;
            public readonly GroupTreeEventArgs GroupTreeEventArgs;

            public BindEventArgs(GroupTreeEventArgs e)
            {
                GroupTreeEventArgs = e;
            }
        }

        public event BindEventHandler BeforeBind;
        /// <summary>
        /// Subscribers run synchronously, so Cancel is readable as soon as this returns.
        /// </summary>
        void OnBeforeBind(BindEventArgs e)
        {
            if(BeforeBind != null)
            {
                BeforeBind(this, e);
            }
        }
    }
}
