/*
 * Hosts a ConfiguratorController control in a fixed-size MDI child window titled "Settings" that
 * cannot be resized or docked. The window's close button is forwarded to the controller as a
 * cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;


namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    public class ConfiguratorForm : MdiChildForm
    {
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator = null;

        public ConfiguratorController<ConfigEndpoint, ConfigIDs> Configurator
        {
            get { return configurator; }
        }

        /// <summary>
        /// The controller is docked to fill panel1 so it resizes with the panel, and UseShortCuts
        /// is switched off for this window.
        /// </summary>
        public ConfiguratorForm(ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator)
            : base("Configurator")
        {
            InitializeComponent();
            this.UseShortCuts = false;
            configurator.Dock = DockStyle.Fill;
            panel1.Controls.Add(configurator);

            this.configurator = configurator;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorForm));
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Size = new System.Drawing.Size(891, 465);
            // 
            // ConfiguratorForm
            // 
            this.AllowKeyboardRedirect = false;
            this.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.BorderWidth = 2;
            this.ClientSize = new System.Drawing.Size(895, 487);
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.DockPosition = ((Brivevan.Cs.Lib.Windows.Forms.DockPosition)(5));
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.HeaderForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsDockable = false;
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.Name = "ConfiguratorForm";
            this.Resizeable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.CloseClicked += new System.EventHandler(this.ConfiguratorForm_CloseClicked);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Closing the window is routed through the controller's OnCancel.
        /// </summary>
        private void ConfiguratorForm_CloseClicked(object sender, EventArgs e)
        {
            configurator.OnCancel(e);
        }

        private void fixPointHeader_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
