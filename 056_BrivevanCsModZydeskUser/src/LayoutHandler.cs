using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// The layout handler of ZyDesk: keeps the layout sets of a profile and their items in the
    /// database (zydesk_layout, zydesk_layout_items) through the stored procedures of
    /// LayoutHandlerParser. Before a set is loaded, saved or deleted the matching event lets the
    /// caller replace it, for example with a user's own copy of a shared set.
    /// </summary>
    public class LayoutHandler : Lib.Windows.Forms.LayoutHandler
    {
        private const string logId = "LayoutHandler";

        private MsSqlHandler sqlhandler;
        private LayoutHandlerParser parser;

        public event System.EventHandler<LayoutSetEventsArgs> BeforeLoad;
        public event System.EventHandler<LayoutSetEventsArgs> BeforeSave;
        public event System.EventHandler<LayoutSetEventsArgs> BeforeDelete;

        /// <summary>
        /// Items of every layout set are read and written through this handler's database.
        /// </summary>
        public LayoutHandler(AuthLevel authlevel, MsSqlHandler sqlhandler)
        {
            this.sqlhandler = sqlhandler;
            this.parser = new LayoutHandlerParser(authlevel);
            Layoutset.LayoutsetItemsRead += this.ReadItems;
            Layoutset.LayoutsetItemsWrite += this.WriteItems;
        }

        /// <summary>
        /// Removes items left over from deleted sets.
        /// </summary>
        public void Cleanup(string ownerId, int profileId)
        {
            this.sqlhandler.Request(this.parser.Cleanup(profileId, ownerId));
        }

        /// <summary>
        /// The sets of the profile that the owner sees (its own and the shared ones) of one type.
        /// </summary>
        public IEnumerable<Layoutset> GetSetsMS(int profileId, string ownerId, Layoutset.LayoutsetType type, AuthLevel authlevel)
        {
            return this.sqlhandler.Request(this.parser.GetUserLayoutsets(profileId, ownerId), this.parser.ParseToLayoutset).Where(s => s.SetType == type);
        }

        public bool InsertNew(Layoutset set)
        {
            return this.sqlhandler.Request(this.parser.InsertLayoutset(set)) > 0;
        }

        public bool Rename(Layoutset set)
        {
            return this.sqlhandler.Request(this.parser.RenameLayoutset(set, set.Name)) > 0;
        }

        public bool UpdatePositions(List<Layoutset> sets)
        {
            return this.sqlhandler.Request(this.parser.UpdatePositions(sets)) > 0;
        }

        public bool Delete(Layoutset set)
        {
            LayoutSetEventsArgs e = new LayoutSetEventsArgs(set);
            this.BeforeDelete?.Invoke(this, e);
            return this.sqlhandler.Request(this.parser.DeleteLayoutset(e.Layoutset)) > 0;
        }

        /// <summary>
        /// Removes the users' own copies of a shared set, so they get the shared set again.
        /// </summary>
        public bool DeleteUsersLayoutSet(Layoutset set)
        {
            return this.sqlhandler.Request(this.parser.DeleteUsersLayoutSet(set)) > 0;
        }

        /// <summary>
        /// Removes the owner's hidden copies of the profile's sets, which restores them.
        /// </summary>
        public bool DeleteProfileOwnerHiddenSets(int profileId, string ownerId)
        {
            return this.sqlhandler.Request(this.parser.DeleteProfileOwnerHiddenSet(profileId, ownerId)) > 0;
        }

        public override bool LoadState(Layoutset set)
        {
            LayoutSetEventsArgs e = new LayoutSetEventsArgs(set);
            this.BeforeLoad?.Invoke(this, e);
            return base.LoadState(e.Layoutset);
        }

        public override bool SaveState(Layoutset set)
        {
            LayoutSetEventsArgs e = new LayoutSetEventsArgs(set);
            this.BeforeSave?.Invoke(this, e);
            return base.SaveState(e.Layoutset);
        }

        private IEnumerable<ILayoutItem> ReadItems(Layoutset set)
        {
            return this.sqlhandler.Request(this.parser.GetLayoutItems(set), this.parser.ParseToLayoutItem);
        }

        /// <summary>
        /// Replaces the stored items of the set; false when items were given and none was stored.
        /// </summary>
        private bool WriteItems(Layoutset set, IEnumerable<ILayoutItem> items)
        {
            List<ILayoutItem> list = new List<ILayoutItem>(items);
            int rows = this.sqlhandler.Request(this.parser.SetLayoutItems(set, list));
            if (list.Count > 0 && rows == 0)
            {
                Log.LogWarningMiddleLevel(logId, "Could not store the items of layout set " + set.Name);
                return false;
            }
            return true;
        }

        public class LayoutSetEventsArgs : EventArgs
        {
            public Layoutset Layoutset { get; set; }

            public LayoutSetEventsArgs(Layoutset layoutset)
            {
                this.Layoutset = layoutset;
            }
        }
    }

    /// <summary>
    /// A stored layout item: only the identifier and parameter that a registered item of the same
    /// identifier takes over when a set loads.
    /// </summary>
    public class LayoutItem : ILayoutItem
    {
        public string LayoutIdentifier { get; private set; }
        public string LayoutParam { get; set; }

        public LayoutFamily LayoutFamily
        {
            get { return default(LayoutFamily); }
        }

        public LayoutItem(string layoutIdentifier, string layoutParam)
        {
            this.LayoutIdentifier = layoutIdentifier;
            this.LayoutParam = layoutParam;
        }

        public void SetDefaultValues() { }

        public void Update() { }

        public int CompareTo(ILayoutItem other)
        {
            return this.LayoutFamily.CompareTo(other.LayoutFamily);
        }
    }
}
