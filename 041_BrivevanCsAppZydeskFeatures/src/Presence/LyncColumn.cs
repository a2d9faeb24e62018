/*
 * Grid column that fetches each user's Lync record through the data provider and answers questions
 * about it: the current presence state and whether call forwarding can be set or cancelled.
 * Painting is left to the painter handed to the base GridColumn.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using Lync = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Lync;
    using User = Brivevan.Cs.Mod.User.User;
    public class LyncColumn : GridColumn<User, Lync>
    {
        IGridColumnDataProvider<User, Lync> dataprovider;

        public LyncColumn(IGridColumnDataProvider<User,Lync> dataprovider, IGridColumnPainter<Lync> painter, string name): base(dataprovider, painter)
        {
            this.dataprovider = dataprovider;
            this.Text = name;
            InvalidateInterval = 60 * 1000;
            MinimumSize = new System.Drawing.Size(18, 18);
        }

        /// <summary>
        /// Returns NONE when the provider has no record for the user.
        /// </summary>
        public Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus LyncState(User user)
        {
            Lync l = dataprovider.Request(user);
            if (l != null)
                return l.LyncState;
            else
                return Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.NONE;
        }
        /// <summary>
        /// True only when a record exists and has no forward; with no record both this and
        /// LyncCanCancelForward return false.
        /// </summary>
        public bool LyncCanForward(User user)
        {
            Lync l = dataprovider.Request(user);
            if (l != null)
                if (dataprovider.Request(user).HasForward)
                    return false;
                else
                    return true;
            return false;
        }
        /// <summary>
        /// The mirror of LyncCanForward: true only for an existing record that has a forward.
        /// </summary>
        public bool LyncCanCancelForward(User user)
        {
            Lync l = dataprovider.Request(user);
            if (l != null)
                if (dataprovider.Request(user).HasForward)
                    return true;
                else
                    return false;
            return false;
        }
    }
}
