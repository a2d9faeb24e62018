/*
 * Delegate signatures for single and multiple tooltip events, each taking its own argument type.
 */
namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates

    public delegate void ToolTipEventHandler(object sender, ToolTipHandlerEventArgs e);

    public delegate void ToolTipsEventHandler(object sender, ToolTipsHandlerEventArgs e);

    #endregion
}
