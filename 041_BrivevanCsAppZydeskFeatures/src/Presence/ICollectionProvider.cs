using System;
using System.Collections.Generic;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    /// <summary>
    /// The users a presence column currently shows, so its provider asks presence for those only.
    /// </summary>
    public interface ICollectionProvider
    {
        IEnumerable<Brivevan.Cs.Mod.User.User> GetCurrentCollection();

        /// <summary>Raised when the shown users change.</summary>
        event EventHandler CollectionUpdated;
    }
}
