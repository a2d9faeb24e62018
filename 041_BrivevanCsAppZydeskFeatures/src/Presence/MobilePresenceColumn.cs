using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using System.Drawing;
using System.ComponentModel;
using Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
	/// <summary>
	/// The column class that displays the presence state of mobile phones.
	/// The column serves as a call destination for the mobile phone of the user.
	/// </summary>
	class MobilePresenceColumn : GridColumn<User, Lib.Net.GateKeeper.services.Data.Mobile>, IDestination<User>, Destination
	{

        public delegate string PrepareExtensionForUri(string extension);
        private PrepareExtensionForUri prepareExtensionForUri;

        /// <summary>
		/// The prefered constructor
		/// </summary>
		/// <param name="dataprovider">Provides the mobile presence state of a user.</param>
		/// <param name="painter">Paints the mobile presence state.</param>
		/// <param name="name">The columnheader name</param>
		/// <param name="prepareExtensionForUri">Prepares the extension before it is used in the target uri.</param>
		public MobilePresenceColumn(IGridColumnDataProvider<User, Lib.Net.GateKeeper.services.Data.Mobile> dataprovider,
                                    IGridColumnPainter<Lib.Net.GateKeeper.services.Data.Mobile> painter,
                                    string name,
                                    PrepareExtensionForUri prepareExtensionForUri)
                                    : base(dataprovider, painter)
		{
            base.Text = name;
            // Repaints the column every minute, which is in milliseconds.
            this.InvalidateInterval = 60 * 1000;
			base.DrawHeaderText = false;
            // One 16-pixel icon plus a pixel of margin on each side.
            base.MinimumSize = new Size(16 + 2, 16 + 2);
            this.prepareExtensionForUri = prepareExtensionForUri;
        }

        #region IDestination<User> Members
        
        /// <summary>
        /// Reads the number straight from the user record rather than the presence data, and so
        /// works even when the provider has no state.
        /// </summary>
        bool IDestination<User>.GetDestinationUnformatted(User t, string id, out string extenstion, out TargetDeviceType siptrunk, out string columnTypeForCamp) {
            siptrunk = TargetDeviceType.MobilePhone;
            extenstion = t.MobilePhonenumber;
            columnTypeForCamp = "MobilePhone";
            return !string.IsNullOrEmpty(extenstion);
        }

        bool IDestination<User>.GetDestination(User t, out string extenstion, out TargetDeviceType siptrunk, out string columnTypeForCamp)
		{
            siptrunk = TargetDeviceType.MobilePhone;
            columnTypeForCamp = "MobilePhone";

            // The provider may return null; the extension is then empty and the destination is
            // reported as unavailable.
            Lib.Net.GateKeeper.services.Data.Mobile status = DataProvider.Request(t);
            extenstion = status != null ? status.PhoneNumber : "";
            return !string.IsNullOrEmpty(extenstion);
		}

        bool IDestination<User>.GetTargetUri(Brivevan.Cs.Mod.User.User user, string extension, string orig_extension, out string targeturi)
        {
            if (this.prepareExtensionForUri != null)
            {
                extension = prepareExtensionForUri(extension);
            }

            // The URI is built even for an empty extension; callers must check the return value
            // before using it.
            targeturi = string.Format("{0}:{1}", "mobile.presencev2", extension);

            return !string.IsNullOrEmpty(extension);
        }

        #endregion

        #region ForwardState Members

        public bool Forwarded(User user)
        {
            Lib.Net.GateKeeper.services.Data.Mobile status = DataProvider.Request(user);
            // Like GetDestination, this checks for null and reports no forward when the provider has
            // no state for the user.
            return status != null && status.Forwards.Count > 0;
        }

        #endregion

        #region GridColumn overrides

        #region mouse/keyboard events

        /// <summary>
        /// Returning true marks the double click as handled, so no further action follows.
        /// </summary>
        public override bool ColumnDoubleClick(User item, bool isexpanded, int expandedindex)
        {
            return true;
        }
        #endregion


        public event TagEventHandler<MobilePresenceColumn, MobilePresenceColumn, string> ColumnDoubleClicked;

        private void OnColumnDoubleClicked(MobilePresenceColumn sender, TagEventArgs<MobilePresenceColumn, string> e)
        {
            if (ColumnDoubleClicked != null)
            {
                ColumnDoubleClicked(this, e);
            }
        }
        #endregion

        #region Destination

        string Destination.Id
        {
            get
            {
                return "mobilepresencecolumn";
            }
        }

        string Destination.DisplayName
        {
            get
            {
                return this.Text;
            }
        }
        #endregion

        
    }
}
