using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// Message boxes in the program's own window style. They open centred on the main window's
	/// area (SetOwnerClientRectangle) or, before that is known, on the screen. The box itself is
	/// an MdiMessageBoxDialog; the button captions are the language's (Ok, Cancel ...).
	/// </summary>
	public class MdiMessageBox : MdiForm {
		private static Rectangle ownerClientRectangle = Rectangle.Empty;

		public static string Ok = "OK";
		public static string Cancel = "Cancel";
		public static string Yes = "Yes";
		public static string No = "No";
		public static string Retry = "Retry";

		public static void SetOwnerClientRectangle(Rectangle rectangle) {
			ownerClientRectangle = rectangle;
		}

		internal static Rectangle OwnerClientRectangle {
			get { return ownerClientRectangle; }
		}

		public static DialogResult Show(string text) {
			return Show(text, "", MessageBoxButtons.OK);
		}

		public static DialogResult Show(string text, string caption) {
			return Show(text, caption, MessageBoxButtons.OK);
		}

		/// <summary>
		/// An OK box that closes itself after seconds.
		/// </summary>
		public static DialogResult Show(string text, string caption, int seconds) {
			return Show(text, caption, MessageBoxButtons.OK, "", seconds, 0);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) {
			return Show(text, caption, buttons, "", 0, 0);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, string details) {
			return Show(text, caption, buttons, details, 0, 0);
		}

		/// <summary>
		/// details, when not empty, is shown under text; seconds above 0 closes the box after that
		/// time (with Cancel, or None when it has no such button); defaultButton is the index of
		/// the button that has the focus.
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, string details, int seconds, int defaultButton) {
			if (!string.IsNullOrEmpty(details))
				text = text + Environment.NewLine + details;
			using (MdiMessageBoxDialog dialog = new MdiMessageBoxDialog(text, caption, buttons)) {
				dialog.DefaultButtonIndex = defaultButton;
				dialog.Seconds = seconds;
				return dialog.ShowDialog();
			}
		}
	}

	/// <summary>
	/// The dialog of MdiMessageBox: the text and one button per answer of MessageBoxButtons,
	/// whose captions can be given (null keeps the standard one).
	/// </summary>
	public class MdiMessageBoxDialog : MdiMessageBox {
		private readonly Label label = new Label();
		private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
		private readonly Timer timer = new Timer();

		public MdiMessageBoxDialog(string text, string caption, MessageBoxButtons buttons)
			: this(text, caption, buttons, null, null, null) {
		}

		public MdiMessageBoxDialog(string text, string caption, MessageBoxButtons buttons, string button1Text, string button2Text, string button3Text) {
			Text = caption;
			BorderColor = Color.DimGray;
			BackColor = Color.White;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			UseShortCuts = false;
			label.Text = text;
			label.AutoSize = true;
			label.MaximumSize = new Size(420, 0);
			buttonPanel.FlowDirection = FlowDirection.RightToLeft;
			buttonPanel.AutoSize = true;
			// Shrinks to its buttons: with the default GrowOnly the panel keeps its 200 pixels and,
			// laid out right to left, puts the buttons outside the box.
			buttonPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			string[] texts = { button1Text, button2Text, button3Text };
			DialogResult[] results = Results(buttons);
			for (int i = results.Length - 1; i >= 0; i--) {
				Button button = new Button { DialogResult = results[i], Text = texts[i] ?? Caption(results[i]), AutoSize = true };
				buttonPanel.Controls.Add(button);
			}
			if (results.Length == 1 || Array.IndexOf(results, DialogResult.Cancel) >= 0)
				CancelButton = (IButtonControl)buttonPanel.Controls[results.Length == 1 ? 0 : buttonPanel.Controls.Count - 1 - Array.IndexOf(results, DialogResult.Cancel)];
			Controls.Add(label);
			Controls.Add(buttonPanel);
			timer.Tick += (s, e) => {
				timer.Stop();
				DialogResult = Array.IndexOf(results, DialogResult.Cancel) >= 0 ? DialogResult.Cancel : DialogResult.None;
				Close();
			};
			Arrange();
		}

		/// <summary>
		/// Index of the button that gets the focus, from the left.
		/// </summary>
		public int DefaultButtonIndex { get; set; }

		/// <summary>
		/// Above 0, the dialog closes itself after this many seconds.
		/// </summary>
		public int Seconds { get; set; }

		public string Message {
			get { return label.Text; }
		}

		private static string Caption(DialogResult result) {
			switch (result) {
			case DialogResult.OK: return Ok;
			case DialogResult.Cancel: return Cancel;
			case DialogResult.Yes: return Yes;
			case DialogResult.No: return No;
			case DialogResult.Retry: return Retry;
			default: return result.ToString();
			}
		}

		private static DialogResult[] Results(MessageBoxButtons buttons) {
			switch (buttons) {
			case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
			case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
			case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
			case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
			case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
			default: return new[] { DialogResult.OK };
			}
		}

		private void Arrange() {
			int inset = BorderWidth + BorderPadding + 12;
			Size labelSize = label.GetPreferredSize(new Size(420, 0));
			Size buttonsSize = buttonPanel.GetPreferredSize(Size.Empty);
			int width = Math.Max(220, Math.Max(labelSize.Width, buttonsSize.Width) + 2 * inset);
			label.Location = new Point(inset, inset + HeaderHeight);
			buttonPanel.Location = new Point(width - inset - buttonsSize.Width, label.Bottom + 12);
			Size = new Size(width, buttonPanel.Top + buttonsSize.Height + inset);
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			Rectangle area = MdiMessageBox.OwnerClientRectangle;
			if (area.IsEmpty)
				area = Screen.PrimaryScreen.WorkingArea;
			Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
			int index = buttonPanel.Controls.Count - 1 - DefaultButtonIndex;
			if (index >= 0 && index < buttonPanel.Controls.Count)
				ActiveControl = buttonPanel.Controls[index];
			if (Seconds > 0) {
				timer.Interval = Seconds * 1000;
				timer.Start();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
