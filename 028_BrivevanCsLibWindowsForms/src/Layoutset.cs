/*
 * Describes one saved layout: profile, owner, authorization level, name, position, type and an
 * optional origin layout. Reading and writing its items is delegated to the static
 * LayoutsetItemsRead and LayoutsetItemsWrite events; with no subscriber, reads give an empty list
 * and writes return false. Identity is the layout id alone, because Equals and GetHashCode use
 * only that id, so two sets with the same id compare equal whatever their names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class Layoutset
    {
        public enum LayoutsetType
        {
            Main,
            View,
            // name ZyDesk's layout handler uses
            LAYOUT = Main,
        }

        public delegate IEnumerable<ILayoutItem> LayoutsetItemsHandlerReader(Layoutset set);
        public delegate bool LayoutsetItemsHandlerWriter(Layoutset set, IEnumerable<ILayoutItem> items);

        /// <summary>
        /// With several subscribers, the delegate call returns only the result of the last
        /// subscriber.
        /// </summary>
        public static event LayoutsetItemsHandlerReader LayoutsetItemsRead;
        public static event LayoutsetItemsHandlerWriter LayoutsetItemsWrite;

        private int profile_id;
        public int ProfileId
        {
            get { return this.profile_id; }
        }

        private string owner;
        public string Owner
        {
            get { return this.owner; }
        }

        private string layout_id;
        public string LayoutID
        {
            get { return this.layout_id; }
        }
             
        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private int position;
        public int Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        private LayoutsetType setType;
        public LayoutsetType SetType
        {
            get { return this.setType; }
        }

        private int authlevel;
        public int AuthLevel
        {
            get { return this.authlevel; }
        }

        /// <summary>
        /// Levels above 1 count as admin: 2 gives true, 1 gives false.
        /// </summary>
        public bool AuthLevelIsAdmin
        {
            get
            {
                return (this.AuthLevel > 1);
            }
        }

        public IEnumerable<ILayoutItem> ItemsGet()
        {
            if (LayoutsetItemsRead != null)
            {
                return Layoutset.LayoutsetItemsRead(this);
            }
            return new List<ILayoutItem>();
        }

        public bool ItemsSet(IEnumerable<ILayoutItem> items)
        {
            if (LayoutsetItemsWrite != null)
            {
                return Layoutset.LayoutsetItemsWrite(this, items);
            }
            return false;
        }

        private string origin_layout_id;
        public string OriginLayoutId
        {
            get { return this.origin_layout_id; }
        }

        /// <summary>
        /// True when an origin layout id is present; the empty origin passed by the shortest
        /// constructor gives false.
        /// </summary>
        public bool IsDeducted
        {
            get
            {
                return !string.IsNullOrEmpty(this.origin_layout_id);
            }
        }

        /// <summary>
        /// Produces 32 hex digits without hyphens, using Guid format N.
        /// </summary>
        public static string CreateNewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Gives the set a new identity; since equality and hashing use the id, call it before the
        /// set is put into a hash-based collection, not after.
        /// </summary>
        public string SetNewId()
        {
            this.layout_id = Layoutset.CreateNewId();
            return this.layout_id;
        }

        public const string HIDDEN_PREFIX = "_HIDDEN_";
        /// <summary>
        /// Matches the marker anywhere in the name, not only at its start.
        /// </summary>
        public bool IsHidden
        {
            get
            {
                return this.name.Contains(HIDDEN_PREFIX);
            }
        }

        /// <summary>
        /// The shorter constructors generate a new id, and this one also passes an empty origin id.
        /// </summary>
        public Layoutset(int profile_id, string owner, int authlevel, string name, int position, LayoutsetType setType) : this(profile_id, owner, authlevel, CreateNewId(), name, position, setType, String.Empty)
        {
        }

        public Layoutset(int profile_id, string owner, int authlevel, string name, int position, LayoutsetType setType, string origin_layout_id) : this(profile_id, owner, authlevel, CreateNewId(), name, position, setType, origin_layout_id)
        {
        }

        public Layoutset(int profile_id, string owner, int authlevel, string layout_id, string name, int position, LayoutsetType setType, string origin_layout_id)
        {
            this.profile_id = profile_id;
            this.owner = owner;
            this.authlevel = authlevel;
            this.layout_id = layout_id;
            this.name = name;
            this.position = position;
            this.setType = setType;
            this.origin_layout_id = origin_layout_id;
        }

        public override string ToString()
        {
            return this.name;
        }

        public bool Equals(Layoutset set)
        {
            return set.layout_id.Equals(this.layout_id);
        }

        public override bool Equals(object obj)
        {
            return (obj is Layoutset && this.Equals(obj as Layoutset));
        }

        public override int GetHashCode()
        {
            return this.layout_id.GetHashCode();
        }
    }
}
