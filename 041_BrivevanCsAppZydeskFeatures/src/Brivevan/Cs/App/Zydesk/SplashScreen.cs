using System;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Lib.Controller;

namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// The start window. As the controller's loader it initialises every registered component
    /// (Program runs it with Application.Run, so the message loop ends when loading ends) and
    /// shows the progress on the splash picture. Once the licence map is known the progress bar
    /// takes the picture of the licensed product (same precedence as the shutdown window: Time,
    /// Operator, ContactCenter, ServiceCenter, Switch) and once the profile is resolved its name
    /// is shown. The language component is taken with the others Program hands over; the splash
    /// has no text of its own to translate.
    /// </summary>
    public class SplashScreen : Loader
    {
        private static readonly Size MinimumSplashSize = new Size(420, 260);

        private readonly cProfileProvider profileProvider;
        private readonly cLicenseModuleMapProvider licenseModuleMapProvider;

        public SplashScreen(Controller.Controller controller, cProfileProvider profileProvider,
            cLicenseModuleMapProvider licenseModuleMapProvider, cLanguageProvider language)
            : base(controller)
        {
            this.profileProvider = profileProvider;
            this.licenseModuleMapProvider = licenseModuleMapProvider;

            Text = "ZyDesk";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
            BackColor = Color.White;

            Image background = Properties.Resources.splash;
            BackgroundImage = background;
            BackgroundImageLayout = ImageLayout.Stretch;
            // The placeholder art is tiny; the window keeps a readable size whatever the picture.
            ClientSize = background == null
                ? MinimumSplashSize
                : new Size(Math.Max(background.Width, MinimumSplashSize.Width), Math.Max(background.Height, MinimumSplashSize.Height));

            // Raised on the loader's worker thread, so the repaint is posted to the UI thread.
            ProgressChanged += delegate
            {
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new MethodInvoker(Invalidate));
            };
        }

        /// <summary>
        /// Under Mono a modal box disables every window of the process, also one shown on another
        /// thread (the licence refusal's message, raised on the GateKeeper's thread), and such a
        /// window drops its WM_CLOSE. The loader's close then still ends the splash's message loop,
        /// as it does where a modal box holds only its own thread.
        /// </summary>
        private bool closed;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x0010 && !closed)     // WM_CLOSE
                Application.ExitThread();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            closed = true;
            base.OnFormClosed(e);
        }

        /// <summary>The progress picture of the licensed product; generic until the licence map is known.</summary>
        private Image ProgressImage
        {
            get
            {
                LicenseModuleMapProvider modulemap = licenseModuleMapProvider != null ? licenseModuleMapProvider.TData : null;
                if (modulemap == null)
                    return Properties.Resources.splash_generic_progress;
                if (modulemap.HasModule(FeatureModule.Time_Target))
                    return Properties.Resources.splash_time_progress;
                if (modulemap.HasModule(FeatureModule.Operator_Target))
                    return Properties.Resources.splash_operator_progress;
                if (modulemap.HasModule(FeatureModule.ContactCenter_Target))
                    return Properties.Resources.splash_contactcenter_progress;
                if (modulemap.HasModule(FeatureModule.ServiceCenter_Target))
                    return Properties.Resources.splash_service_center;
                if (modulemap.HasModule(FeatureModule.Switch_Target))
                    return Properties.Resources.splash_switch_progress;
                return Properties.Resources.splash_generic_progress;
            }
        }

        /// <summary>The active profile's name, or empty while the profile is not resolved.</summary>
        private string ProfileText
        {
            get
            {
                ProfileProvider profiles = profileProvider != null ? profileProvider.TData : null;
                if (profiles == null || profiles.ActiveProfile == null || profiles.ActiveProfile.ProfileDesc == null)
                    return string.Empty;
                return profiles.ActiveProfile.ProfileDesc.Value ?? string.Empty;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            double progress = Progress;
            if (double.IsNaN(progress) || progress < 0)
                progress = 0;
            if (progress > 1)
                progress = 1;

            Rectangle bar = new Rectangle(20, ClientSize.Height - 40, ClientSize.Width - 40, 12);
            e.Graphics.DrawRectangle(Pens.Gray, bar);
            Rectangle done = new Rectangle(bar.X + 1, bar.Y + 1, (int)((bar.Width - 1) * progress), bar.Height - 1);
            if (done.Width > 0)
            {
                e.Graphics.FillRectangle(Brushes.SteelBlue, done);
                Image image = ProgressImage;
                if (image != null)
                    e.Graphics.DrawImage(image, done);
            }

            string profile = ProfileText;
            string text = profile.Length > 0 ? "ZyDesk - " + profile : "ZyDesk";
            using (Font font = new Font("Arial", 9f))
                e.Graphics.DrawString(text, font, Brushes.Black, bar.X, bar.Y - 20);
        }
    }
}
