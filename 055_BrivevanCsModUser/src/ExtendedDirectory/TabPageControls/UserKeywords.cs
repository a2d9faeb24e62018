/*
 * Edits a user's keywords, one per line, and shows the system keywords read-only beside them. The
 * constructor loads "keywords" with its line breaks normalized. Every edit then rebuilds the field
 * value from the text box lines, each trimmed. With the parameterless constructor or a null
 * userdata, nothing is loaded and edits are not stored.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls
{
    using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class UserKeywords : UserControl
    {

        private EditUserData userdata;
        private System.ComponentModel.IContainer components;
        private TextBox keywordsTextBox;
        private GroupBox keywordGroupBox;
        private GroupBox adkeywordGroupBox;
        private TextBox adkeywordsTextBox;

        public UserKeywords()
        {
            InitializeComponent();
        }

        public UserKeywords(EditUserData userdata, UserKeywords.ILang lang) : this()
        {
            if (userdata != null)
            {
                this.userdata = userdata;
                var s = userdata.Fields["keywords"].CurrentValue.Trim();
                // Example: both "a\r\nb" and "a\nb" become "a" + NewLine + "b", the form a
                // multiline TextBox needs to show the breaks.
                s = s.Replace("\r", "").Replace("\n", System.Environment.NewLine);
                // Setting Text raises TextChanged, so the normalized value is written back
                // straight away.
                keywordsTextBox.Text = s;
                keywordGroupBox.Text = lang.KeywordsOnePerLine;

                // The system keywords are shown only when HasSystemKeywords is true; otherwise the
                // box is empty.
                adkeywordsTextBox.Text = userdata.HasSystemKeywords == true ? userdata.Fields["system_keywords"].CurrentValue : "";
                adkeywordGroupBox.Text = lang.ADDescription;
            }
        }

        /// <summary>
        /// Example: lines " a " and "b " give "a" + NewLine + "b". Blank lines are kept as empty
        /// lines, and firstline prevents a leading line break.
        /// </summary>
        private void keywordsTextBox_TextChanged(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            var firstline = true;
            string[] lines = keywordsTextBox.Lines;
            foreach (string line in lines)
            {
                if (!firstline) sb.AppendLine();
                sb.Append(line.Trim());
                firstline = false;
            }

            if (userdata != null) userdata.Fields["keywords"].CurrentValue = sb.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            keywordsTextBox = new TextBox();
            keywordGroupBox = new GroupBox();
            adkeywordGroupBox = new GroupBox();
            adkeywordsTextBox = new TextBox();
            keywordGroupBox.SuspendLayout();
            adkeywordGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // keywordsTextBox
            // 
            keywordsTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                 | AnchorStyles.Left)
                 | AnchorStyles.Right)));
            keywordsTextBox.Location = new Point(6, 32);
            keywordsTextBox.Multiline = true;
            keywordsTextBox.Name = "keywordsTextBox";
            keywordsTextBox.ScrollBars = ScrollBars.Vertical;
            keywordsTextBox.Size = new Size(204, 169);
            keywordsTextBox.TabIndex = 0;
            keywordsTextBox.TextChanged += keywordsTextBox_TextChanged;
            // 
            // keywordGroupBox
            // 
            keywordGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                 | AnchorStyles.Left)));
            keywordGroupBox.Controls.Add(keywordsTextBox);
            keywordGroupBox.Location = new Point(15, 14);
            keywordGroupBox.Name = "keywordGroupBox";
            keywordGroupBox.Size = new Size(216, 207);
            keywordGroupBox.TabIndex = 1;
            keywordGroupBox.TabStop = false;
            keywordGroupBox.Text = "Keywords (one each line)";
            // 
            // adkeywordGroupBox
            // 
            adkeywordGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                 | AnchorStyles.Left)));
            adkeywordGroupBox.Controls.Add(adkeywordsTextBox);
            adkeywordGroupBox.Location = new Point(249, 14);
            adkeywordGroupBox.Name = "adkeywordGroupBox";
            adkeywordGroupBox.Size = new Size(216, 207);
            adkeywordGroupBox.TabIndex = 2;
            adkeywordGroupBox.TabStop = false;
            adkeywordGroupBox.Text = "AD Description";
            // 
            // adkeywordsTextBox
            // 
            adkeywordsTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                 | AnchorStyles.Left)
                 | AnchorStyles.Right)));
            adkeywordsTextBox.Location = new Point(6, 32);
            adkeywordsTextBox.Multiline = true;
            adkeywordsTextBox.Name = "adkeywordsTextBox";
            adkeywordsTextBox.ReadOnly = true;
            adkeywordsTextBox.ScrollBars = ScrollBars.Vertical;
            adkeywordsTextBox.Size = new Size(204, 169);
            adkeywordsTextBox.TabIndex = 0;
            // 
            // UserKeywords
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(adkeywordGroupBox);
            Controls.Add(keywordGroupBox);
            Name = "UserKeywords";
            Size = new Size(510, 233);
            keywordGroupBox.ResumeLayout(false);
            keywordGroupBox.PerformLayout();
            adkeywordGroupBox.ResumeLayout(false);
            adkeywordGroupBox.PerformLayout();
            ResumeLayout(false);

        }

        /// <summary>
        /// Supplies the localized captions. The constructor reads KeywordsOnePerLine and
        /// ADDescription.
        /// </summary>
        public interface ILang
        {
            string Keywords { get; }
            string KeywordsOnePerLine { get; }
            string ADDescription { get; }
        }
    }
}
