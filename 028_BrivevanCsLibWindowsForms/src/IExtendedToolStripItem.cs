using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region interfaces
    /// <summary>
    /// A tool strip item with an identifier.
    /// </summary>
    public interface IExtendedToolStripItem
    {
        /// <summary>
        /// ItemID identifies the item independently of its Text.
        /// </summary>
        string ItemID { get; }
        ToolStripItem ToolStripItem { get; }
        string Text { get; }
        bool IsAdmin { get; }
    }
    #endregion
}
