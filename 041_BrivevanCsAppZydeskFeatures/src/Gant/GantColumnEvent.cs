/*
 * Declares two handler delegates: one hands subscribers a grid column of users, the other a
 * column's string id.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    public delegate void GantColumnAddedHandler(object sender, Lib.Windows.Forms.IGridColumn<Mod.User.User> column);

    public delegate void SelectColumnEventHandler(object sender, string columnId);
}
