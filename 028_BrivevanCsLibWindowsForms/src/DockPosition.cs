using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region enums

    /// <summary>
    /// describes the alignment of controls
    /// </summary>
    public enum DockPosition
    {
        /// <summary>
        /// dock to the bottom when device supports it
        /// </summary>
        Bottom,
        /// <summary>
        /// center location
        /// </summary>
        Center,
        /// <summary>
        /// dock to the left when device supports it
        /// </summary>
        Left,
        /// <summary>
        /// dock to the right when device supports it
        /// </summary>
        Right,
        /// <summary>
        /// dock to the top when device supports it
        /// </summary>
        Top,
        /// <summary>
        /// no dock position, default left/top
        /// </summary>
        None,
        /// <summary>
        /// a window of its own, dragged out of its container
        /// </summary>
        Undocked,
        /// <summary>
        /// pinned to the main form's left, right or bottom dock strip
        /// </summary>
        LeftStrip,
        RightStrip,
        BottomStrip,
        /// <summary>
        /// a window of its own, shown by its menu item
        /// </summary>
        Documents,
        Float = Undocked,
        Centered = Center
    }

    #endregion
}
