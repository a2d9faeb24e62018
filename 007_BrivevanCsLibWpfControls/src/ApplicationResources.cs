/*
 * Makes sure a WPF Application object exists, so that code hosted without one still has
 * Application.Current and its resources. It creates one only when none exists, and returns whether
 * Current is set afterwards.
 */
using System.Windows;

namespace Brivevan.Cs.Lib.WpfControls
{
    public static class ApplicationResources
    {
        /// <summary>
        /// Holds the Application created here so the reference is kept after the method returns; it
        /// stays null when one already existed.
        /// </summary>
        private static System.Windows.Application app;

        public static bool EnsureApplicationResources()
        {
            var returnValue = true;
            if (System.Windows.Application.Current == null)
            {
                app = new System.Windows.Application();
                //  don't shutdown when the dialog closes
                app.ShutdownMode = ShutdownMode.OnExplicitShutdown;

                if (System.Windows.Application.Current == null)
                {
                    returnValue = false;
                }
            }

            return returnValue;
        }
    }
}
