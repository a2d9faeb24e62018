/*
 * Shows an about panel inside the MDI frame, with version, system, framework, interface, user and
 * profile text taken from a SystemInfo. The constructor builds the controls, swaps in localized
 * strings, picks a background image by licensed module and then fills the labels. That order
 * matters because Localize overwrites the prefix fields the user and profile labels are built
 * from. Buttons open an external log viewer on the current log file, start an error report or
 * close the form, and Escape also closes it.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.MailSend;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm {
	public class AboutForm : MdiChildForm {
		ErrorReporting errorReporting;
        private Label systemLabel;
        private Label interfacesLabel;
        private Label frameworkLabel;
        private Label systemInfoLabel;
        private Label frameworkInfoLabel;
        private System.Windows.Forms.Button okButton;
        private Label interfacesInfoLabel;
        private Button logButton;
        private Label versionLabel;
        private Label userLabel;
        private Label profileLabel;
        private Button issueButton;
        /// <summary>
        /// Fallback prefixes for the user and profile labels; Localize replaces both before the
        /// constructor reads them.
        /// </summary>
        string loggedInAs = "Logged in as";
        string profile = "Profile: ";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public AboutForm(LanguageConfig langconf, LicenseModuleMapProvider modulemap, SystemInfo systemInfo, ErrorReporting errorReporting)
			: base("About") {
            // The flag brackets InitializeComponent so the base form can tell designer setup apart
            // from later changes.
            InInitializeComponent = true;
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            InInitializeComponent = false;
            IsDockable = false;
            // Must run before the label texts below, since it replaces loggedInAs and profile.
            Localize(langconf);
            SetBackground(modulemap);
            this.errorReporting = errorReporting;

            // A space is added here because the localized prefix carries none, while the profile
            // prefix gets its ": " in Localize.
            userLabel.Text = loggedInAs + " " + systemInfo.User.DisplayName;
            profileLabel.Text = profile + systemInfo.Profile;
            SetVersion(systemInfo);
            SetSystem(systemInfo);
            SetFramework(systemInfo);
            SetInterfaces(systemInfo);

            // Closing through the frame's close button reports DialogResult.OK, the same as any
            // caller checking the result would see for the OK path.
            CloseClicked += new EventHandler(AboutForm_CloseClicked);
            MdiFormKeyDown += new KeyEventHandler(AboutForm_KeyDown);
            logButton.Visible = true;
		}

		void AboutForm_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape) {
				Close();
			}
		}

        /// <summary>
        /// Modules are checked in a fixed order and the first match wins, so a license holding
        /// several of them shows the image of the earliest one listed.
        /// </summary>
        private void SetBackground(LicenseModuleMapProvider modulemap)
        {
            if (modulemap.HasModule(FeatureModule.ContactCenter_Target))
            {
                this.panel1.BackgroundImage = Properties.Resources.about_contactcenter;
                // Moves the user label into the profile label's spot and pushes the profile label
                // down by the same gap; with the designer positions (Y 76 and 96, gap 20) they end
                // at Y 96 and 116.
                int difference = profileLabel.Location.Y - userLabel.Location.Y;
                userLabel.Location = profileLabel.Location;
                profileLabel.Location = new System.Drawing.Point(profileLabel.Location.X, profileLabel.Location.Y + difference);
            }
            else if (modulemap.HasModule(FeatureModule.Operator_Target))
            {
                this.panel1.BackgroundImage = Properties.Resources.about_operator;
            }
            else if (modulemap.HasModule(FeatureModule.Time_Target))
            {
                this.panel1.BackgroundImage = Properties.Resources.about_time;
            }
            else if (modulemap.HasModule(FeatureModule.ServiceCenter_Target))
            {
                this.panel1.BackgroundImage = Properties.Resources.about_service_center;
            }
            else if (modulemap.HasModule(FeatureModule.CallAction_All))
            {
                this.panel1.BackgroundImage = Properties.Resources.about_id;
            }
            else
            {
                // With none of the listed modules the generic image is used, and text turns from
                // the designer's white to black on it.
                okButton.ForeColor = System.Drawing.Color.Black;
                systemLabel.ForeColor = System.Drawing.Color.Black;
                frameworkLabel.ForeColor = System.Drawing.Color.Black;
                interfacesInfoLabel.ForeColor = System.Drawing.Color.Black;
                interfacesLabel.ForeColor = System.Drawing.Color.Black;
                versionLabel.ForeColor = System.Drawing.Color.Black;
                profileLabel.ForeColor = System.Drawing.Color.Black;
                frameworkInfoLabel.ForeColor = System.Drawing.Color.Black;
                systemInfoLabel.ForeColor = System.Drawing.Color.Black;
                userLabel.ForeColor = System.Drawing.Color.Black;


                this.panel1.BackgroundImage = Properties.Resources.splash_generic_progress;
            }
        }

        protected void Localize( LanguageConfig langconf ) {
			okButton.Text = langconf.EntryString( LanguageIdentifiers.ok );
			systemLabel.Text = langconf.EntryString( LanguageIdentifiers.about_system );
			frameworkLabel.Text = langconf.EntryString( LanguageIdentifiers.about_framework );
			interfacesLabel.Text = langconf.EntryString( LanguageIdentifiers.about_interfaces );
            loggedInAs = langconf.EntryString(LanguageIdentifiers.about_logged_in_as);
            // The ": " suffix keeps the result in the same shape as the "Profile: " default.
            profile = langconf.EntryString(LanguageIdentifiers.about_profile)+": ";
            issueButton.Text= langconf.EntryString(LanguageIdentifiers.menu_help_error_report_report_error);
		}

		private void SetInterfaces( SystemInfo args ) {
            interfacesInfoLabel.Text = args.Interfaces;
		}

        private void SetFramework(SystemInfo args) {
			frameworkInfoLabel.Text = args.Frameworks;
		}

        private void SetSystem(SystemInfo args) {
			systemInfoLabel.Text = args.SystemData;
		}

		private void SetVersion(SystemInfo args) {
			versionLabel.Text = args.Version;
		}

		void AboutForm_CloseClicked(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
		}

		private void logButton_Click( object sender, EventArgs e ) {
			// A relative name, so File.Exists and Process.Start resolve it against the current
			// working directory; when the file is absent the click does nothing.
			string logreaderExe = "LogReader.exe";
			if ( System.IO.File.Exists( logreaderExe ) ) {
				System.Diagnostics.Process start = new System.Diagnostics.Process();
				start.StartInfo.FileName = logreaderExe;
				// The current log file name is quoted so a path with spaces stays one argument,
				// followed by a second quoted argument "true".
				start.StartInfo.Arguments = "\"" + Log.CurLogFileName + "\" \"true\"";
				start.Start();
			}
		}
        
        private void issueButton_Click( object sender, EventArgs e ) {
			errorReporting.ReportError();
		}

		private void okButton_Click( object sender, EventArgs e ) {
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The designer container is released only on explicit disposal, not from a finalizer;
			// the base Dispose runs in both cases.
			if ( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.systemLabel = new System.Windows.Forms.Label();
            this.frameworkLabel = new System.Windows.Forms.Label();
            this.interfacesLabel = new System.Windows.Forms.Label();
            this.systemInfoLabel = new System.Windows.Forms.Label();
            this.frameworkInfoLabel = new System.Windows.Forms.Label();
            this.interfacesInfoLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.logButton = new System.Windows.Forms.Button();
            this.versionLabel = new System.Windows.Forms.Label();
            this.userLabel = new System.Windows.Forms.Label();
            this.profileLabel = new System.Windows.Forms.Label();
            this.issueButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Properties.Resources.about_switch;
            this.panel1.Controls.Add(this.issueButton);
            this.panel1.Controls.Add(this.profileLabel);
            this.panel1.Controls.Add(this.userLabel);
            this.panel1.Controls.Add(this.versionLabel);
            this.panel1.Controls.Add(this.logButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.interfacesInfoLabel);
            this.panel1.Controls.Add(this.frameworkInfoLabel);
            this.panel1.Controls.Add(this.systemInfoLabel);
            this.panel1.Controls.Add(this.interfacesLabel);
            this.panel1.Controls.Add(this.frameworkLabel);
            this.panel1.Controls.Add(this.systemLabel);
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Size = new System.Drawing.Size(572, 300);
            // 
            // systemLabel
            // 
            this.systemLabel.AutoSize = true;
            this.systemLabel.BackColor = System.Drawing.Color.Transparent;
            this.systemLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.systemLabel.ForeColor = System.Drawing.Color.White;
            this.systemLabel.Location = new System.Drawing.Point(10, 163);
            this.systemLabel.Name = "systemLabel";
            this.systemLabel.Size = new System.Drawing.Size(58, 16);
            this.systemLabel.TabIndex = 0;
            this.systemLabel.Text = "System:";
            // 
            // frameworkLabel
            // 
            this.frameworkLabel.AutoSize = true;
            this.frameworkLabel.BackColor = System.Drawing.Color.Transparent;
            this.frameworkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frameworkLabel.ForeColor = System.Drawing.Color.White;
            this.frameworkLabel.Location = new System.Drawing.Point(290, 76);
            this.frameworkLabel.Name = "frameworkLabel";
            this.frameworkLabel.Size = new System.Drawing.Size(84, 16);
            this.frameworkLabel.TabIndex = 1;
            this.frameworkLabel.Text = "Framework:";
            // 
            // interfacesLabel
            // 
            this.interfacesLabel.AutoSize = true;
            this.interfacesLabel.BackColor = System.Drawing.Color.Transparent;
            this.interfacesLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.interfacesLabel.ForeColor = System.Drawing.Color.White;
            this.interfacesLabel.Location = new System.Drawing.Point(290, 163);
            this.interfacesLabel.Name = "interfacesLabel";
            this.interfacesLabel.Size = new System.Drawing.Size(74, 16);
            this.interfacesLabel.TabIndex = 2;
            this.interfacesLabel.Text = "Interfaces:";
            // 
            // systemInfoLabel
            // 
            this.systemInfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.systemInfoLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.systemInfoLabel.ForeColor = System.Drawing.Color.White;
            this.systemInfoLabel.Location = new System.Drawing.Point(10, 181);
            this.systemInfoLabel.Name = "systemInfoLabel";
            this.systemInfoLabel.Size = new System.Drawing.Size(250, 79);
            this.systemInfoLabel.TabIndex = 3;
            this.systemInfoLabel.Text = "- systemInfo";
            // 
            // frameworkInfoLabel
            // 
            this.frameworkInfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.frameworkInfoLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.frameworkInfoLabel.ForeColor = System.Drawing.Color.White;
            this.frameworkInfoLabel.Location = new System.Drawing.Point(290, 94);
            this.frameworkInfoLabel.Name = "frameworkInfoLabel";
            this.frameworkInfoLabel.Size = new System.Drawing.Size(250, 47);
            this.frameworkInfoLabel.TabIndex = 4;
            this.frameworkInfoLabel.Text = "- Frameworks";
            // 
            // interfacesInfoLabel
            // 
            this.interfacesInfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.interfacesInfoLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.interfacesInfoLabel.ForeColor = System.Drawing.Color.White;
            this.interfacesInfoLabel.Location = new System.Drawing.Point(290, 182);
            this.interfacesInfoLabel.Name = "interfacesInfoLabel";
            this.interfacesInfoLabel.Size = new System.Drawing.Size(243, 78);
            this.interfacesInfoLabel.TabIndex = 5;
            this.interfacesInfoLabel.Text = "- Interfaces";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(482, 263);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // logButton
            // 
            this.logButton.Location = new System.Drawing.Point(6, 263);
            this.logButton.Name = "logButton";
            this.logButton.Size = new System.Drawing.Size(130, 23);
            this.logButton.TabIndex = 7;
            this.logButton.Text = "ZyDesk log";
            this.logButton.UseVisualStyleBackColor = true;
            this.logButton.Click += new System.EventHandler(this.logButton_Click);
            // 
            // versionLabel
            // 
            this.versionLabel.BackColor = System.Drawing.Color.Transparent;
            this.versionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.versionLabel.ForeColor = System.Drawing.Color.White;
            this.versionLabel.Location = new System.Drawing.Point(400, 56);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(157, 17);
            this.versionLabel.TabIndex = 9;
            this.versionLabel.Text = "Version x.x";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.BackColor = System.Drawing.Color.Transparent;
            this.userLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.userLabel.ForeColor = System.Drawing.Color.White;
            this.userLabel.Location = new System.Drawing.Point(10, 76);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(94, 16);
            this.userLabel.TabIndex = 10;
            this.userLabel.Text = "Logged in as ";
            // 
            // profileLabel
            // 
            this.profileLabel.AutoSize = true;
            this.profileLabel.BackColor = System.Drawing.Color.Transparent;
            this.profileLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.profileLabel.ForeColor = System.Drawing.Color.White;
            this.profileLabel.Location = new System.Drawing.Point(10, 96);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new System.Drawing.Size(82, 15);
            this.profileLabel.TabIndex = 11;
            this.profileLabel.Text = "Profile: blabla";
            // 
            // issueButton
            // 
            this.issueButton.Location = new System.Drawing.Point(161, 263);
            this.issueButton.Name = "issueButton";
            this.issueButton.Size = new System.Drawing.Size(130, 23);
            this.issueButton.TabIndex = 12;
            this.issueButton.Text = "Report issue";
            this.issueButton.UseVisualStyleBackColor = true;
            this.issueButton.Click += new System.EventHandler(this.issueButton_Click);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BorderWidth = 2;
            this.ClientSize = new System.Drawing.Size(576, 322);
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.Name = "AboutForm";
            this.Resizeable = false;
            this.Text = "About ZyCall Switch";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
