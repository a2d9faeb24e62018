/*
 * Wraps one UCC group, subscribing to its events at construction and keeping a type label and a
 * list of GroupContact entries built from the members' URIs. Contact added, contact removed and
 * name-change events rebuild that state through UpdatePublicProperties and then raise
 * OnGroupUpdated. Name and PrivateName read and write straight through to the underlying group,
 * with COM failures turned into empty strings or ignored.
 */
namespace EvnoVo
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using Microsoft.Office.Interop.UccApi;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Internal class which stores the group object internally
    /// </summary>
    internal class Group : _IUccGroupEvents
    {
        /// <summary>
        /// Cleared and refilled from the group's current members on every UpdatePublicProperties
        /// call.
        /// </summary>
        private List<GroupContact> mLstContacts;
        /// <summary>
        /// Set only for distribution and user-defined groups; for any other type it keeps its
        /// previous value, which is null after construction.
        /// </summary>
        private string mStrGroupType;
        private IUccGroup mObjGroup;

        // Group Updated event
        public event GroupUpdatedEventHandler OnGroupUpdated;
        public delegate void GroupUpdatedEventHandler(Group g);

        /// <summary>
        /// Subscriber exceptions are caught here so they never reach the UCC group event callback.
        /// </summary>
        internal void RaiseGroupUpdated()
        {
            try
            {
                if (this.OnGroupUpdated != null)
                {
                    this.OnGroupUpdated(this);
                }
            } catch { }
        }

        /// <summary>
        /// The list must be created before UpdatePublicProperties runs, since that method calls
        /// Clear on it; the event sink is attached before either step.
        /// </summary>
        public Group(IUccGroup group)
        {
            mObjGroup = group; 
            Helper.Advise<_IUccGroupEvents>(group, this);
            mLstContacts = new List<GroupContact>();
            this.UpdatePublicProperties();
        }

        public IUccGroup UccGroup
        {
            get
            {
                return mObjGroup;
            }
        }

        /// <summary>
        /// Returns the type of this group as a string
        /// </summary>
        public string Type
        {
            get { return this.mStrGroupType; }
        }

        /// <summary>
        /// Returns/sets the name for this group
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    return mObjGroup.Name;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                try
                {
                    // A name the COM group rejects is dropped silently, leaving the old name in
                    // place.
                    mObjGroup.Name = value;
                }
                catch { }
            }
        }

        public string PrivateName
        {
            get
            {
                try
                {
                    return mObjGroup.PrivateId;
                }
                catch
                {
                    return "";
                }
            }

            set
            {
                try
                {
                    mObjGroup.PrivateId = value;
                }
                catch { }
            }
        }

        public IUccCategoryInstance PublishableCategoryInstance
        {
            get 
            {
                try
                {
                    // Returns null when the group cannot be cast to a category instance or
                    // creation fails.
                    IUccCategoryInstance objCatInstance = (IUccCategoryInstance) mObjGroup;
                    return objCatInstance.CreatePublishableCategoryInstance();
                }
                catch 
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Overrides the default ToString() function with details of this object
        /// </summary>
        /// <returns>Returns a string representation of the object</returns>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append(string.Format("Name: {0}\r\n", Name));
            s.Append(string.Format("Type: {0}\r\n", Type));
            // The header counts every member, while the loop below lists only those with a
            // non-null URI.
            s.Append(string.Format("Contacts: {0}\r\n", mObjGroup.Contacts.Count));

            foreach (IUccContact c in mObjGroup.Contacts)
            {
                if ( 
                    (c != null) && 
                    (c.Uri  != null))
                {
                    s.Append(string.Format("    {0}\r\n", c.Uri.Value));
                }
            }
            return s.ToString();
        }

        public string ToString_1Line()
        {
            StringBuilder s = new StringBuilder();
            s.Append(string.Format("{0} ({1}): {2} contacts", Name, Type, mObjGroup.Contacts.Count));
            if (mObjGroup.Contacts.Count > 0)
            {
                s.Append(" (");
                foreach (IUccContact c in mObjGroup.Contacts)
                {
                    if (
                        (c != null) &&
                        (c.Uri != null))
                    {
                        // Each user is followed by ", ", so users a and b give " (a, b, )".
                        s.Append(c.Uri.User + ", ");
                    }
                }
                s.Append(")");
            }
            return s.ToString();
        }

        #region IUccGroupEvents Handlers
        public void OnExternalUriChanged(UccGroup pEventSource, object pEventData)
        {
        }

        public void OnGroupExtensionChanged(UccGroup pEventSource, object pEventData)
        {
        }

        /// <summary>
        /// Each membership change rebuilds the cached type and contact list before notifying, so
        /// listeners read current data.
        /// </summary>
        public void OnContactAdded(UccGroup pEventSource, UccContactCollectionEvent pEventData)
        {
            UpdatePublicProperties();
            RaiseGroupUpdated();
        }

        public void OnContactRemoved(UccGroup pEventSource, UccContactCollectionEvent pEventData)
        {
            UpdatePublicProperties();
            RaiseGroupUpdated();
        }

        public void OnNameChanged(UccGroup pEventSource, object pEventData)
        {
            UpdatePublicProperties();
            RaiseGroupUpdated();
        }
        #endregion

        /// <summary>
        /// Updates the group type string and the contact list
        /// </summary>
        private void UpdatePublicProperties()
        {
            if (mObjGroup.GroupType == UCC_GROUP_TYPE.UCC_DISTRIBUTION_GROUP)
            {
                mStrGroupType = "Distribution Group";
            }

            if (mObjGroup.GroupType == UCC_GROUP_TYPE.UCC_USER_DEFINED_GROUP)
            {
                mStrGroupType = "User Defined Group";
            }
 
            // Fill in Contact List For This Group
            mLstContacts.Clear();

            if (mObjGroup.Contacts != null)
            {
                foreach (IUccContact c in mObjGroup.Contacts)
                {
                    if ((c != null) && (c.Uri != null))
                    {
                        // Address falls back from AddressOfRecord to the full URI value to an
                        // empty string; user and host fall back to empty, while Scheme and
                        // Transport are passed as they are.
                        string sAor = (c.Uri.AddressOfRecord != null) ? c.Uri.AddressOfRecord : (c.Uri.Value != null) ? c.Uri.Value : "";
                        string sUser = (c.Uri.User != null) ? c.Uri.User : "";
                        string sHost = (c.Uri.Host != null) ? c.Uri.Host : "";
                        mLstContacts.Add(
                            new GroupContact(sAor, sUser, sHost, 
                                c.Uri.Scheme, c.Uri.Transport
                                )
                            );
                    }
                }
            }
        }
    }
}
