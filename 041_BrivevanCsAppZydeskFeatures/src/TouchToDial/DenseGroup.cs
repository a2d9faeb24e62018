using System.Collections.Generic;

namespace Brivevan.Cs.App.Zydesk.Features.TouchToDial
{
    /// <summary>
    /// A group with its members already read, as the Touch view shows it.
    /// </summary>
    public class DenseGroup
    {
        public DenseGroup(string dn, string name, IEnumerable<Mod.User.User> users)
        {
            Dn = dn;
            Name = name;
            Users = new List<Mod.User.User>(users);
        }

        public string Dn { get; private set; }

        public string Name { get; private set; }

        public List<Mod.User.User> Users { get; private set; }
    }
}
