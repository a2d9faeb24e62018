using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Win32
{
    /// <summary>
    /// Where the taskbar sits on the primary screen, found from the part of the screen that the
    /// working area leaves out.
    /// </summary>
    public static class Taskbar
    {
        public enum TaskBarEdge
        {
            Bottom,
            Top,
            Left,
            Right
        }

        /// <summary>
        /// The edge with the widest strip outside the working area; without one, Bottom and 0.
        /// An auto-hiding taskbar takes no room, so it can't be told apart from none.
        /// </summary>
        public static void GetTaskBarInfo(out TaskBarEdge edge, out int height, out bool autohiding)
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Rectangle work = Screen.PrimaryScreen.WorkingArea;
            autohiding = false;
            edge = TaskBarEdge.Bottom;
            height = bounds.Bottom - work.Bottom;
            if (work.Top - bounds.Top > height)
            {
                edge = TaskBarEdge.Top;
                height = work.Top - bounds.Top;
            }
            if (work.Left - bounds.Left > height)
            {
                edge = TaskBarEdge.Left;
                height = work.Left - bounds.Left;
            }
            if (bounds.Right - work.Right > height)
            {
                edge = TaskBarEdge.Right;
                height = bounds.Right - work.Right;
            }
        }
    }
}
