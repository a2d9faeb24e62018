using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Mod.Form;

using Brivevan.Cs.Lib.Data;

using Brivevan.Cs.App.Zydesk.Features.Mail.Config;

using System.Diagnostics;

namespace Brivevan.Cs.App.Zydesk.Features.Mail {
    public class OutOfOfficeControl : UserControl {
        static private string logId = "OutOfOfficeControl";
        private Button theAlmightyButton;
        private Config.MailClientConfig config;
        private IContainer components = null;

        internal OutOfOfficeControl(MailClientConfig config) {
            InitializeComponent();

            this.config = config;
            // Set after InitializeComponent, so it replaces the name assigned there.
            this.Name = "Mail";
        }

        private void theAlmightyButton_Click(object sender, EventArgs e) {
            if ( config.OutOfOffice.HasUrl ) {
                string url = "notes://" + config.OutOfOffice.Server + "/" + config.OutOfOffice.Database + "?OpenDatabase";
                Process aProcess = new Process();

                ProcessStartInfo psi = new ProcessStartInfo(url);

                aProcess.StartInfo = psi;
                try {
                    Log.LogOkMiddleLevel(logId, "Out-of-office started with " + url);
                    aProcess.Start();
                }
                catch(Exception ex) {
                    Log.LogExceptionMiddleLevel(logId, "Error in Out-of-office process start", ex);
                    MdiMessageBox.Show("Error in Out-of-office: " + ex.Message);
                }
            }
            else {
                // With either field empty the click only logs a warning; the user gets no message.
                Log.LogWarningMiddleLevel(logId, "Could not start Out-of-office. Configuration not set");
            }
        }

        protected override void Dispose(bool disposing) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.theAlmightyButton = new Button();
            this.SuspendLayout();
            //
            // theAlmightyButton
            //
            this.theAlmightyButton.Location = new Point(49, 25);
            this.theAlmightyButton.Name = "theAlmightyButton";
            this.theAlmightyButton.Size = new Size(189, 23);
            this.theAlmightyButton.TabIndex = 0;
            this.theAlmightyButton.Text = "Create out of office in Notes...";
            this.theAlmightyButton.UseVisualStyleBackColor = true;
            this.theAlmightyButton.Click += new EventHandler(this.theAlmightyButton_Click);
            //
            // OutOfOfficeControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.theAlmightyButton);
            this.Name = "OutOfOfficeControl";
            this.Size = new Size(285, 145);
            this.ResumeLayout(false);
        }
    }
}
