/*
 * Paints a user's presence into a grid cell. The user's state is turned into localized text, which
 * is combined with the state description and IP phone number into the cell's tooltip. A state icon
 * is drawn centered in the cell and faded toward the cell's background color. TranslateStatus and
 * getIcon cover the same states, but offline, locked and unlisted states return no icon, so those
 * cells still get a tooltip but show no image.
 */
using System.Text;
using System.Drawing;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Ocs;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Plugins.Zydesk.OCS {
  public class OcsGridColumnPainter : IGridColumnPainter<OcsUser> {
    private Font font = new Font("Tahoma", 8f);
    private Brush brush = Brushes.Black;
    private StringAlignment valignment = StringAlignment.Center;

    virtual public Font Font {
      get { return font; }
      set { font = value; }
    }

    virtual public Brush Brush {
      get { return brush; }
    }

    virtual public StringAlignment VAlignment {
      get { return valignment; }
    }

    LanguageConfig langconf;

    Image onlineIcon, awayIcon, busyIcon, inactiveIcon, doNotDisturbIcon, busyInactiveIcon;

    /// <summary>
    /// Inactive and busy-inactive reuse the away image, so away, in-a-conversation, inactive and
    /// busy-inactive all draw the same icon.
    /// </summary>
    public OcsGridColumnPainter(LanguageConfig langconf) {
      this.langconf = langconf;
      onlineIcon = global::Ocs.Properties.Resources.lync_available;
      awayIcon = global::Ocs.Properties.Resources.lync_away;
      busyIcon = global::Ocs.Properties.Resources.lync_busy;
      doNotDisturbIcon = global::Ocs.Properties.Resources.lync_do_not_disturb;

      inactiveIcon = global::Ocs.Properties.Resources.lync_away;
      busyInactiveIcon = global::Ocs.Properties.Resources.lync_away;
    }

    public void Paint(OcsUser u, IGridPaintEventArgs e) {
      string state = TranslateStatus(u.State);
      Size size = e.Graphics.MeasureString(state, Font).ToSize();
      // The rectangle is as tall as the measured text and starts at the clip's top; the alignment
      // block below shifts it down.
      Rectangle layoutRectangle = new Rectangle(e.ClipRectangle.Location, new Size(e.ClipRectangle.Width, size.Height));
      StringFormat sf = new StringFormat();
      sf.Trimming = StringTrimming.EllipsisCharacter;

      StringBuilder sb = new StringBuilder();
      sb.Append(state);
      // For state text "Busy", description "Meeting" and phone "1234", the tooltip reads "Busy:
      // Meeting (1234)".
      if(u.StateDescription.Length != 0)
        sb.Append(": " + u.StateDescription);

      if(!string.IsNullOrEmpty(u.IpPhoneNumber)) 
        sb.Append(" (" + u.IpPhoneNumber + ")");
      
      e.RegisterToolTip(sb.ToString());


      // Center alignment adds half the spare height with integer division: a clip 20 high and text
      // 13 high moves Y down by 3. Far alignment adds all 7.
      if(this.VAlignment == StringAlignment.Center) {
        layoutRectangle.Y = layoutRectangle.Y + (e.ClipRectangle.Height - size.Height) / 2;
      } else if(this.VAlignment == StringAlignment.Far) {
        layoutRectangle.Y = layoutRectangle.Y + (e.ClipRectangle.Height - size.Height);
      }

      // The icon is drawn only on a collapsed row or on the first sub-row of an expanded one.
      if(!e.IsExpanded || e.ExpandedIndex == 0) {
        if(u != null) {
          Image icon = getIcon(u.State);
          if(icon != null) {
            // Horizontal centering: a clip 40 wide with a 16-wide icon gives an offset of 12.
            int ix = (e.ClipRectangle.Width - icon.Width) / 2;
            int iy = (e.ClipRectangle.Height - onlineIcon.Height) / 2;
            Rectangle iconRectangle = new Rectangle(e.ClipRectangle.X + ix, e.ClipRectangle.Y + iy, onlineIcon.Width, onlineIcon.Height);
            // A faded copy is built on every paint, so the icon blends with whatever background
            // color the cell has at that moment.
            GScaleIcon fadedIcon = new GScaleIcon(icon).FadeToColor(e.BackColor);
            e.Graphics.DrawImage(fadedIcon.Bitmap, iconRectangle);
          }
        }
      }
    }

    /// <summary>
    /// Away and in-a-conversation share one text. Locked and any state not listed yield an empty
    /// string, so the tooltip then starts with whatever description follows.
    /// </summary>
    string TranslateStatus(OcsUserState status) {
      switch(status) {
        case OcsUserState.AVAILABLE: return langconf.EntryString(LanguageIdentifiers.PresenceAvailable);
        case OcsUserState.AWAY:
        case OcsUserState.IN_A_CONVERSATION: return langconf.EntryString(LanguageIdentifiers.PresenceAway);
        case OcsUserState.BUSY: return langconf.EntryString(LanguageIdentifiers.PresenceBusy);
        case OcsUserState.BUSY_INACTIVE: return langconf.EntryString(LanguageIdentifiers.PresenceBusyInactive);
        case OcsUserState.DOES_NOT_DISTURB: return langconf.EntryString(LanguageIdentifiers.PresenceDND);
        case OcsUserState.INACTIVE: return langconf.EntryString(LanguageIdentifiers.PresenceInactive);
        case OcsUserState.OFFLINE: return langconf.EntryString(LanguageIdentifiers.PresenceOffline);
        case OcsUserState.UNKNOWN: return langconf.EntryString(LanguageIdentifiers.PresenceUnknown);
        case OcsUserState.LOCKED: return "";
        default: return "";
      }
    }

    Image getIcon(OcsUserState status) {
      switch(status) {
        case OcsUserState.AVAILABLE: return onlineIcon;
        case OcsUserState.AWAY:
        case OcsUserState.IN_A_CONVERSATION: return awayIcon;
        case OcsUserState.BUSY: return busyIcon;
        case OcsUserState.DOES_NOT_DISTURB: return doNotDisturbIcon;
        case OcsUserState.BUSY_INACTIVE: return busyInactiveIcon;
        case OcsUserState.INACTIVE: return inactiveIcon;

        case OcsUserState.OFFLINE:
        case OcsUserState.LOCKED:
          return null;
        default: return null;
      }
    }


  }
}
