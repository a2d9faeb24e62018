/*
 * Builds a "Caller information" group box of labeled text fields and fills localized message
 * templates with their values. During construction the four message templates are scanned for
 * bracketed tokens. Only the fields whose token appears are laid out, two per row, and the group
 * box and the control grow taller to fit them. FillData and typing set the field values, and any
 * edit raises this control's TextChanged. The Generate methods read the current field values and
 * the stored sender values and substitute them, wrapped in localized phrases, into subject, body
 * or signature templates.
 */
using System;
using System.Text.RegularExpressions;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend {
	/// <summary>
	/// Control with auto text fields used to generate messages from templates.
	/// </summary>
	public class TemplatesControl : UserControl {
		#region Private fields

		/// <summary>
		/// Language settings, read for labels, templates and the phrases placed around field
		/// values; it is set before anything else in the constructor.
		/// </summary>
		private Language.Config.LanguageConfig langconf;

		/// <summary>
		/// These four sender values are set only by FillData and replace the [own_*] tokens; they
		/// are empty until then, so those tokens are removed.
		/// </summary>
		private string ownName = "";
		private string ownDepartment = "";
		private string ownEmail = "";
		private string ownCompany = "";

		/// <summary>
        /// Define all auto text tokens that can be used in the message templates. Used to enable input boxes for auto text fields.
        /// </summary>
        Dictionary<string, bool> tokens = new Dictionary<string, bool>()
        {
            { "[name]", false},
            { "[regarding]", false},
            { "[number]", false},
            { "[from_company]", false},
            { "[title]", false},
            { "[info]", false},
            { "[customer_id]", false},
            { "[customer_info]", false},
            { "[priority]", false}
        };

        /// <summary>
        /// One label/text box pair per auto text token. All nine pairs always exist and are read by
        /// GenerateMessage even when they are not shown.
        /// </summary>
        private ControlContainer nameField;
		private ControlContainer regardingField;
		private ControlContainer phoneNumberField;
		private ControlContainer companyField;
        private ControlContainer titleField;
        private ControlContainer infoField;
        private ControlContainer custIdField;
        private ControlContainer custInfoField;
        private ControlContainer PriorityField;
        private ToolTipHandler toolTipHandler;
		/// <summary>
		/// Holds the four message templates as last read by TemplateTokens.
		/// </summary>
		private List<string> messageTemplates;
		/// <summary>
		/// Maps a token to its field pair; a field is shown only if its key here matches a token
		/// that tokens has flagged true.
		/// </summary>
		private Dictionary<string, ControlContainer> tokenControlMap;

		private GroupBox callerInformationGroupBox;
		private System.ComponentModel.IContainer components = null;

		#endregion

		/// <summary>
		/// Raised with empty arguments whenever the text of any of the nine boxes changes,
		/// including through FillData or Clear.
		/// </summary>
		public event EventHandler TextChanged;

		#region Contructor

		/// <summary>
		/// Constructor
		/// </summary>
		public TemplatesControl(Language.Config.LanguageConfig langconf) {
			this.langconf = langconf;

			toolTipHandler = new ToolTipHandler();

			// The order matters: InitializeComponent creates the group box that AddFields fills,
			// AutoTextFields creates the fields that Listen subscribes to, and TemplateTokens
			// reads langconf.
			InitializeComponent();

			AutoTextFields();
			Listen();
		}

		private void TemplateControlResize(object sender, System.EventArgs e) {
			// A resize can arrive off the UI thread; BeginInvoke then queues OnResize on the
			// control's thread without waiting for it.
			if (this.InvokeRequired == true) {
				this.BeginInvoke(new MethodInvoker(OnResize));
			}
			else {
				OnResize();
			}
		}

		/// <summary>
		/// Sets each visible box to half the control width minus 130 px; at a width of 698 that is
		/// 349 - 130 = 219 px. Hidden fields keep their 170 px width.
		/// </summary>
		public void OnResize () {
            int fixedSize = 130;
            foreach (KeyValuePair<string, bool> item in tokens)
            {
                //Resize only the fields that are visible.
                if (tokenControlMap.ContainsKey(item.Key) && item.Value == true)
                {
                    tokenControlMap[item.Key].TextBox.Width = (this.Width / 2) - fixedSize;
                }
            }
		}

        #endregion

        #region Set_Get Methods
        /// <summary>
        /// Fills the nine fields, with each null becoming empty and the text selected, and stores
        /// the four sender values for later substitution.
        /// </summary>
        public void FillData(string name, string company, string phone, string email, string regarding, string title, string info, string custID, string custInfo, string priority, string ownName, string ownCompany, string ownDepartment, string ownEmail)
		{
			nameField.SetTextBox(name);
			companyField.SetTextBox(company);
			// The "sip:" prefix is removed wherever it occurs, so "sip:12345" becomes "12345".
			// phone must not be null, because Replace is called on it.
			phoneNumberField.SetTextBox(phone.Replace("sip:", ""));
			regardingField.SetTextBox(regarding);
            titleField.SetTextBox(title);
            infoField.SetTextBox(info);
            custIdField.SetTextBox(custID);
            custInfoField.SetTextBox(custInfo);
            PriorityField.SetTextBox(priority);

			this.ownName = ownName;
			this.ownCompany = ownCompany;
			this.ownDepartment = ownDepartment;
			this.ownEmail = ownEmail;
		}

		/// <summary>
		/// Applies the same rule as ControlContainer.SetTextBox, null to empty and then select all,
		/// to a bare TextBox.
		/// </summary>
		private static void SetTextBox(TextBox tb, string s) {
			if (s == null) {
				tb.Text = "";
			}
			else {
				tb.Text = s;
			}
			tb.SelectAll();
		}

		/// <summary>
		/// Each box gets its own handler, but every handler only forwards to OnTextChanged.
		/// </summary>
		private void Listen() {
			nameField.TextBox.TextChanged += new EventHandler(callerNameTextBox_TextChanged);

			phoneNumberField.TextBox.TextChanged += new EventHandler(phoneTextBox_TextChanged);

            companyField.TextBox.TextChanged += new EventHandler(companyTextBox_TextChanged);

            regardingField.TextBox.TextChanged += new EventHandler(regardingTextBox_TextChanged);

            titleField.TextBox.TextChanged += new EventHandler(titleTextBox_TextChanged);

            infoField.TextBox.TextChanged += new EventHandler(infoTextBox_TextChanged);

            PriorityField.TextBox.TextChanged += new EventHandler(priorityTextBox_TextChanged);

            custIdField.TextBox.TextChanged += new EventHandler(custIdTextBox_TextChanged);

            custInfoField.TextBox.TextChanged += new EventHandler(custInfoTextBox_TextChanged);

			// Resizes go through TemplateControlResize so that the box widths follow the control's
			// width.
			this.Resize += new EventHandler(TemplateControlResize);
		}

		private void regardingTextBox_TextChanged(object sender, EventArgs e) {
			OnTextChanged();
		}

		private void companyTextBox_TextChanged(object sender, EventArgs e) {
			OnTextChanged();
		}

		private void phoneTextBox_TextChanged(object sender, EventArgs e) {
			OnTextChanged();
		}

		private void callerNameTextBox_TextChanged(object sender, EventArgs e) {
			OnTextChanged();
		}      

        private void titleTextBox_TextChanged(object sender, EventArgs e) {
			OnTextChanged();
		}

        private void infoTextBox_TextChanged(object sender, EventArgs e) {
			OnTextChanged();
		}

        private void priorityTextBox_TextChanged(object sender, EventArgs e) {
			OnTextChanged();
		}

        private void custIdTextBox_TextChanged(object sender, EventArgs e) {
            OnTextChanged();
        }

        private void custInfoTextBox_TextChanged(object sender, EventArgs e) {
            OnTextChanged();
        }

        /// <summary>
        /// The null check skips raising the event when nothing has subscribed.
        /// </summary>
        private void OnTextChanged() {
			if (TextChanged!= null) {
				TextChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Enable or disable the contact fields.
		/// </summary>
		/// <param name="enable"></param>
		public void SetContactEnable(bool enable) {
			// Only the four contact fields are switched; title, info, priority and both customer
			// fields keep their state.
			companyField.SetEnable(enable);
			nameField.SetEnable(enable);
			phoneNumberField.SetEnable(enable);
			regardingField.SetEnable(enable);
		}

        public void Clear()
		{
			// Unlike FillData, this leaves the stored sender values as they are.
			companyField.Clear();
			nameField.Clear();
			phoneNumberField.Clear();
			regardingField.Clear();
            titleField.Clear();
            infoField.Clear();
            PriorityField.Clear();
			custIdField.Clear();
			custInfoField.Clear();
		}
        #endregion

        #region Language
        public void Localize ()
		{
			// The first four captions have no fallback; the last five fall back to the English
			// text given here when the entry is missing.
			callerInformationGroupBox.Text = langconf.EntryString(LanguageIdentifiers.phonemessage_groupbox_caller_information);

			companyField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_label_company));
			nameField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_label_name));
			phoneNumberField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_label_phonenumber));
			regardingField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_autotext_regarding));
            infoField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_label_info, "Info"));
            titleField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_label_title, "Title"));
            custIdField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_label_customerId, "Customer Id"));
            custInfoField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_label_customerSegName, "Customer Segment"));
            PriorityField.LabelText(langconf.EntryString(LanguageIdentifiers.phonemessage_label_priority, "Priority"));
        }
        #endregion

        #region Message Generation

        public List<string> GenerateSubjectMessages()
        {
            // Fills up to four subject templates, in key order, with the current field values.
            List<string> newSubjectList = new List<string>();

            string message = langconf.EntryString(LanguageIdentifiers.phonemessage_message_template, "");
            // A template that is empty, or is the literal "NULL", is skipped.
            if (!string.IsNullOrEmpty(message) && message != "NULL")
            {
                newSubjectList.Add(GenerateMessage(message));
            }

            message = langconf.EntryString(LanguageIdentifiers.phonemessage_message_template1, "");
            if (!string.IsNullOrEmpty(message) && message != "NULL")
            {
                newSubjectList.Add(GenerateMessage(message));
            }

            message = langconf.EntryString(LanguageIdentifiers.phonemessage_message_template2, "");
            if (!string.IsNullOrEmpty(message) && message != "NULL")
            {
                newSubjectList.Add(GenerateMessage(message));
            }

            message = langconf.EntryString(LanguageIdentifiers.phonemessage_message_template3, "");
            if (!string.IsNullOrEmpty(message) && message != "NULL")
            {
                newSubjectList.Add(GenerateMessage(message));
            }

            // The list is never empty: when no template is usable it holds one empty string.
            if (newSubjectList.Count == 0)
            {
                Log.LogWarningLowLevel("TemplatesControl", "All Subject templates are not defined in current language using default value");
                newSubjectList.Add("");
            }

            return newSubjectList;
        }

        /// <summary>
        /// Marks in tokens every bracketed token found in the four templates. Flags are only ever
        /// set to true here and never cleared.
        /// </summary>
        public void TemplateTokens()
        {
            messageTemplates = new List<string>()
            {
                langconf.EntryString(LanguageIdentifiers.phonemessage_message_template, ""),
                langconf.EntryString(LanguageIdentifiers.phonemessage_message_template1, ""),
                langconf.EntryString(LanguageIdentifiers.phonemessage_message_template2, ""),
                langconf.EntryString(LanguageIdentifiers.phonemessage_message_template3, "")
            };

            // Parse through the string and find all tokens in the text.

            foreach (string template in messageTemplates)
            {
                // Matches brackets around one or more non-space characters, shortest first, so
                // "[name] [number]" yields two matches and "[a b]" yields none.
                Regex templateTokenRegex = new Regex(@"\[(\S+?)\]");

                if (templateTokenRegex.IsMatch(template))
                {
                    MatchCollection mactches = templateTokenRegex.Matches(template);
                    foreach (Match m in mactches)
                    {
                        // The indexer also adds tokens that were not in the initial set, such as
                        // [own_name], which is why callers also check tokenControlMap.
                        tokens[m.Value] = true;
                    }
                }
            }
        }

        public string GenerateBodyMessage()
		{
            // The body and the signature use their own template keys; GenerateMessage() uses the
            // first subject template.
            string body = langconf.EntryString(LanguageIdentifiers.phonemessage_body_message_template);
            return GenerateMessage(body);
		}

        public string GenerateBodyMessage(string messageTemplate)
        {
            // Fills a template supplied by the caller instead of one from the language settings.
            return GenerateMessage(messageTemplate);
        }

        public string GenerateAutoSignature()
        {
            string body = langconf.EntryString(LanguageIdentifiers.phonemessage_body_auto_signature_template);
            return GenerateMessage(body);
        }

        public string GenerateMessage()
        {
           string body = langconf.EntryString(LanguageIdentifiers.phonemessage_message_template);

           return GenerateMessage(body);
        }

        // Must be changed if message templates keys in config file is changed.
        public string GenerateMessage(String basestring)
        {
            // Replaces one kind of token at a time, each with a localized phrase built around the
            // field value, or with nothing when the field is empty. basestring must not be null,
            // because Replace is called on it. Replace is case-sensitive, so the spelling of each
            // token must match exactly.
            string templateMessage = basestring;

            string callerName = nameField.TextBox.Text;
            string companyName = companyField.TextBox.Text;
            string callerNumber = phoneNumberField.TextBox.Text;
            string regardingMessage = regardingField.TextBox.Text;
            string title = titleField.TextBox.Text;
            string info = infoField.TextBox.Text;
            string custId = custIdField.TextBox.Text;
            string custInfo = custInfoField.TextBox.Text;
            string priority = PriorityField.TextBox.Text;

            // An empty name is not removed; it is replaced by the localized
            // phonemessage_message_template_someone entry.
            if (string.IsNullOrEmpty(callerName))
            {
                callerName = langconf.EntryString(LanguageIdentifiers.phonemessage_message_template_someone);
            }

            string resultString = templateMessage.Replace("[name]", callerName);

            if (!string.IsNullOrEmpty(companyName))
            {
                // The company phrase carries its own [company] placeholder: with a phrase "from
                // [company]" and company "X", "[name] [from_company] called" becomes "... from X
                // called".
                string tempString = langconf.EntryString(LanguageIdentifiers.phonemessage_message_template_from_company);
                tempString = tempString.Replace("[company]", companyName);
                resultString = resultString.Replace("[from_company]", tempString);
            }
            else
            {
                // Only "[from_company] " with its trailing space is removed, which avoids a double
                // space; a [from_company] with no space after it stays in the text.
                resultString = resultString.Replace("[from_company] ", "");
            }

            if (!string.IsNullOrEmpty(callerNumber))
            {
                string tempString = langconf.EntryString(LanguageIdentifiers.phonemessage_message_template_number);
                tempString = tempString.Replace("[number]", callerNumber);
                // The number phrase is expected to contain [number] itself: the number is
                // substituted into the phrase first, and then the whole phrase replaces the token.
                resultString = resultString.Replace("[number]", tempString);
            }
            else
            {
                resultString = resultString.Replace("[number]", "");
            }

            if (!string.IsNullOrEmpty(regardingMessage))
            {
                // The token first becomes the localized phrase, and then any [regarding] inside
                // that phrase becomes the typed text. If the phrase lacks the token, the typed
                // text does not appear.
                resultString = resultString.Replace("[regarding]", langconf.EntryString(LanguageIdentifiers.phonemessage_message_template_regarding));
                resultString = resultString.Replace("[regarding]", regardingMessage);
            }
            else
            {
                resultString = resultString.Replace("[regarding]", "");
            }

            if (!string.IsNullOrEmpty(title))
            {
                // The fallback is the token itself, so without a configured phrase the bare value
                // is inserted: a title of "Dr" turns "[title]" into "Dr".
                string defaultString = langconf.EntryString(LanguageIdentifiers.phonemessage_template_title, "[title]");
                defaultString = defaultString.Replace("[title]", title);
                resultString = resultString.Replace("[title]", defaultString);
            }
            else
            {
                resultString = resultString.Replace("[title]", "");
            }

            if (!string.IsNullOrEmpty(info))
            {
                string defaultString = langconf.EntryString(LanguageIdentifiers.phonemessage_template_info, "[info]");
                defaultString = defaultString.Replace("[info]", info);
                resultString = resultString.Replace("[info]", defaultString);
            }
            else
            {
                resultString = resultString.Replace("[info]", "");
            }

            if (!string.IsNullOrEmpty(priority))
            {
                string defaultString = langconf.EntryString(LanguageIdentifiers.phonemessage_template_priority, "[priority]");
                defaultString = defaultString.Replace("[priority]", priority);
                resultString = resultString.Replace("[priority]", defaultString);
            }
            else
            {
                resultString = resultString.Replace("[priority]", "");
            }

            if (!string.IsNullOrEmpty(custId))
            {
                string defaultString = langconf.EntryString(LanguageIdentifiers.phonemessage_template_customerid, "[customer_id]");
                defaultString = defaultString.Replace("[customer_id]", custId);
                resultString = resultString.Replace("[customer_id]", defaultString);
            }
            else
            {
                resultString = resultString.Replace("[customer_id]", "");
            }

            if (!string.IsNullOrEmpty(custInfo))
            {
                string defaultString = langconf.EntryString(LanguageIdentifiers.phonemessage_template_custinfo, "[customer_info]");
                defaultString = defaultString.Replace("[customer_info]", custInfo);
                resultString = resultString.Replace("[customer_info]", defaultString);
            }
            else
            {
                resultString = resultString.Replace("[customer_info]", "");
            }

            // The sender values come from the last FillData call, not from text boxes.
            if (!string.IsNullOrEmpty(ownName))
            {
                resultString = resultString.Replace("[own_name]", ownName);
            }
            else
            {
                resultString = resultString.Replace("[own_name]", "");
            }

            if (!string.IsNullOrEmpty(ownCompany))
            {
                resultString = resultString.Replace("[own_company]", ownCompany);
            }
            else
            {
                resultString = resultString.Replace("[own_company]", "");
            }

            if (!string.IsNullOrEmpty(ownDepartment))
            {
                resultString = resultString.Replace("[own_department]", ownDepartment);
            }
            else
            {
                resultString = resultString.Replace("[own_department]", "");
            }

            if (!string.IsNullOrEmpty(ownEmail))
            {
                // This token is matched only when spelled "[own_Email]" with a capital E.
                resultString = resultString.Replace("[own_Email]", ownEmail);
            }
            else
            {
                resultString = resultString.Replace("[own_Email]", "");
            }

            // [new_line] becomes CRLF, so templates stored on one line can contain line breaks.
            resultString = resultString.Replace("[new_line]", "\r\n");

            // This is a single pass: two spaces become one, but three spaces become two and four
            // become two, because replaced pairs are not scanned again.
            resultString = resultString.Replace("  ", " ");

            // A result that is exactly "NULL" is returned as null.
            return resultString.Equals("NULL") ? null : resultString;
        }
        #endregion

        #region Autotext

        // Automatically generated and added textboxes based on generated from configure message templates.
        private void AutoTextFields()
		{
            // Creates all nine pairs and keys each one by the token that makes it visible; the
            // company field is keyed by [from_company] and the phone field by [number].
            tokenControlMap = new Dictionary<string, ControlContainer>();
            nameField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[name]", nameField);
            regardingField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[regarding]", regardingField);
            phoneNumberField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[number]", phoneNumberField);
            companyField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[from_company]", companyField);
            titleField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[title]", titleField);
            infoField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[info]", infoField);
            custIdField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[customer_id]", custIdField);
            custInfoField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[customer_info]", custInfoField);
            PriorityField = new ControlContainer(new Label(), new TextBox());
            tokenControlMap.Add("[priority]", PriorityField);

            // Layout runs only once, here during construction.
            AddFields();
		}

        /// <summary>
        /// Add fields from autotext tokens
        /// </summary>
        private void AddFields()
        {
            // The grid places the first column at x 6 and the second at x 366, with rows 28 px
            // apart starting at y 33; the group box starts 47 px tall.
            int x = 6;
            int y = 33;

            bool offSet = false;

            int groupBoxHeigth = 47;

            StringBuilder sb = new StringBuilder();

            // Parse all tokens to view all labels
            TemplateTokens();
            // Fields appear in the order that tokens enumerates them, and each new row adds 28 px
            // of height. With three visible fields the positions are (6,33) with height 75, then
            // (366,33), then (6,61) with height 103, giving a control height of 131.
            foreach (KeyValuePair<string, bool> item in tokens)
            {
                //Skip all fields that are not visible.
                if (tokenControlMap.ContainsKey(item.Key) && item.Value == true)
                {
                    sb.Append(item.Key).Append(", ");

                    tokenControlMap[item.Key].Location(x, y, offSet);
                    // Fields that are not visible are never added to the group box, so they stay
                    // off screen but still hold and supply text.
                    callerInformationGroupBox.Controls.Add(tokenControlMap[item.Key].Label);
                    callerInformationGroupBox.Controls.Add(tokenControlMap[item.Key].TextBox);

                    if (!offSet)
                    {
                        // Move x to the second column of the row.
                        x = x + 360;

                        //Increase group box height by 28
                        groupBoxHeigth = groupBoxHeigth + 28;
                        
                        // Change new row segment
                        offSet = true;
                    }
                    else
                    {
                        // Move x back to the first column.
                        x = 6;
                        // Increase y
                        y = y + 28;

                        // offSet is used to limit the amount of control can be added next to each other
                        offSet = false;
                    }
                }
            }
            // Size of group box
            callerInformationGroupBox.Size = new Size(callerInformationGroupBox.Size.Width, groupBoxHeigth);
            
            // Size of control
            Size = new Size(callerInformationGroupBox.Width + 4, groupBoxHeigth + 28);

            // The logged list of added keys ends with a trailing ", ".
            Log.LogOkLowLevel("TemplatesControl", String.Format("Added the fields: {0} to autotext in send message form. Generated from templates.", sb.ToString()));
        }
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Disposes the designer's component container when disposing is true, then disposes the
		/// base control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; AddFields later replaces the group box height and this control's size.
		/// </summary>
		private void InitializeComponent() {
			this.callerInformationGroupBox = new GroupBox();
			this.SuspendLayout();
			// 
			// callerInformationGroupBox
			// 
			this.callerInformationGroupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.callerInformationGroupBox.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.callerInformationGroupBox.ForeColor = Color.Gray;
			this.callerInformationGroupBox.Location = new Point(3, 3);
			this.callerInformationGroupBox.Name = "callerInformationGroupBox";
			this.callerInformationGroupBox.Size = new Size(692, 174);
			this.callerInformationGroupBox.TabIndex = 15;
			this.callerInformationGroupBox.TabStop = false;
			this.callerInformationGroupBox.Text = "Caller information";
			// 
			// TemplatesControl
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.callerInformationGroupBox);
			this.Name = "TemplatesControl";
			this.Size = new Size(698, 183);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
