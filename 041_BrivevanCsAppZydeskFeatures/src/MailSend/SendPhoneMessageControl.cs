/*
 * Windows Forms user control for taking down a phone message: a recipient chosen from a combo box,
 * a subject, a free-text body, the caller's name, company and phone, and nine status check boxes.
 * A host fills the recipient list through ToCollection and reads the entries back through the
 * getter properties. It can replace any caption through the write-only label and text properties.
 * The constructor builds every child control, so all fields are non-null once construction
 * returns. Clear empties the entries but keeps the recipient list and all captions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
  public class SendPhoneMessageControl : UserControl
  {
    private TextBox subjectTextBox;
    private Label subjectLabel;
    private Label toLabel;
    private TextBox messageTextBox;
    private Label messageLabel;
    private GroupBox callerInformationGroupBox;
    private TextBox phoneTextBox;
    private TextBox companyTextBox;
    private TextBox callerNameTextBox;
    private Label phoneLabel;
    private Label companyLabel;
    private Label nameLabel;
    private CheckBox wasinCheckBox;
    private CheckBox returnedcallCheckBox;
    private CheckBox willcallagainCheckBox;
    private CheckBox pleasecallCheckBox;
    private CheckBox telephonedCheckBox;
    private CheckBox willreturnCheckBox;
    private CheckBox leftpackageCheckBox;
    private CheckBox pleaseseemeCheckBox;
    private CheckBox urgentCheckBox;
    private GroupBox messageSubjectGroupBox;
    private ComboBox toComboBox;
    /// <summary>
    /// Each assignment rebuilds the list from scratch and adds only users whose Smtp is non-empty.
    /// For example, three users where one has an empty Smtp give two items, and the first of them
    /// is selected. A null sequence makes the foreach throw.
    /// </summary>
    public IEnumerable<UserBase> ToCollection
    {
      set
      {
        this.toComboBox.Items.Clear();
        foreach (UserBase userBase in value)
        {
          if (userBase.Smtp.Length != 0)
            this.toComboBox.Items.Add(userBase);
        }
        // Setting SelectedIndex to 0 on an empty list would throw ArgumentOutOfRangeException, so
        // an all-filtered input leaves nothing selected.
        if (this.toComboBox.Items.Count == 0)
          return;
        this.toComboBox.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// DropDownStyle is left at the editable default, so the user may type an address that is not
    /// in the list.
    /// </summary>
    public string SelectedTo
    {
      get
      {
        UserBase userData = this.toComboBox.SelectedItem as UserBase;
        // A chosen list entry yields its Smtp address. Free typed text, or an empty string when
        // nothing is entered, is returned as is.
        return userData == null ? this.toComboBox.Text : userData.Smtp;
      }
    }

    /// <summary>
    /// The selection resolves only against the objects already in the list, so the user should come
    /// from the collection last passed to ToCollection.
    /// </summary>
    public void SetSelected(UserBase user)
    {
      this.toComboBox.SelectedItem = user;
    }

    /// <summary>
    /// This is a write-only caption setter with no getter, one of many in this control. Each
    /// replaces the text the designer assigned in InitializeComponent.
    /// </summary>
    public string ToLabel
    {
      set
      {
        this.toLabel.Text = value;
      }
    }

    public string Subject
    {
      get
      {
        return this.subjectTextBox.Text;
      }
      set
      {
        this.subjectTextBox.Text = value;
      }
    }

    public string SubjectLabel
    {
      set
      {
        this.subjectLabel.Text = value;
      }
    }

    public string Message
    {
      get
      {
        return this.messageTextBox.Text;
      }
      set
      {
        this.messageTextBox.Text = value;
      }
    }

    public string MessageLabel
    {
      set
      {
        this.messageLabel.Text = value;
      }
    }

    /// <summary>
    /// This is the same content as Message, split at line breaks. Setting it replaces the whole
    /// body text.
    /// </summary>
    public string[] MessageLines
    {
      get
      {
        return this.messageTextBox.Lines;
      }
      set
      {
        this.messageTextBox.Lines = value;
      }
    }

    public string CallerName
    {
      get
      {
        return this.callerNameTextBox.Text;
      }
      set
      {
        this.callerNameTextBox.Text = value;
      }
    }

    public string CallerNameLabel
    {
      set
      {
        this.nameLabel.Text = value;
      }
    }

    public string CallerCompany
    {
      get
      {
        return this.companyTextBox.Text;
      }
      set
      {
        this.companyTextBox.Text = value;
      }
    }

    public string CallerCompanyLabel
    {
      set
      {
        this.companyLabel.Text = value;
      }
    }

    public string CallerPhone
    {
      get
      {
        return this.phoneTextBox.Text;
      }
      set
      {
        this.phoneTextBox.Text = value;
      }
    }

    public string CallerPhoneLabel
    {
      set
      {
        this.phoneLabel.Text = value;
      }
    }

    /// <summary>
    /// Each of the nine status properties maps straight onto one check box. Each has a matching
    /// Text setter for that check box's caption.
    /// </summary>
    public bool SubjectTelephoned
    {
      get
      {
        return this.telephonedCheckBox.Checked;
      }
      set
      {
        this.telephonedCheckBox.Checked = value;
      }
    }

    public string SubjectTelephonedText
    {
      set
      {
        this.telephonedCheckBox.Text = value;
      }
    }

    public bool SubjectCallMe
    {
      get
      {
        return this.pleasecallCheckBox.Checked;
      }
      set
      {
        this.pleasecallCheckBox.Checked = value;
      }
    }

    public string SubjectCallMeText
    {
      set
      {
        this.pleasecallCheckBox.Text = value;
      }
    }

    public bool SubjectWillCallAgain
    {
      get
      {
        return this.willcallagainCheckBox.Checked;
      }
      set
      {
        this.willcallagainCheckBox.Checked = value;
      }
    }

    public string SubjectWillCallAgainText
    {
      set
      {
        this.willcallagainCheckBox.Text = value;
      }
    }

    public bool SubjectReturnedCall
    {
      get
      {
        return this.returnedcallCheckBox.Checked;
      }
      set
      {
        this.returnedcallCheckBox.Checked = value;
      }
    }

    public string SubjectReturnedCallText
    {
      set
      {
        this.returnedcallCheckBox.Text = value;
      }
    }

    public bool SubjectWasIn
    {
      get
      {
        return this.wasinCheckBox.Checked;
      }
      set
      {
        this.wasinCheckBox.Checked = value;
      }
    }

    public string SubjectWasInText
    {
      set
      {
        this.wasinCheckBox.Text = value;
      }
    }

    public bool SubjectWillReturn
    {
      get
      {
        return this.willreturnCheckBox.Checked;
      }
      set
      {
        this.willreturnCheckBox.Checked = value;
      }
    }

    public string SubjectWillReturnText
    {
      set
      {
        this.willreturnCheckBox.Text = value;
      }
    }

    public bool SubjectLeftPackage
    {
      get
      {
        return this.leftpackageCheckBox.Checked;
      }
      set
      {
        this.leftpackageCheckBox.Checked = value;
      }
    }

    public string SubjectLeftPackageText
    {
      set
      {
        this.leftpackageCheckBox.Text = value;
      }
    }

    public bool SubjectSeeMe
    {
      get
      {
        return this.pleaseseemeCheckBox.Checked;
      }
      set
      {
        this.pleaseseemeCheckBox.Checked = value;
      }
    }

    public string SubjectSeeMeText
    {
      set
      {
        this.pleaseseemeCheckBox.Text = value;
      }
    }

    public bool SubjectUrgent
    {
      get
      {
        return this.urgentCheckBox.Checked;
      }
      set
      {
        this.urgentCheckBox.Checked = value;
      }
    }

    public string SubjectUrgentText
    {
      set
      {
        this.urgentCheckBox.Text = value;
      }
    }

    public string CallerInformationText
    {
      set
      {
        this.callerInformationGroupBox.Text = value;
      }
    }

    public string MessageSubjectText
    {
      set
      {
        this.messageSubjectGroupBox.Text = value;
      }
    }

    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null and Dispose skips it. The
    /// child controls are still disposed by the base class through the Controls collection.
    /// </summary>
    private IContainer components = null;

    public SendPhoneMessageControl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Resets the five text boxes and the nine check boxes only. The recipient items, the current
    /// selection or typed recipient text, and any replaced captions survive, so the form can be
    /// reused for the next message.
    /// </summary>
    public void Clear()
    {
      this.subjectTextBox.Text = "";
      this.messageTextBox.Text = "";
      this.callerNameTextBox.Text = "";
      this.companyTextBox.Text = "";
      this.phoneTextBox.Text = "";
      this.telephonedCheckBox.Checked = false;
      this.pleasecallCheckBox.Checked = false;
      this.willcallagainCheckBox.Checked = false;
      this.returnedcallCheckBox.Checked = false;
      this.wasinCheckBox.Checked = false;
      this.willreturnCheckBox.Checked = false;
      this.leftpackageCheckBox.Checked = false;
      this.pleaseseemeCheckBox.Checked = false;
      this.urgentCheckBox.Checked = false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended on both group boxes and on the control while the positions are set, then
    /// resumed, so the layout runs once at the end. The message box and the status group stretch
    /// vertically. Both group boxes are anchored right, so widening the control widens only the
    /// left column. The tab order runs combo 1, subject 2, message 3, caller fields 4 to 6, then
    /// check boxes 8 to 16. AutoScaleMode.None turns off automatic scaling, so the fixed pixel
    /// positions are used as set.
    /// </summary>
    private void InitializeComponent()
    {
      this.subjectTextBox = new TextBox();
      this.subjectLabel = new Label();
      this.toLabel = new Label();
      this.messageTextBox = new TextBox();
      this.messageLabel = new Label();
      this.callerInformationGroupBox = new GroupBox();
      this.phoneTextBox = new TextBox();
      this.companyTextBox = new TextBox();
      this.callerNameTextBox = new TextBox();
      this.phoneLabel = new Label();
      this.companyLabel = new Label();
      this.nameLabel = new Label();
      this.messageSubjectGroupBox = new GroupBox();
      this.willreturnCheckBox = new CheckBox();
      this.leftpackageCheckBox = new CheckBox();
      this.pleaseseemeCheckBox = new CheckBox();
      this.wasinCheckBox = new CheckBox();
      this.urgentCheckBox = new CheckBox();
      this.returnedcallCheckBox = new CheckBox();
      this.willcallagainCheckBox = new CheckBox();
      this.pleasecallCheckBox = new CheckBox();
      this.telephonedCheckBox = new CheckBox();
      this.toComboBox = new ComboBox();
      this.callerInformationGroupBox.SuspendLayout();
      this.messageSubjectGroupBox.SuspendLayout();
      this.SuspendLayout();
      this.subjectTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.subjectTextBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.subjectTextBox.Location = new Point(105, 73);
      this.subjectTextBox.Name = "subjectTextBox";
      this.subjectTextBox.Size = new Size(168, 22);
      this.subjectTextBox.TabIndex = 2;
      this.subjectLabel.AutoSize = true;
      this.subjectLabel.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.subjectLabel.Location = new Point(3, 74);
      this.subjectLabel.Name = "subjectLabel";
      this.subjectLabel.Size = new Size(67, 14);
      this.subjectLabel.TabIndex = 8;
      this.subjectLabel.Text = "Subject*:";
      this.toLabel.AutoSize = true;
      this.toLabel.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.toLabel.Location = new Point(3, 22);
      this.toLabel.Name = "toLabel";
      this.toLabel.Size = new Size(35, 14);
      this.toLabel.TabIndex = 7;
      this.toLabel.Text = "To*:";
      this.messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.messageTextBox.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.messageTextBox.Location = new Point(1, 132);
      this.messageTextBox.Multiline = true;
      this.messageTextBox.Name = "messageTextBox";
      this.messageTextBox.Size = new Size(272, 259);
      this.messageTextBox.TabIndex = 3;
      this.messageLabel.AutoSize = true;
      this.messageLabel.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.messageLabel.Location = new Point(3, 110);
      this.messageLabel.Name = "messageLabel";
      this.messageLabel.Size = new Size(68, 14);
      this.messageLabel.TabIndex = 11;
      this.messageLabel.Text = "Message:";
      this.callerInformationGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.callerInformationGroupBox.Controls.Add((Control) this.phoneTextBox);
      this.callerInformationGroupBox.Controls.Add((Control) this.companyTextBox);
      this.callerInformationGroupBox.Controls.Add((Control) this.callerNameTextBox);
      this.callerInformationGroupBox.Controls.Add((Control) this.phoneLabel);
      this.callerInformationGroupBox.Controls.Add((Control) this.companyLabel);
      this.callerInformationGroupBox.Controls.Add((Control) this.nameLabel);
      this.callerInformationGroupBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.callerInformationGroupBox.ForeColor = Color.Gray;
      this.callerInformationGroupBox.Location = new Point(279, 14);
      this.callerInformationGroupBox.Name = "callerInformationGroupBox";
      this.callerInformationGroupBox.Size = new Size(302, 110);
      this.callerInformationGroupBox.TabIndex = 13;
      this.callerInformationGroupBox.TabStop = false;
      this.callerInformationGroupBox.Text = "Caller information";
      this.phoneTextBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.phoneTextBox.Location = new Point(112, 82);
      this.phoneTextBox.Name = "phoneTextBox";
      this.phoneTextBox.Size = new Size(184, 22);
      this.phoneTextBox.TabIndex = 6;
      this.companyTextBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.companyTextBox.Location = new Point(112, 56);
      this.companyTextBox.Name = "companyTextBox";
      this.companyTextBox.Size = new Size(184, 22);
      this.companyTextBox.TabIndex = 5;
      this.callerNameTextBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.callerNameTextBox.Location = new Point(112, 30);
      this.callerNameTextBox.Name = "callerNameTextBox";
      this.callerNameTextBox.Size = new Size(184, 22);
      this.callerNameTextBox.TabIndex = 4;
      this.phoneLabel.AutoSize = true;
      this.phoneLabel.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.phoneLabel.ForeColor = Color.Black;
      this.phoneLabel.Location = new Point(6, 83);
      this.phoneLabel.Name = "phoneLabel";
      this.phoneLabel.Size = new Size(60, 14);
      this.phoneLabel.TabIndex = 2;
      this.phoneLabel.Text = "Phone*:";
      this.companyLabel.AutoSize = true;
      this.companyLabel.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.companyLabel.ForeColor = Color.Black;
      this.companyLabel.Location = new Point(6, 57);
      this.companyLabel.Name = "companyLabel";
      this.companyLabel.Size = new Size(71, 14);
      this.companyLabel.TabIndex = 1;
      this.companyLabel.Text = "Company:";
      this.nameLabel.AutoSize = true;
      this.nameLabel.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.nameLabel.ForeColor = Color.Black;
      this.nameLabel.Location = new Point(6, 31);
      this.nameLabel.Name = "nameLabel";
      this.nameLabel.Size = new Size(56, 14);
      this.nameLabel.TabIndex = 0;
      this.nameLabel.Text = "Name*:";
      this.messageSubjectGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      this.messageSubjectGroupBox.Controls.Add((Control) this.willreturnCheckBox);
      this.messageSubjectGroupBox.Controls.Add((Control) this.leftpackageCheckBox);
      this.messageSubjectGroupBox.Controls.Add((Control) this.pleaseseemeCheckBox);
      this.messageSubjectGroupBox.Controls.Add((Control) this.wasinCheckBox);
      this.messageSubjectGroupBox.Controls.Add((Control) this.urgentCheckBox);
      this.messageSubjectGroupBox.Controls.Add((Control) this.returnedcallCheckBox);
      this.messageSubjectGroupBox.Controls.Add((Control) this.willcallagainCheckBox);
      this.messageSubjectGroupBox.Controls.Add((Control) this.pleasecallCheckBox);
      this.messageSubjectGroupBox.Controls.Add((Control) this.telephonedCheckBox);
      this.messageSubjectGroupBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.messageSubjectGroupBox.ForeColor = Color.Gray;
      this.messageSubjectGroupBox.Location = new Point(279, 132);
      this.messageSubjectGroupBox.Name = "messageSubjectGroupBox";
      this.messageSubjectGroupBox.Size = new Size(302, 259);
      this.messageSubjectGroupBox.TabIndex = 14;
      this.messageSubjectGroupBox.TabStop = false;
      this.messageSubjectGroupBox.Text = "Message subject";
      this.willreturnCheckBox.AutoSize = true;
      this.willreturnCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.willreturnCheckBox.ForeColor = Color.Black;
      this.willreturnCheckBox.Location = new Point(6, 148);
      this.willreturnCheckBox.Name = "willreturnCheckBox";
      this.willreturnCheckBox.Size = new Size(94, 18);
      this.willreturnCheckBox.TabIndex = 13;
      this.willreturnCheckBox.Text = "Will Return";
      this.willreturnCheckBox.UseVisualStyleBackColor = true;
      this.leftpackageCheckBox.AutoSize = true;
      this.leftpackageCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.leftpackageCheckBox.ForeColor = Color.Black;
      this.leftpackageCheckBox.Location = new Point(6, 171);
      this.leftpackageCheckBox.Name = "leftpackageCheckBox";
      this.leftpackageCheckBox.Size = new Size(107, 18);
      this.leftpackageCheckBox.TabIndex = 14;
      this.leftpackageCheckBox.Text = "Left Package";
      this.leftpackageCheckBox.UseVisualStyleBackColor = true;
      this.pleaseseemeCheckBox.AutoSize = true;
      this.pleaseseemeCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.pleaseseemeCheckBox.ForeColor = Color.Black;
      this.pleaseseemeCheckBox.Location = new Point(6, 195);
      this.pleaseseemeCheckBox.Name = "pleaseseemeCheckBox";
      this.pleaseseemeCheckBox.Size = new Size(118, 18);
      this.pleaseseemeCheckBox.TabIndex = 15;
      this.pleaseseemeCheckBox.Text = "Please See Me";
      this.pleaseseemeCheckBox.UseVisualStyleBackColor = true;
      this.wasinCheckBox.AutoSize = true;
      this.wasinCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.wasinCheckBox.ForeColor = Color.Black;
      this.wasinCheckBox.Location = new Point(6, 123);
      this.wasinCheckBox.Name = "wasinCheckBox";
      this.wasinCheckBox.Size = new Size(71, 18);
      this.wasinCheckBox.TabIndex = 12;
      this.wasinCheckBox.Text = "Was In";
      this.wasinCheckBox.UseVisualStyleBackColor = true;
      this.urgentCheckBox.AutoSize = true;
      this.urgentCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.urgentCheckBox.ForeColor = Color.Black;
      this.urgentCheckBox.Location = new Point(6, 219);
      this.urgentCheckBox.Name = "urgentCheckBox";
      this.urgentCheckBox.Size = new Size(69, 18);
      this.urgentCheckBox.TabIndex = 16;
      this.urgentCheckBox.Text = "Urgent";
      this.urgentCheckBox.UseVisualStyleBackColor = true;
      this.returnedcallCheckBox.AutoSize = true;
      this.returnedcallCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.returnedcallCheckBox.ForeColor = Color.Black;
      this.returnedcallCheckBox.Location = new Point(6, 99);
      this.returnedcallCheckBox.Name = "returnedcallCheckBox";
      this.returnedcallCheckBox.Size = new Size(111, 18);
      this.returnedcallCheckBox.TabIndex = 11;
      this.returnedcallCheckBox.Text = "Returned Call";
      this.returnedcallCheckBox.UseVisualStyleBackColor = true;
      this.willcallagainCheckBox.AutoSize = true;
      this.willcallagainCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.willcallagainCheckBox.ForeColor = Color.Black;
      this.willcallagainCheckBox.Location = new Point(6, 75);
      this.willcallagainCheckBox.Name = "willcallagainCheckBox";
      this.willcallagainCheckBox.Size = new Size(114, 18);
      this.willcallagainCheckBox.TabIndex = 10;
      this.willcallagainCheckBox.Text = "Will Call Again";
      this.willcallagainCheckBox.UseVisualStyleBackColor = true;
      this.pleasecallCheckBox.AutoSize = true;
      this.pleasecallCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.pleasecallCheckBox.ForeColor = Color.Black;
      this.pleasecallCheckBox.Location = new Point(6, 51);
      this.pleasecallCheckBox.Name = "pleasecallCheckBox";
      this.pleasecallCheckBox.Size = new Size(95, 18);
      this.pleasecallCheckBox.TabIndex = 9;
      this.pleasecallCheckBox.Text = "Please Call";
      this.pleasecallCheckBox.UseVisualStyleBackColor = true;
      this.telephonedCheckBox.AutoSize = true;
      this.telephonedCheckBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.telephonedCheckBox.ForeColor = Color.Black;
      this.telephonedCheckBox.Location = new Point(6, 28);
      this.telephonedCheckBox.Name = "telephonedCheckBox";
      this.telephonedCheckBox.Size = new Size(100, 18);
      this.telephonedCheckBox.TabIndex = 8;
      this.telephonedCheckBox.Text = "Telephoned";
      this.telephonedCheckBox.UseVisualStyleBackColor = true;
      this.toComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.toComboBox.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.toComboBox.FormattingEnabled = true;
      this.toComboBox.Location = new Point(105, 21);
      this.toComboBox.Name = "toComboBox";
      this.toComboBox.Size = new Size(168, 22);
      this.toComboBox.TabIndex = 1;
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.WhiteSmoke;
      this.Controls.Add((Control) this.toComboBox);
      this.Controls.Add((Control) this.messageSubjectGroupBox);
      this.Controls.Add((Control) this.callerInformationGroupBox);
      this.Controls.Add((Control) this.messageTextBox);
      this.Controls.Add((Control) this.messageLabel);
      this.Controls.Add((Control) this.subjectTextBox);
      this.Controls.Add((Control) this.subjectLabel);
      this.Controls.Add((Control) this.toLabel);
      this.Name = "SendPhoneMessageControl";
      this.Size = new Size(584, 394);
      this.callerInformationGroupBox.ResumeLayout(false);
      this.callerInformationGroupBox.PerformLayout();
      this.messageSubjectGroupBox.ResumeLayout(false);
      this.messageSubjectGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
