/*
 * Wraps a raw window handle as an IWin32Window, for example to serve as the owner of a dialog. It
 * also provides a static slot, CurrentForm, that is shared by the whole application.
 */
namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region Using Directives

    using System;
    using System.Windows.Forms;
    using System.Diagnostics;

    #endregion

    public class Win32Window : IWin32Window
    {
        #region Variables

        private static Form currentform = null;

        private IntPtr intptr;

        #endregion

        #region Properties

        public static Form CurrentForm
        {
            get
            {
                return currentform;
            }
            set
            {
                currentform = value;
            }
        }

        public static Win32Window CurrentHandle
        {
            // Builds a new wrapper on every read from the current process's main window handle.
            // That handle is IntPtr.Zero when the process has no main window.
            get
            {
                return new Win32Window(Process.GetCurrentProcess().MainWindowHandle);
            }
        }

        public IntPtr Handle
        {
            get { return this.intptr; }
        }

        #endregion

        #region Construction and Destruction

        private Win32Window(IntPtr intptr)
        {
            this.intptr = intptr;
        }

        #endregion
    }
}
