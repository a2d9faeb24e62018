using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates

    /// <summary>
    /// Eventsignaling class. On true discard messages.
    /// </summary>
    /// <param name="sender">register shortcuts class.</param>
    /// <param name="e">just null</param>
    /// <returns>true indicate signal processed, dont look futher; false continue looking for shortcut hits.</returns>
    public delegate bool ShortcutHandler(object sender, EventArgs e);

    #endregion
}
