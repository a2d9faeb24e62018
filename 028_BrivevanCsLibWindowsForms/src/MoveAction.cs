using System.Windows.Forms;
using System.Security.Permissions;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region enumerations

    /// <summary>
    /// MoveOnMouseActivity is value 0, so an unset field gets the documented default.
    /// </summary>
    public enum MoveAction
    {
        /// <summary>
        /// Move the form by dragging part of the form that supports movement. 
        /// The default.
        /// </summary>
        MoveOnMouseActivity, 
        /// <summary>
        /// Move the form by dragging part of the form that supports movement 
        /// and then let go of the mouse pointer. 
        /// When you set the MoveOption to this value, the form is moved only when the mouse pointer is released after the drag.
        /// </summary>
        MoveOnMouseUp
    }

    #endregion
}
