using System;
using System.Collections.Generic;

using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The target of the operator's call actions: the colleague selected last in the gantt and,
    /// of that colleague's numbers, the destination column chosen (office, mobile, Lync, short
    /// number). SelectLeft/SelectRight move the choice between the destinations that have a number
    /// for the colleague.
    /// </summary>
    public class PhoneActionTargetHandler
    {
        private readonly IGant<User> gant;
        private readonly ZUserColumn column;
        private IDestination<User> selected;

        /// <summary>Raised when the selected colleague or the chosen destination changes.</summary>
        public event EventHandler TargetChanged;

        /// <summary>Raised when the chosen destination changes.</summary>
        public event EventHandler TargetSelectionChanged;

        public PhoneActionTargetHandler(IGant<User> gant, ZUserColumn column)
        {
            this.gant = gant;
            this.column = column;
            gant.SelectedChanged += (s, e) => TargetChanged?.Invoke(this, EventArgs.Empty);
        }

        public User SelectedUser
        {
            get { return gant.LastSelected; }
        }

        /// <summary>The chosen destination; the first one with a number when none was chosen.</summary>
        public IDestination<User> Selected
        {
            get { return selected ?? Available(SelectedUser).Find(d => true); }
        }

        public void SelectLeft(User user)
        {
            Move(user, -1);
        }

        public void SelectRight(User user)
        {
            Move(user, 1);
        }

        private void Move(User user, int step)
        {
            List<IDestination<User>> available = Available(user);
            if (available.Count == 0)
                return;
            int index = available.IndexOf(Selected);
            selected = available[((index < 0 ? 0 : index + step) % available.Count + available.Count) % available.Count];
            TargetSelectionChanged?.Invoke(this, EventArgs.Empty);
            TargetChanged?.Invoke(this, EventArgs.Empty);
        }

        private List<IDestination<User>> Available(User user)
        {
            List<IDestination<User>> available = new List<IDestination<User>>();
            foreach (IDestination<User> d in column.Destinations)
            {
                string extension, columnType;
                TargetDeviceType type;
                if (user != null && d.GetDestination(user, out extension, out type, out columnType))
                    available.Add(d);
            }
            return available;
        }

        /// <summary>
        /// The number to call for the target: its address, the colleague's directory name, the
        /// number again, its device type and the colleague's display name. False when no colleague
        /// is selected or the chosen destination has no number for it.
        /// </summary>
        public bool GetTarget(out string address, out string dn, out string number, out TargetDeviceType type, out string name, bool useSelectedDestination)
        {
            address = dn = number = name = "";
            type = TargetDeviceType.Unknown;
            User user = SelectedUser;
            IDestination<User> destination = useSelectedDestination ? Selected : Available(user).Find(d => true);
            string columnType;
            if (user == null || destination == null || !destination.GetDestination(user, out address, out type, out columnType))
                return false;
            dn = user.Dn;
            number = address;
            name = user.DisplayName;
            return true;
        }
    }
}
