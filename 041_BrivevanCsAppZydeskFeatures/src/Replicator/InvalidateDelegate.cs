/*
 * Internal callback taking one flag that says whether children are invalidated as well.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Replicator
{
    internal delegate void InvalidateDelegate(bool invalidateChildren);
}
