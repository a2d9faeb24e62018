/*
 * Supplies the application's tray icon as a feature component. Init builds the icon from the
 * application icon and the tray settings in Config, and subscribes to the controller's
 * ApplicationRun event. The icon is activated only once that event fires. RemoveIcon hides and
 * disposes the underlying icon and clears the reference, so later calls do nothing.
 */
using System.Drawing;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Config;
using Brivevan.Cs.App.Zydesk.Properties;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
    using TrayIcon = Brivevan.Cs.Lib.Windows.Forms.TrayIcon;
    internal class cTrayIcon : FeatureComponent<TrayIcon>
    {
        private Controller.Controller controller;
             
        public cTrayIcon()
            : base()
        {
            this.RequirePreComponent<Controller.Controller, cController>();
            this.RequireFeatureComponent<Config.Config, cConfig>();
        }

        protected override void Init(out TrayIcon data)
        {
            Icon icon = Resources.myicon2;
            Config.Config config = this.GetArgument<Config.Config>();

            data = new TrayIcon(icon, config.TrayIconConf);
            this.controller = this.GetArgument<Controller.Controller>();
            this.controller.ApplicationRun += new System.EventHandler(this.controller_ApplicationRun);
        }

        private void controller_ApplicationRun(object sender, System.EventArgs e)
        {
            // TData is the TrayIcon created in Init. Activation is deferred until the
            // application's run event.
            this.TData.Active = true;
        }

        public void RemoveIcon()
        {
            if (this.TData != null && this.TData.Trayicon != null)
            {
                this.TData.Trayicon.Visible = false;
                this.TData.Trayicon.Dispose();
                this.TData.Trayicon = null;
            }
        }
    }
}
