/*
 * Windows Forms dialog that hosts the WPF ProfileSelector in an ElementHost. It sizes the form so
 * the client area fits the control's desired size in device pixels. The control's events are
 * turned into a DialogResult or a Close call: the back request gives OK, and a user close without
 * OK gives Abort.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    public partial class WinFormProfileSelector : System.Windows.Forms.Form
    {
        private LoginData loginData;

        public WinFormProfileSelector(LoginData logindata)
        {

            loginData = logindata;

            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;

            InitializeComponent();

            // Desired size of the WPF control in device pixels, e.g. 200 DIPs at 144 DPI (scale
            // 1.5) becomes 300 pixels.
            Size size = GetElementPixelSize(this.elementHost1.Child);
            // Make sure the width/height is in Int32 range
            int width = (int)Math.Max(Int32.MinValue, Math.Min(Int32.MaxValue, size.Width));
            // The double values are clamped to the Int32 range before casting, so extreme sizes
            // cannot overflow the cast.
            int height = (int)Math.Max(Int32.MinValue, Math.Min(Int32.MaxValue, size.Height));

            System.Drawing.Rectangle rect = this.RectangleToScreen(this.ClientRectangle);
            // Frame sizes are taken from the difference between the screen client rectangle and
            // the form bounds. With a 31-pixel title bar and 8-pixel borders, bottom is -8, so a
            // 200x300 control gives Height 239 and Width 316.
            int titleHeight = rect.Top - this.Top;
            int left = rect.Left - this.Left;
            int bottom = rect.Bottom - this.Bottom;
            this.Height = height + titleHeight - bottom;
            this.Width = width + left + left;

            FormClosing += WinFormProfileSelector_FormClosing;
            profileSelector1.RequestWindowClose += profileSelector1_RequestWindowClose;
            profileSelector1.RequestBackClose += profileSelector1_RequestBackClose;
        }

        private void profileSelector1_RequestBackClose(object sender, EventArgs e)
        {
            // For a modal form, setting DialogResult also closes it; OK marks the back request for
            // the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void WinFormProfileSelector_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A user close that was not already marked OK is reported as Abort.
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing &&
                DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
        }

        private void profileSelector1_RequestWindowClose(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the element's own device transform, or a temporary HwndSource's transform while it
        /// is not yet shown. The element is measured with unlimited space only if it has no desired
        /// size yet, and the result is converted from DIPs to pixels.
        /// </summary>
        Size GetElementPixelSize(UIElement element)
        {
            System.Windows.Media.Matrix transformToDevice;
            var source = PresentationSource.FromVisual(element);
            if (source != null)
                transformToDevice = source.CompositionTarget.TransformToDevice;
            else
                using (var source2 = new HwndSource(new HwndSourceParameters()))
                    transformToDevice = source2.CompositionTarget.TransformToDevice;

            if (element.DesiredSize == new System.Windows.Size())
                element.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
            return (Size)transformToDevice.Transform((Vector)element.DesiredSize);
        }
    }
}
