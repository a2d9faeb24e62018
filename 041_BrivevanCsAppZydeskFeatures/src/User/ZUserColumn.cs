using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The colleague name column of the gantt grid; its selection is the selected colleagues. It
    /// also keeps the call destinations of a colleague by name ("officephone", "mobilephone",
    /// "lyncphone", "shortphonenumber"): the number columns added to it, or a column that a
    /// feature puts in their place.
    /// </summary>
    public class ZUserColumn : GridColumn<User, User>
    {
        private readonly List<KeyValuePair<string, IDestination<User>>> destinations = new List<KeyValuePair<string, IDestination<User>>>();

        public ZUserColumn(Grid<User> grid, IGridColumnDataProvider<User, User> dataprovider, ZUserColumnPainter painter, LanguageConfig langconfig)
            : base(dataprovider, painter)
        {
            // The column's repaint timer raises its events on the grid's thread.
            SynchronizingObject = grid;
            Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column);
        }

        /// <summary>
        /// Adds a number column as the destination named by its id.
        /// </summary>
        public void AddColumn(DestinationColumn column)
        {
            SetDestination(((Destination)column).Id, column);
        }

        /// <summary>
        /// Puts the destination under the name, replacing the one there; the order of first
        /// registration is kept.
        /// </summary>
        public void SetDestination(string name, IDestination<User> destination)
        {
            lock (destinations)
            {
                int index = destinations.FindIndex(d => d.Key == name);
                KeyValuePair<string, IDestination<User>> entry = new KeyValuePair<string, IDestination<User>>(name, destination);
                if (index < 0)
                    destinations.Add(entry);
                else
                    destinations[index] = entry;
            }
        }

        /// <summary>
        /// Null when no destination has the name.
        /// </summary>
        public IDestination<User> GetDestination(string name)
        {
            lock (destinations)
            {
                return destinations.Find(d => d.Key == name).Value;
            }
        }

        public IEnumerable<IDestination<User>> Destinations
        {
            get
            {
                lock (destinations)
                {
                    return destinations.ConvertAll(d => d.Value);
                }
            }
        }
    }
}
