/*
 * Shows an MDI child form for recording a phone message: text boxes for recipient, caller, "of",
 * phone number, subject and message, plus nine check boxes, each read and written through a
 * property. The constructor taking a LanguageConfig chains to the parameterless one, which builds
 * the controls. It then sets localized captions, wires validation and key handlers, and paints
 * empty required boxes. Recipient, caller and phone number are required, and Send raises the Send
 * event only when all three hold text, then hides the form. Escape, Cancel and the close button
 * hide the form instead of disposing it, so the instance and its contents stay for reuse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
	/// <summary>
	/// Phone message form ("Telefonskemaforms").
	/// </summary>
	public class PhoneMessageForm : MdiChildForm, IPhoneMessageForm
	{
		// Sprog / language.
		private LanguageConfig lang;

		private System.Windows.Forms.CheckBox telephonedCheckBox;
		private System.Windows.Forms.TextBox phoneTextBox;
		private System.Windows.Forms.TextBox ofTextBox;
		private System.Windows.Forms.TextBox contactTextBox;
		private System.Windows.Forms.Label phonenumberLabel;
		private System.Windows.Forms.Label ofLabel;
		private System.Windows.Forms.Label phonecallerLabel;
		private System.Windows.Forms.CheckBox urgentCheckBox;
		private System.Windows.Forms.CheckBox pleaseseemeCheckBox;
		private System.Windows.Forms.CheckBox leftpackageCheckBox;
		private System.Windows.Forms.CheckBox willreturnCheckBox;
		private System.Windows.Forms.CheckBox wasinCheckBox;
		private System.Windows.Forms.CheckBox returnedcallCheckBox;
		private System.Windows.Forms.CheckBox willcallagainCheckBox;
		private System.Windows.Forms.CheckBox pleasecallCheckBox;
		private System.Windows.Forms.Button sendButton;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.TextBox messageTextBox;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.TextBox subjectTextBox;
		private System.Windows.Forms.Label subjectLabel;
		private System.Windows.Forms.TextBox sendtoTextBox;
		private System.Windows.Forms.Label sendtoLabel;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button cancelButton;

		/** Event handling */
		public event EventHandler Send;


		/** IPhoneMessageForm implements */

		public Font TextFont
		{
			// Assigning the form's Font reaches every child control that sets no font of its own,
			// through WinForms ambient font inheritance.
			set
			{
				Font = value;
			}
		}

		public string SendTo
		{
			get
			{
				return sendtoTextBox.Text;
			}
			set
			{
				sendtoTextBox.Text = value;
			}
		}

		public string PhoneCaller
		{
			get
			{
				return contactTextBox.Text;
			}
			set
			{
				contactTextBox.Text = value;
			}
		}

		public string Of
		{
			get
			{
				return ofTextBox.Text;
			}
			set
			{
				ofTextBox.Text = value;
			}
		}

		public string PhoneNumber
		{
			get
			{
				return phoneTextBox.Text;
			}
			set
			{
				phoneTextBox.Text = value;
			}
		}

		public string Subject
		{
			get
			{
				return subjectTextBox.Text;
			}
			set
			{
				subjectTextBox.Text = value;
			}
		}

		/// <summary>
		/// Lines yields one string per line of the multiline box; assigning an array replaces the
		/// text with those strings joined by line breaks, so an empty array clears it.
		/// </summary>
		public string[] Message
		{
			get
			{
				return messageTextBox.Lines;
			}
			set
			{
				messageTextBox.Lines = value;
			}
		}

		public bool Telephoned
		{
			get
			{
				return telephonedCheckBox.Checked;
			}
			set
			{
				telephonedCheckBox.Checked = value;
			}
		}

		public bool PleaseCall
		{
			get
			{
				return pleasecallCheckBox.Checked;
			}
			set
			{
				pleasecallCheckBox.Checked = value;
			}
		}

		public bool WillCallAgain
		{
			get
			{
				return willcallagainCheckBox.Checked;
			}
			set
			{
				willcallagainCheckBox.Checked = value;
			}
		}

		public bool ReturnedCall
		{
			get
			{
				return returnedcallCheckBox.Checked;
			}
			set
			{
				returnedcallCheckBox.Checked = value;
			}
		}

		public bool WasIn
		{
			get
			{
				return wasinCheckBox.Checked;
			}
			set
			{
				wasinCheckBox.Checked = value;
			}
		}

		public bool WillReturn
		{
			get
			{
				return willreturnCheckBox.Checked;
			}
			set
			{
				willreturnCheckBox.Checked = value;
			}
		}

		public bool LeftPackage
		{
			get
			{
				return leftpackageCheckBox.Checked;
			}
			set
			{
				leftpackageCheckBox.Checked = value;
			}
		}

		public bool PleaseSeeMe
		{
			get
			{
				return pleaseseemeCheckBox.Checked;
			}
			set
			{
				pleaseseemeCheckBox.Checked = value;
			}
		}

		public bool Urgent
		{
			get
			{
				return urgentCheckBox.Checked;
			}
			set
			{
				urgentCheckBox.Checked = value;
			}
		}



		/// <summary>
		/// The required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PhoneMessageForm() : base("PhoneMessage")
		{
			InInitializeComponent = true;
			InitializeComponent();
			InInitializeComponent = false;
		}

		public PhoneMessageForm(LanguageConfig lang)
			: this()
		{
			// Kept because ClearContext and sendButton_Click look up localized strings later,
			// after construction.
			this.lang = lang;

			// User Interface language.
			Text = lang.EntryString(LanguageIdentifiers.phonemessage);
			sendtoLabel.Text = lang.EntryString(LanguageIdentifiers.phonemessage_label_sendto);
			phonecallerLabel.Text = lang.EntryString(LanguageIdentifiers.phonemessage_label_phonecaller);
			ofLabel.Text = lang.EntryString(LanguageIdentifiers.phonemessage_label_of);
			phonenumberLabel.Text = lang.EntryString(LanguageIdentifiers.phonemessage_label_phonenumber);
			subjectLabel.Text = lang.EntryString(LanguageIdentifiers.phonemessage_label_subject);
			messageLabel.Text = lang.EntryString(LanguageIdentifiers.phonemessage_label_message);
			telephonedCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_telephoned);
			pleasecallCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_pleasecall);
			willcallagainCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_willcallagain);
			wasinCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_wasin);
			willreturnCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_willreturn);
			leftpackageCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_leftpackage);
			pleaseseemeCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_pleaseseeme);
			urgentCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_urgent);
			returnedcallCheckBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_checkbox_returnedcall);
			clearButton.Text = lang.EntryString(LanguageIdentifiers.phonemessage_button_clearall);
			sendButton.Text = lang.EntryString(LanguageIdentifiers.phonemessage_button_send);
			cancelButton.Text = lang.EntryString(LanguageIdentifiers.cancel);

			#region Event handling

			// The header close button only hides the form, like Escape and Cancel, so the same
			// instance can be shown again with its content intact.
			CloseClicked += new EventHandler(PhoneMessageForm_CloseClicked);

			// Validate control input.
			contactTextBox.TextChanged += new EventHandler(contactTextBox_TextChanged);
			// Each required box gets its own handler. TextChanged fires only when the text
			// actually changes, so these handlers cannot color the initial empty state, which is
			// why CheckEmpty runs below.
			phoneTextBox.TextChanged += new EventHandler(phoneTextBox_TextChanged);
			sendtoTextBox.TextChanged += new EventHandler(sendtoTextBox_TextChanged);

			#endregion

			// Subject gets a localized default here and in ClearContext; it is not a required
			// field and has no coloring handler.
			subjectTextBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_defaultsubject);

			// Gør textboxes røde, sålænge de ikke er udfyldt som påkrævet.
			CheckEmpty();

			#region Keydown Events

			// MdiFormKeyDown is raised by the MdiChildForm base; Escape there hides the form just
			// like Cancel.
			MdiFormKeyDown += new KeyEventHandler(PhoneMessageForm_MdiFormKeyDown);

			#endregion
		}

		private void PhoneMessageForm_MdiFormKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Hide();
			}
		}

		private void PhoneMessageForm_CloseClicked(object sender, EventArgs e)
		{
			Hide();
		}

		/// <summary>
		/// Only ever paints boxes dark red; turning them back to white is left to the TextChanged
		/// handlers, so calling this on filled boxes changes nothing.
		/// </summary>
		protected void CheckEmpty()
		{
			if (contactTextBox.Text.Length == 0)
			{
				contactTextBox.BackColor = Color.DarkRed;
			}
			if (phoneTextBox.Text.Length == 0)
			{
				phoneTextBox.BackColor = Color.DarkRed;
			}
			if (sendtoTextBox.Text.Length == 0)
			{
				sendtoTextBox.BackColor = Color.DarkRed;
			}
		}

		/// <summary>
		/// Example: typing "A" into an empty caller box gives Length 1 and paints it white;
		/// deleting back to "" paints it dark red again. The phone and recipient handlers below
		/// follow the same rule.
		/// </summary>
		private void contactTextBox_TextChanged(object sender, EventArgs e)
		{
			if (contactTextBox.Text.Length == 0)
			{
				contactTextBox.BackColor = Color.DarkRed;
			}
			else
			{
				contactTextBox.BackColor = Color.White;
			}
		}

		private void phoneTextBox_TextChanged(object sender, EventArgs e)
		{
			if (phoneTextBox.Text.Length == 0)
			{
				phoneTextBox.BackColor = Color.DarkRed;
			}
			else
			{
				phoneTextBox.BackColor = Color.White;
			}
		}

		private void sendtoTextBox_TextChanged(object sender, EventArgs e)
		{
			if (sendtoTextBox.Text.Length == 0)
			{
				sendtoTextBox.BackColor = Color.DarkRed;
			}
			else
			{
				sendtoTextBox.BackColor = Color.White;
			}
		}

		/// <summary>
		/// Resets every field for a new message. Emptying a required box that held text fires its
		/// TextChanged handler, which paints it dark red, while boxes already empty keep their
		/// color.
		/// </summary>
		public void ClearContext()
		{
			contactTextBox.Text = "";
			ofTextBox.Text = "";
			phoneTextBox.Text = "";
			sendtoTextBox.Text = "";
			messageTextBox.Text = "";
			// Subject returns to the localized default rather than to empty, matching the
			// constructor.
			subjectTextBox.Text = lang.EntryString(LanguageIdentifiers.phonemessage_defaultsubject);
			telephonedCheckBox.Checked = false;
			pleasecallCheckBox.Checked = false;
			willcallagainCheckBox.Checked = false;
			returnedcallCheckBox.Checked = false;
			wasinCheckBox.Checked = false;
			willreturnCheckBox.Checked = false;
			leftpackageCheckBox.Checked = false;
			pleaseseemeCheckBox.Checked = false;
			urgentCheckBox.Checked = false;
		}

		private void sendButton_Click(object sender, EventArgs e)
		{
			// All three required boxes must be non-empty; only Length is checked, so
			// whitespace-only text counts as filled.
			if (contactTextBox.Text.Length != 0 && phoneTextBox.Text.Length != 0 && sendtoTextBox.Text.Length != 0)
			{
				// Subscribers receive this form as sender and read its properties. The fields are
				// not cleared afterwards, so reopening shows the last message until ClearContext
				// runs.
				OnSend(e);
				Hide();
			}
			else
			{
				// On failure the form stays visible so the user can fill in the boxes painted dark
				// red.
				MdiMessageBox.Show(lang.EntryString(LanguageIdentifiers.phonemessage_alert_fill_in_red_message), lang.EntryString(LanguageIdentifiers.error));
			}
		}

		private void clearButton_Click(object sender, EventArgs e)
		{
			ClearContext();
		}

		private void OnSend(EventArgs e)
		{
			// With no subscriber nothing is sent, yet sendButton_Click still hides the form.
			if (Send != null)
			{
				Send(this, e);
			}
		}

		/// <summary>
		/// Copy tells the drag source the drop would be accepted; None shows a no-drop cursor, and
		/// WinForms then delivers no DragDrop.
		/// </summary>
		private void SetAllowed(DragEventArgs e)
		{
			if (CanDragDrop(e))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private bool CanDragDrop(DragEventArgs e)
		{
			// Only data stored under the DragDataObject type qualifies; plain text or files
			// dragged from elsewhere are refused.
			return e.Data.GetDataPresent(typeof(DragDataObject));
		}

		private void DoDragDrop(DragEventArgs e)
		{
			if (CanDragDrop(e))
			{
				DragDataObject ddo = e.Data.GetData(typeof(DragDataObject)) as DragDataObject;
				// A single provider fills the form directly when DataAs can hand it out; if that
				// fails, nothing happens.
				if (ddo.IsTypeOf<IPhoneMessageProvider>())
				{
					IPhoneMessageProvider pmp;
					if (ddo.DataAs(out pmp))
					{
						pmp.SetValues(this);
					}
				}
				if (ddo.IsTypeOf<List<object>>())
				{
					List<IPhoneMessageProvider> pmps;
					if (ddo.ConvertList<object, IPhoneMessageProvider>(out pmps))
					{
						// Only a list with exactly one convertible provider fills the form; a list
						// of three, an empty list or a failed conversion leaves the form
						// unchanged.
						if (pmps.Count == 1)
						{
							pmps[0].SetValues(this);
						}
					}
				}
			}
		}

		private void panel1_DragDrop(object sender, DragEventArgs e)
		{
			DoDragDrop(e);
		}

		/// <summary>
		/// The recipient box accepts drops itself because it covers part of the panel; both routes
		/// lead to the same DragOver and DragDrop logic.
		/// </summary>
		private void sendtoTextBox_DragDrop(object sender, DragEventArgs e)
		{
			DoDragDrop(e);
		}

		private void panel1_DragOver(object sender, DragEventArgs e)
		{
			SetAllowed(e);
		}

		private void sendtoTextBox_DragOver(object sender, DragEventArgs e)
		{
			SetAllowed(e);
		}

		/// <summary>
		/// Wired to cancelButton; entered values are kept because the form is only hidden.
		/// </summary>
		private void closeButton_Click(object sender, EventArgs e)
		{
			// Skjul denne ChildForm, i stedet for at lukke den ned.
			Hide();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not from a finalizer, since
			// managed objects may already be gone by then.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.phonecallerLabel = new System.Windows.Forms.Label();
			this.ofLabel = new System.Windows.Forms.Label();
			this.phonenumberLabel = new System.Windows.Forms.Label();
			this.contactTextBox = new System.Windows.Forms.TextBox();
			this.ofTextBox = new System.Windows.Forms.TextBox();
			this.phoneTextBox = new System.Windows.Forms.TextBox();
			this.telephonedCheckBox = new System.Windows.Forms.CheckBox();
			this.pleasecallCheckBox = new System.Windows.Forms.CheckBox();
			this.willcallagainCheckBox = new System.Windows.Forms.CheckBox();
			this.returnedcallCheckBox = new System.Windows.Forms.CheckBox();
			this.wasinCheckBox = new System.Windows.Forms.CheckBox();
			this.willreturnCheckBox = new System.Windows.Forms.CheckBox();
			this.leftpackageCheckBox = new System.Windows.Forms.CheckBox();
			this.pleaseseemeCheckBox = new System.Windows.Forms.CheckBox();
			this.urgentCheckBox = new System.Windows.Forms.CheckBox();
			this.sendButton = new System.Windows.Forms.Button();
			this.messageTextBox = new System.Windows.Forms.TextBox();
			this.messageLabel = new System.Windows.Forms.Label();
			this.clearButton = new System.Windows.Forms.Button();
			this.subjectLabel = new System.Windows.Forms.Label();
			this.subjectTextBox = new System.Windows.Forms.TextBox();
			this.sendtoLabel = new System.Windows.Forms.Label();
			this.sendtoTextBox = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AllowDrop = true;
			this.panel1.AutoScroll = true;
			this.panel1.AutoScrollMinSize = new System.Drawing.Size(226, 538);
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.sendtoTextBox);
			this.panel1.Controls.Add(this.sendtoLabel);
			this.panel1.Controls.Add(this.subjectTextBox);
			this.panel1.Controls.Add(this.subjectLabel);
			this.panel1.Controls.Add(this.clearButton);
			this.panel1.Controls.Add(this.messageLabel);
			this.panel1.Controls.Add(this.messageTextBox);
			this.panel1.Controls.Add(this.sendButton);
			this.panel1.Controls.Add(this.wasinCheckBox);
			this.panel1.Controls.Add(this.returnedcallCheckBox);
			this.panel1.Controls.Add(this.willcallagainCheckBox);
			this.panel1.Controls.Add(this.pleasecallCheckBox);
			this.panel1.Controls.Add(this.telephonedCheckBox);
			this.panel1.Controls.Add(this.phoneTextBox);
			this.panel1.Controls.Add(this.ofTextBox);
			this.panel1.Controls.Add(this.contactTextBox);
			this.panel1.Controls.Add(this.phonenumberLabel);
			this.panel1.Controls.Add(this.ofLabel);
			this.panel1.Controls.Add(this.phonecallerLabel);
			this.panel1.MaximumSize = new System.Drawing.Size(330, 550);
			this.panel1.MinimumSize = new System.Drawing.Size(330, 550);
			this.panel1.Size = new System.Drawing.Size(330, 550);
			this.panel1.DragOver += new System.Windows.Forms.DragEventHandler(this.panel1_DragOver);
			this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel1_DragDrop);
			// 
			// phonecallerLabel
			// 
			this.phonecallerLabel.AutoSize = true;
			this.phonecallerLabel.Location = new System.Drawing.Point(11, 68);
			this.phonecallerLabel.Name = "phonecallerLabel";
			this.phonecallerLabel.Size = new System.Drawing.Size(70, 13);
			this.phonecallerLabel.TabIndex = 0;
			this.phonecallerLabel.Text = "Phone Caller:";
			// 
			// ofLabel
			// 
			this.ofLabel.AutoSize = true;
			this.ofLabel.Location = new System.Drawing.Point(11, 116);
			this.ofLabel.Name = "ofLabel";
			this.ofLabel.Size = new System.Drawing.Size(21, 13);
			this.ofLabel.TabIndex = 1;
			this.ofLabel.Text = "Of:";
			// 
			// phonenumberLabel
			// 
			this.phonenumberLabel.AutoSize = true;
			this.phonenumberLabel.Location = new System.Drawing.Point(11, 164);
			this.phonenumberLabel.Name = "phonenumberLabel";
			this.phonenumberLabel.Size = new System.Drawing.Size(81, 13);
			this.phonenumberLabel.TabIndex = 2;
			this.phonenumberLabel.Text = "Phone Number:";
			// 
			// contactTextBox
			// 
			this.contactTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.contactTextBox.Location = new System.Drawing.Point(14, 84);
			this.contactTextBox.Name = "contactTextBox";
			this.contactTextBox.Size = new System.Drawing.Size(304, 20);
			this.contactTextBox.TabIndex = 1;
			// 
			// ofTextBox
			// 
			this.ofTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ofTextBox.Location = new System.Drawing.Point(14, 132);
			this.ofTextBox.Name = "ofTextBox";
			this.ofTextBox.Size = new System.Drawing.Size(304, 20);
			this.ofTextBox.TabIndex = 2;
			// 
			// phoneTextBox
			// 
			this.phoneTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.phoneTextBox.Location = new System.Drawing.Point(14, 181);
			this.phoneTextBox.Name = "phoneTextBox";
			this.phoneTextBox.Size = new System.Drawing.Size(304, 20);
			this.phoneTextBox.TabIndex = 3;
			// 
			// telephonedCheckBox
			// 
			this.telephonedCheckBox.AutoSize = true;
			this.telephonedCheckBox.Location = new System.Drawing.Point(14, 227);
			this.telephonedCheckBox.Name = "telephonedCheckBox";
			this.telephonedCheckBox.Size = new System.Drawing.Size(83, 17);
			this.telephonedCheckBox.TabIndex = 4;
			this.telephonedCheckBox.Text = "Telephoned";
			this.telephonedCheckBox.UseVisualStyleBackColor = true;
			// 
			// pleasecallCheckBox
			// 
			this.pleasecallCheckBox.AutoSize = true;
			this.pleasecallCheckBox.Location = new System.Drawing.Point(14, 250);
			this.pleasecallCheckBox.Name = "pleasecallCheckBox";
			this.pleasecallCheckBox.Size = new System.Drawing.Size(78, 17);
			this.pleasecallCheckBox.TabIndex = 5;
			this.pleasecallCheckBox.Text = "Please Call";
			this.pleasecallCheckBox.UseVisualStyleBackColor = true;
			// 
			// willcallagainCheckBox
			// 
			this.willcallagainCheckBox.AutoSize = true;
			this.willcallagainCheckBox.Location = new System.Drawing.Point(14, 274);
			this.willcallagainCheckBox.Name = "willcallagainCheckBox";
			this.willcallagainCheckBox.Size = new System.Drawing.Size(93, 17);
			this.willcallagainCheckBox.TabIndex = 6;
			this.willcallagainCheckBox.Text = "Will Call Again";
			this.willcallagainCheckBox.UseVisualStyleBackColor = true;
			// 
			// returnedcallCheckBox
			// 
			this.returnedcallCheckBox.AutoSize = true;
			this.returnedcallCheckBox.Location = new System.Drawing.Point(14, 298);
			this.returnedcallCheckBox.Name = "returnedcallCheckBox";
			this.returnedcallCheckBox.Size = new System.Drawing.Size(90, 17);
			this.returnedcallCheckBox.TabIndex = 7;
			this.returnedcallCheckBox.Text = "Returned Call";
			this.returnedcallCheckBox.UseVisualStyleBackColor = true;
			// 
			// wasinCheckBox
			// 
			this.wasinCheckBox.AutoSize = true;
			this.wasinCheckBox.Location = new System.Drawing.Point(14, 322);
			this.wasinCheckBox.Name = "wasinCheckBox";
			this.wasinCheckBox.Size = new System.Drawing.Size(60, 17);
			this.wasinCheckBox.TabIndex = 8;
			this.wasinCheckBox.Text = "Was In";
			this.wasinCheckBox.UseVisualStyleBackColor = true;
			// 
			// willreturnCheckBox
			// 
			this.willreturnCheckBox.AutoSize = true;
			this.willreturnCheckBox.Location = new System.Drawing.Point(6, 3);
			this.willreturnCheckBox.Name = "willreturnCheckBox";
			this.willreturnCheckBox.Size = new System.Drawing.Size(78, 17);
			this.willreturnCheckBox.TabIndex = 9;
			this.willreturnCheckBox.Text = "Will Return";
			this.willreturnCheckBox.UseVisualStyleBackColor = true;
			// 
			// leftpackageCheckBox
			// 
			this.leftpackageCheckBox.AutoSize = true;
			this.leftpackageCheckBox.Location = new System.Drawing.Point(6, 26);
			this.leftpackageCheckBox.Name = "leftpackageCheckBox";
			this.leftpackageCheckBox.Size = new System.Drawing.Size(90, 17);
			this.leftpackageCheckBox.TabIndex = 10;
			this.leftpackageCheckBox.Text = "Left Package";
			this.leftpackageCheckBox.UseVisualStyleBackColor = true;
			// 
			// pleaseseemeCheckBox
			// 
			this.pleaseseemeCheckBox.AutoSize = true;
			this.pleaseseemeCheckBox.Location = new System.Drawing.Point(6, 49);
			this.pleaseseemeCheckBox.Name = "pleaseseemeCheckBox";
			this.pleaseseemeCheckBox.Size = new System.Drawing.Size(98, 17);
			this.pleaseseemeCheckBox.TabIndex = 11;
			this.pleaseseemeCheckBox.Text = "Please See Me";
			this.pleaseseemeCheckBox.UseVisualStyleBackColor = true;
			// 
			// urgentCheckBox
			// 
			this.urgentCheckBox.AutoSize = true;
			this.urgentCheckBox.Location = new System.Drawing.Point(6, 72);
			this.urgentCheckBox.Name = "urgentCheckBox";
			this.urgentCheckBox.Size = new System.Drawing.Size(58, 17);
			this.urgentCheckBox.TabIndex = 12;
			this.urgentCheckBox.Text = "Urgent";
			this.urgentCheckBox.UseVisualStyleBackColor = true;
			// 
			// sendButton
			// 
			this.sendButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.sendButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.sendButton.Location = new System.Drawing.Point(243, 517);
			this.sendButton.Name = "sendButton";
			this.sendButton.Size = new System.Drawing.Size(75, 23);
			this.sendButton.TabIndex = 17;
			this.sendButton.Text = "Send";
			this.sendButton.UseVisualStyleBackColor = true;
			this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
			// 
			// messageTextBox
			// 
			this.messageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.messageTextBox.Location = new System.Drawing.Point(14, 420);
			this.messageTextBox.Multiline = true;
			this.messageTextBox.Name = "messageTextBox";
			this.messageTextBox.Size = new System.Drawing.Size(304, 76);
			this.messageTextBox.TabIndex = 14;
			// 
			// messageLabel
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.Location = new System.Drawing.Point(11, 404);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(53, 13);
			this.messageLabel.TabIndex = 18;
			this.messageLabel.Text = "Message:";
			// 
			// clearButton
			// 
			this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.clearButton.Location = new System.Drawing.Point(162, 517);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(75, 23);
			this.clearButton.TabIndex = 16;
			this.clearButton.Text = "Clear all";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// subjectLabel
			// 
			this.subjectLabel.AutoSize = true;
			this.subjectLabel.Location = new System.Drawing.Point(11, 356);
			this.subjectLabel.Name = "subjectLabel";
			this.subjectLabel.Size = new System.Drawing.Size(46, 13);
			this.subjectLabel.TabIndex = 20;
			this.subjectLabel.Text = "Subject:";
			// 
			// subjectTextBox
			// 
			this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.subjectTextBox.Location = new System.Drawing.Point(14, 372);
			this.subjectTextBox.Name = "subjectTextBox";
			this.subjectTextBox.Size = new System.Drawing.Size(304, 20);
			this.subjectTextBox.TabIndex = 13;
			// 
			// sendtoLabel
			// 
			this.sendtoLabel.AutoSize = true;
			this.sendtoLabel.Location = new System.Drawing.Point(11, 18);
			this.sendtoLabel.Name = "sendtoLabel";
			this.sendtoLabel.Size = new System.Drawing.Size(51, 13);
			this.sendtoLabel.TabIndex = 21;
			this.sendtoLabel.Text = "Send To:";
			// 
			// sendtoTextBox
			// 
			this.sendtoTextBox.AllowDrop = true;
			this.sendtoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sendtoTextBox.Location = new System.Drawing.Point(14, 34);
			this.sendtoTextBox.Name = "sendtoTextBox";
			this.sendtoTextBox.Size = new System.Drawing.Size(304, 20);
			this.sendtoTextBox.TabIndex = 0;
			this.sendtoTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.sendtoTextBox_DragDrop);
			this.sendtoTextBox.DragOver += new System.Windows.Forms.DragEventHandler(this.sendtoTextBox_DragOver);
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.Controls.Add(this.willreturnCheckBox);
			this.panel3.Controls.Add(this.leftpackageCheckBox);
			this.panel3.Controls.Add(this.pleaseseemeCheckBox);
			this.panel3.Controls.Add(this.urgentCheckBox);
			this.panel3.Location = new System.Drawing.Point(162, 227);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(156, 98);
			this.panel3.TabIndex = 9;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(79, 517);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(77, 23);
			this.cancelButton.TabIndex = 15;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// PhoneMessageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(332, 570);
			this.ControlBox = false;
			this.DesignablesSizes = new int[0];
			this.DockPosition = Brivevan.Cs.Lib.Windows.Forms.DockPosition.Centered;
			this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int) (((byte) (50)))), ((int) (((byte) (50)))), ((int) (((byte) (50)))));
			this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int) (((byte) (150)))), ((int) (((byte) (150)))), ((int) (((byte) (150)))));
			this.HeaderForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
			this.HideToolStrip = true;
			this.IsDockable = false;
			this.MaximizeBox = false;
			this.MaximizeButton = false;
			this.MinimizeBox = false;
			this.MinimizeButton = false;
			this.MinimumSize = new System.Drawing.Size(332, 570);
			this.Name = "PhoneMessageForm";
			this.Resizeable = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Phone Message";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
