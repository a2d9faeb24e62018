using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Presence.MobilePresence;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// A phone number column of a colleague that is also a call destination: the number is the
    /// one the column shows, and its target uri is the presence protocol followed by the number
    /// (and the PBX partition, where one is set), e.g. "cucm.address:1234:Internal".
    /// </summary>
    public class DestinationColumn : GridColumn<User>, IDestination<User>
    {
        public delegate string Formatter(User user);

        public delegate string PrepareExtension(string extension);

        private readonly Formatter formatter;
        private readonly TargetDeviceType deviceType;
        private readonly string id;
        private readonly string protocol;
        private readonly string endpointPartition;
        private readonly MobilePresenceProvider presenceProvider;
        private readonly PrepareExtension prepareExtension;
        private readonly string columnTypeForCamp;

        public DestinationColumn(Formatter formatter, TargetDeviceType deviceType, string id, string protocol, string endpointPartition, PrepareExtension prepareExtension, string columnTypeForCamp)
            : base(u => formatter(u))
        {
            this.formatter = formatter;
            this.deviceType = deviceType;
            this.id = id;
            this.protocol = protocol;
            this.endpointPartition = endpointPartition;
            this.prepareExtension = prepareExtension;
            this.columnTypeForCamp = columnTypeForCamp;
            Name = id;
        }

        /// <summary>
        /// A column whose forward state comes from mobile presence.
        /// </summary>
        public DestinationColumn(Formatter formatter, TargetDeviceType deviceType, string id, string protocol, MobilePresenceProvider presenceProvider, PrepareExtension prepareExtension, string columnTypeForCamp)
            : this(formatter, deviceType, id, protocol, string.Empty, prepareExtension, columnTypeForCamp)
        {
            this.presenceProvider = presenceProvider;
        }

        public bool GetDestination(User t, out string extension, out TargetDeviceType siptrunk, out string columnTypeForCamp)
        {
            extension = t == null ? string.Empty : formatter(t) ?? string.Empty;
            siptrunk = deviceType;
            columnTypeForCamp = this.columnTypeForCamp;
            return !string.IsNullOrEmpty(extension);
        }

        public bool GetDestinationUnformatted(User t, string id, out string extension, out TargetDeviceType siptrunk, out string columnTypeForCamp)
        {
            extension = id ?? string.Empty;
            siptrunk = deviceType;
            columnTypeForCamp = this.columnTypeForCamp;
            return !string.IsNullOrEmpty(extension);
        }

        /// <summary>
        /// False for a column without a presence protocol or an empty number.
        /// </summary>
        public bool GetTargetUri(User t, string extension, string orig_extension, out string targeturi)
        {
            if (prepareExtension != null && !string.IsNullOrEmpty(extension))
                extension = prepareExtension(extension);
            if (string.IsNullOrEmpty(protocol) || string.IsNullOrEmpty(extension))
            {
                targeturi = string.Empty;
                return false;
            }
            targeturi = string.IsNullOrEmpty(endpointPartition)
                ? string.Format("{0}:{1}", protocol, extension)
                : string.Format("{0}:{1}:{2}", protocol, extension, endpointPartition);
            return true;
        }

        /// <summary>
        /// Only a mobile column knows a forward: the mobile presence of the number names one.
        /// </summary>
        public bool Forwarded(User t)
        {
            if (presenceProvider == null || t == null)
                return false;
            MobileUser state = presenceProvider.Request(t);
            return state != null && !string.IsNullOrEmpty(state.Forwarded);
        }

        /// <summary>
        /// A double click is taken as handled, so the grid reports it as a click on a destination.
        /// </summary>
        public override bool ColumnDoubleClick(User item, bool isexpanded, int expandedindex)
        {
            return true;
        }

        string Destination.Id
        {
            get { return id; }
        }

        string Destination.DisplayName
        {
            get { return Text; }
        }
    }
}
