/*
 * A grid column that shows each user's presence through the given painter and also serves as a
 * call destination. Double-clicking a cell starts an external process with the user's URI as its
 * argument. The destination methods look up the user's IP phone number and build target URIs
 * prefixed with "ocs.presence", with every value taken from the data provider.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Ocs;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data;
using System.Diagnostics;
using System.Drawing;

namespace Brivevan.Cs.Plugins.Zydesk.OCS {
  public class OcsItemColumn : GridColumn<User, OcsUser>, IDestination<User> {
    Brivevan.Cs.Mod.Ocs.DataProvider dataprovider;

    public OcsItemColumn(Brivevan.Cs.Mod.Ocs.DataProvider dataprovider, IGridColumnPainter<OcsUser> painter, string name)
      : base(dataprovider, painter) {
      this.dataprovider = dataprovider;

      base.Text = name;

      // Interval is in milliseconds: 60,000 ms repaints the column once a minute.
      base.InvalidateInterval = 60 * 1000;
      base.DrawHeaderText = false;

      base.MinimumSize = new Size(18, 18);
    }

    string Destination.Id {
      get { return "ocsitemcolumn"; }
    }

    string Destination.DisplayName {
      get {
        return base.Text;
      }
    }

    /// <summary>
    /// Acts only on a collapsed row or on the first sub-row of an expanded one. It returns the
    /// result of Process.Start, or false when no URI is found. Any exception is logged and also
    /// gives false.
    /// </summary>
    public override bool ColumnDoubleClick(User item, bool isexpanded, int expandedindex) {
      string uri;
      try {
        if(!isexpanded || expandedindex == 0)
          if(dataprovider.GetUri(item, out uri)) {
            Process p = new Process { StartInfo = { FileName = "communicator", Arguments = uri } };
            return p.Start();
          }
      } catch(System.Exception ex) {
        Log.LogExceptionTopLevel("Lync", "Error launching (lync) communicator", ex);
      }
      return false;
    }

    public override bool DoubleClickWhenNotExpanded {
      get {
        return true;
      }
    }

    #region IDestination<User> Members
    /// <summary>
    /// This path never yields a destination: it returns false with an empty extension.
    /// </summary>
    bool IDestination<User>.GetDestinationUnformatted(User t, string id, out string extension, out TargetDeviceType siptrunk, out string columnTypeForCamp) {
      siptrunk = TargetDeviceType.Lync;
      extension = "";
      columnTypeForCamp = "Lync";
      return false;
    }
    /// <summary>
    /// With no IP phone number for the user's Dn, it returns false. Otherwise the number becomes
    /// the extension and the target type switches to SipUri.
    /// </summary>
    bool IDestination<User>.GetDestination(User t, out string extension, out TargetDeviceType siptrunk, out string columnTypeForCamp) {
      string uri = dataprovider.GetIpPhonenumber(t.Dn);
      columnTypeForCamp = "Lync";

      if(string.IsNullOrEmpty(uri)) {
        extension = string.Empty;
        siptrunk = TargetDeviceType.Lync;
        return false;
      }

      extension = uri;
      siptrunk = TargetDeviceType.SipUri;
      return true;
    }

    bool IDestination<User>.GetTargetUri(User user, string extension, string orig_extension, out string targeturi) {
      string sipuri = dataprovider.GetSipUriFromPhonenumber(orig_extension);
      
      if(!string.IsNullOrEmpty(sipuri)) {

        // The stored sip uri may already contain a scheme such as "sip:"; strip it before adding our own.
        const string delimiter = ":";
        if(sipuri.Contains(delimiter))
          sipuri = sipuri.Substring(sipuri.IndexOf(delimiter) + delimiter.Length);

        targeturi = string.Format("{0}:{1}", "ocs.presence", sipuri);
        return true;
      }
      targeturi = "";
      return false;
    }

    /// <summary>
    /// Users are never reported as forwarded through this column.
    /// </summary>
    public bool Forwarded(User t) { return false; }
    #endregion
  }
}
