/*
 * Declares the delegate signature for events that pass Designer2DEventArgs to handlers.
 */
namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region rooms delegates declarations

    public delegate void Designer2DEventHandler(object sender, Designer2DEventArgs e);

    #endregion
}
