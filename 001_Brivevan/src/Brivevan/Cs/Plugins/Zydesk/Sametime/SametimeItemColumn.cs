/*
 * Grid column showing each user's Sametime presence. Cell values come from the DataProvider and
 * are drawn by the given painter, with no header text. Double-clicking a cell runs the base
 * handling and then asks the provider to open a chat with that user's Dn.
 */
using System.Windows.Forms;
using Brivevan.Cs.Mod.Sametime;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Plugins.Zydesk.Sametime
{
    class SametimeItemColumn : GridColumn<User, SametimeUser>
    {
        DataProvider dataProvider;

        public SametimeItemColumn(DataProvider dataProvider, IGridColumnPainter<SametimeUser> painter)
            : base(dataProvider, painter)
        {
            Text = "Sametime";
            this.dataProvider = dataProvider;
            InvalidateInterval = 60000;
            DrawHeaderText = false;
            MinimumSize = new System.Drawing.Size(18, 18);
        }

        public override bool ColumnDoubleClick(User item, bool isexpanded, int expandedindex)
        {
            base.ColumnDoubleClick(item, isexpanded, expandedindex);

             dataProvider.chat(item.Dn);

             return true;
        }
    }
}
