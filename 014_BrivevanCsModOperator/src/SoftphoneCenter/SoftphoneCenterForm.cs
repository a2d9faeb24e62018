/*
 * A top-level form that holds a SoftphoneTabs control. When built with inUse true, it also gets
 * header close and minimize buttons and a tray icon. Minimizing hides the form; double-clicking
 * the tray icon or calling NormalizeWindow shows it again. Its width is held at the value it had
 * after the designer code ran. While inactive, it listens to a global mouse-down hook so a click
 * inside its bounds reactivates it, and activation removes that listener. Every instance reports
 * the same hash code and so compares equal to any other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;


namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class SoftphoneCenterForm : MdiForm
	{
		private MdiFormHeaderButton close;

		private MdiFormHeaderButton minimize;

		private NotifyIcon notifyIcon;

		/// <summary>
		/// Lets NormalizeWindow re-post itself to the UI thread.
		/// </summary>
		private delegate void voidMethod();

		private ContextMenu contextMenu;
				
		private SoftphoneTabs softphoneTabs;
        public SoftphoneCenter SoftphoneCenter
		{
			get
			{
				return softphoneTabs.SoftphoneCenter;
			}
		}
		public SoftphoneTabs SoftphoneTabs
		{
			get
			{
				return softphoneTabs;
			}
		}

		/// <summary>
		/// Width the SizeChanged handler restores. It stays 100 unless inUse, when it takes the
		/// width set by the designer code.
		/// </summary>
		int staticwidth = 100;

		private System.ComponentModel.IContainer components = null;

		public SoftphoneCenterForm(Boolean inUse)
			: base()
		{
			// The base flag is true only while the designer code runs.
			base.InInitializeComponent = true;
			this.InitializeComponent();
			base.InInitializeComponent = false;
			base.AggressiveOnActivated = true;
			
			// With inUse false, no header buttons, handlers or tray icon are created: close,
			// minimize, notifyIcon and components stay null and the width is not held.
			if (inUse)
			{
				staticwidth = this.Width;
				
				this.Padding = new Padding(0);
				this.AllowKeyboardRedirect = false;
				
				close = new MdiFormHeaderButton(Brivevan.Cs.Mod.Form.Properties.Resources.close);
				close.Click += new EventHandler(close_Click);
				this.RegisterHeaderButton(close);

				this.SizeChanged += new EventHandler(SoftphoneCenterForm_SizeChanged);

				minimize = new MdiFormHeaderButton(Brivevan.Cs.Mod.Form.Properties.Resources.minimize);
				minimize.Click += new EventHandler(minimize_Click);
				this.RegisterHeaderButton(minimize);

				BottomBorderFixPoint.Enabled = true;
				TopBorderFixPoint.Enabled = true;
				
				this.Activated += new EventHandler(SoftphoneCenterForm_Activated);
				this.Deactivate += new EventHandler(SoftphoneCenterForm_Deactivate);
				this.Resize += new EventHandler(SoftphoneCenterForm_Resize);

				CreateNotifyicon();
			}
		}

		/// <summary>
		/// The tray icon is added to components, so Dispose releases it with the form. Its text
		/// starts as the header text.
		/// </summary>
		private void CreateNotifyicon()
		{
			components = new System.ComponentModel.Container();
			contextMenu = new ContextMenu();
			notifyIcon = new NotifyIcon(components);
			notifyIcon.Icon = new Icon(Icon, 40, 40);
			notifyIcon.ContextMenu = contextMenu;
			notifyIcon.Text = FormHeader.HeaderText;
			notifyIcon.Visible = true;
			notifyIcon.DoubleClick += new EventHandler(notifyIcon_DoubleClick);
			notifyIcon.Click += new EventHandler(notifyIcon_Click);
		}

		/// <summary>
		/// Keeps the tray text and the form header in step. It relies on the tray icon that only
		/// inUse construction creates.
		/// </summary>
		public void UpdateHeader(string header)
		{
			notifyIcon.Text = header;
			this.FormHeader.HeaderText = header;
			notifyIcon.Visible = true;
		}

		private void notifyIcon_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Restores from the tray: it shows the hidden form, returns it to the normal state and
		/// brings it to the front.
		/// </summary>
		private void notifyIcon_DoubleClick(object sender, EventArgs e)
		{
			this.Show();
			this.WindowState = FormWindowState.Normal;
			
			Activate();
		}

		/// <summary>
		/// A minimized form is hidden, so only the tray icon remains.
		/// </summary>
		private void SoftphoneCenterForm_Resize(object sender, EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
				this.Hide();
		}

		public event EventHandler windowMinimized;

		/// <summary>
		/// Minimizing triggers the Resize handler, which hides the form. windowMinimized is then
		/// raised directly with the header button as sender, so it needs a subscriber before the
		/// button is used.
		/// </summary>
		private void minimize_Click(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
			
			windowMinimized(sender, e);
		}

		/// <summary>
		/// Callable from any thread. Off the UI thread, it queues itself with BeginInvoke and
		/// returns at once.
		/// </summary>
		public void NormalizeWindow()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new voidMethod(NormalizeWindow));
			}
			else
			{
				this.Show();
				this.WindowState = FormWindowState.Normal;
			}
		}

		private void SoftphoneCenterForm_Activated(object sender, EventArgs e)
		{
			this.HeaderForeColor = Color.FromArgb(255, 255, 255);
			this.HeaderBackDarkColor = Color.FromArgb(0, 0, 0);
			this.HeaderBackLightColor = Color.FromArgb(150, 150, 150);
			
			// Removing with a new delegate works because delegates to the same method and target
			// compare equal, so this undoes the subscription added on deactivation.
			Mouse.MouseDown -= new EventHandler(Mouse_MouseDown);
		}

		private void SoftphoneCenterForm_Deactivate(object sender, EventArgs e)
		{
			this.HeaderForeColor = Color.FromArgb(255, 255, 255);
			this.HeaderBackDarkColor = Color.FromArgb(130, 130, 130);
			this.HeaderBackLightColor = Color.FromArgb(150, 150, 150);

			Mouse.MouseDown += new EventHandler(Mouse_MouseDown);
		}

		/// <summary>
		/// Reacts only to global clicks inside the form's bounds and turns them into an activation.
		/// </summary>
		private void Mouse_MouseDown(object sender, EventArgs e)
		{
			if (this.Spans(Control.MousePosition))
				this.PerformActivationOnGlobalMouseActivity(new MouseActivityEventArgs(MouseActivity.MouseDown, Control.MousePosition.X, Control.MousePosition.Y, 0));
		}

		/// <summary>
		/// Any change of width is undone at once, so the form keeps staticwidth.
		/// </summary>
		private void SoftphoneCenterForm_SizeChanged(object sender, EventArgs e)
		{
			if (Width != staticwidth)
				Width = staticwidth;
		}

		/// <summary>
		/// The tabs run their BeforeClose before the base OnClose.
		/// </summary>
		private void close_Click(object sender, EventArgs e)
		{
			this.softphoneTabs.BeforeClose();

			OnClose();
		}

		public void ShowClose(Boolean value)
		{
			if (value)
			{
				this.UnregisterHeaderButton(close);
				this.RegisterHeaderButton(close);
			}
			else
				this.UnregisterHeaderButton(close);
		}

		/// <summary>
		/// Equality rests on the hash code alone, and GetHashCode is fixed, so any two of these
		/// forms are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj.GetHashCode() == this.GetHashCode();
		}

		public override string ToString()
		{
			return "Softphone Center Form";
		}

		public override int GetHashCode()
		{
			return "SoftphoneCenterForm".GetHashCode();
		}

		/// <summary>
		/// Raised from the Load handler that the designer code wires. It needs a subscriber before
		/// the form loads.
		/// </summary>
		public event EventHandler formLoaded;

		private void SoftphoneCenterForm_Load(object sender, EventArgs e)
		{
			formLoaded(sender, e);
		}

		/// <summary>
		/// components exists only after CreateNotifyicon, so the null check covers forms built with
		/// inUse false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftphoneCenterForm));
			this.softphoneTabs = new SoftphoneTabs();
			this.SuspendLayout();
			// 
			// softphoneTabs
			// 
			this.softphoneTabs.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.softphoneTabs.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.softphoneTabs.BackColor = Color.WhiteSmoke;
			this.softphoneTabs.Location = new Point(2, 20);
			this.softphoneTabs.Margin = new Padding(0);
			this.softphoneTabs.Name = "softphoneTabs";
			this.softphoneTabs.Size = new Size(248, 607);
			this.softphoneTabs.TabIndex = 13;
			// 
			// SoftphoneCenterForm
			// 
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(252, 629);
			this.Controls.Add(this.softphoneTabs);
			this.DesignablesSizes = new int[0];
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(0, 0);
			this.Name = "SoftphoneCenterForm";
			this.Resizeable = false;
			this.Text = "ZyDesk Operator Softphone";
			this.WindowIcon = ((Bitmap)(resources.GetObject("$this.WindowIcon")));
			this.Load += new EventHandler(this.SoftphoneCenterForm_Load);
			this.Controls.SetChildIndex(this.softphoneTabs, 0);
			this.ResumeLayout(false);
		}
	}
}
