/*
 * Declares the browser event callback, which takes only BrowserEventArgs and no sender.
 */
namespace Brivevan.Cs.Mod.CallAction.web
{
    public delegate void BrowserEventHandler(BrowserEventArgs e);
}
