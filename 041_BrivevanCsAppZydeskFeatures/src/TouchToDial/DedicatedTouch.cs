using System;

namespace Brivevan.Cs.App.Zydesk.Features.TouchToDial
{
    /// <summary>
    /// The Touch view as the dedicated window of a touch screen workplace: once the main form has
    /// loaded, the view is shown and maximized.
    /// </summary>
    public class DedicatedTouch
    {
        public DedicatedTouch(Touch touch)
        {
            Touch = touch;
        }

        public Touch Touch { get; private set; }

        /// <summary>
        /// Shows the view maximized; nothing when the view is gone.
        /// </summary>
        public void ShowDedicated()
        {
            if (Touch == null || Touch.IsDisposed)
                return;
            Touch.Show();
            Touch.Maximize();
        }

        internal void MainForm_Load(object sender, EventArgs e)
        {
            ShowDedicated();
        }
    }
}
