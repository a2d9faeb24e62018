using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Contains a list of links.
    /// </summary>
    public class LinksEventArgs : System.EventArgs
    {
        /// <summary>
        /// Always holds a list, never null, so Count and ToString need no null check.
        /// </summary>
        private List<Link> mLstLinks;

        /// <summary>
        /// Create a new instance of LinksEventArgs.
        /// </summary>
        /// <param name="lstLinks">Links</param>
        public LinksEventArgs(List<Link> lstLinks)
        {
            // A null argument is replaced by an empty list; a non-null list is shared, not copied.
            mLstLinks = (lstLinks == null) ? new List<Link>() : lstLinks;
        }
        /// <summary>
        /// Internal form: start empty and add links one at a time through AddLink.
        /// </summary>
        internal LinksEventArgs()
        {
            mLstLinks = new List<Link>();
        }
        internal void AddLink(Link newLink)
        {
            mLstLinks.Add(newLink);
        }

        /// <summary>
        /// List of Zap Links.
        /// </summary>
        public List<Link> Links
        {
            get
            {
                return mLstLinks;
            }
        }

        /// <summary>
        /// Gets number of links in the list.
        /// </summary>
        public int Count
        {
            get
            {
                return mLstLinks.Count;
            }
        }
        /// <summary>
        /// Classname and number of contents to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, two links give "2 links".
            return Count.ToString()+" links";
        }
    }
}
