/*
 * User control that lists the handler's languages and offers a context menu to import a language
 * from a text file, export the selected one, or delete it. The list is rebuilt on construction,
 * after a remove, and whenever the handler raises Update. Save and remove are enabled only while
 * an item is selected. Files are read and written as UTF-16 (Encoding.Unicode), and the handler's
 * FromLines and ToString do the conversion to and from text.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Language
{
    using File = System.IO.File;
    public class LanguageListBox : UserControl
    {
        private LanguageHandler<LanguageIdentifiers> languageHandler;
        private ListBox listBox;
        private ToolStripMenuItem loadfromFile;
        private ToolStripMenuItem savetoFile;
        private ToolStripMenuItem remove;
        private ContextMenuStrip listBoxContextMenuStrip;

        public LanguageListBox(LanguageHandler<LanguageIdentifiers> languageHandler)
        {
            // This must run first: it creates listBox and listBoxContextMenuStrip, which the menu
            // setup and LoadLanguages below use.
            InitializeComponent();
            
            this.languageHandler = languageHandler;
            this.languageHandler.Update += new EventHandler(languageHandler_Update);

            loadfromFile = new ToolStripMenuItem("Load from file");
            loadfromFile.CheckOnClick = false;
            loadfromFile.Click += new EventHandler(loadfromFile_Click);
            
            savetoFile = new ToolStripMenuItem("Save to file");
            savetoFile.CheckOnClick = false;
            // Save and remove start disabled because nothing is selected yet;
            // listBox_SelectedIndexChanged switches them on and off.
            savetoFile.Enabled = false;
            savetoFile.Click += new EventHandler(savetoFile_Click);
            
            remove = new ToolStripMenuItem("Remove");
            remove.CheckOnClick = false;
            remove.Enabled = false;
            remove.Click += new EventHandler(remove_Click);

            listBoxContextMenuStrip.Items.AddRange(new ToolStripItem[]{
                loadfromFile,
                savetoFile,
                remove});
            
            LoadLanguages();
        }

        private void InitializeComponent()
        {
            this.listBoxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.listBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();

            this.listBox.ContextMenuStrip = this.listBoxContextMenuStrip;
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBox.Size = new System.Drawing.Size(149, 108);
            this.listBox.TabIndex = 0;

            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.listBox);
            this.Name = "LanguageListBox";
            this.Size = new System.Drawing.Size(149, 108);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clears the list before refilling it, so repeated reloads do not duplicate entries.
        /// </summary>
        private void LoadLanguages()
        {
            listBox.Items.Clear();
            foreach (var item in languageHandler.LanguagesNoEntries)
            {
                listBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Deletes only when the selected item is a Language. The reload below runs even with no
        /// selection.
        /// </summary>
        private void remove_Click(object sender, EventArgs e)
        {
            if(listBox.SelectedItem is Language<LanguageIdentifiers> sel)
            {
                languageHandler.DeleteLanguage(sel);
            }
            LoadLanguages();
        }

        /// <summary>
        /// Writes the handler's text form of the selected language. A write failure is shown in a
        /// message box instead of propagating.
        /// </summary>
        private void savetoFile_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedItem is Language<LanguageIdentifiers> sel)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = "c:\\";
                sfd.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                // FileDialog.FilterIndex is 1-based, so 2 selects "All files".
                sfd.FilterIndex = 2;
                sfd.RestoreDirectory = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        File.WriteAllText(sfd.FileName, languageHandler.ToString(sel), Encoding.Unicode);
                    } catch(Exception exc)
                    {
                        Brivevan.Cs.Mod.Form.MdiMessageBox.Show("Error: Could not save file to disk. Original error: " + exc.Message, "Error saving file");
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick one existing file. When EncodingValidater.CheckEncoding accepts it,
        /// every line is read as UTF-16 and handed to the handler's FromLines; a rejected file is
        /// dropped with no message. Exceptions from reading or from FromLines end in a message box.
        /// </summary>
        private void loadfromFile_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = "c:\\";
            ofd.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            ofd.FilterIndex = 2;
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.Multiselect = false;
            
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (EncodingValidater.CheckEncoding(ofd.FileName))
                    {
                        string[] lines = File.ReadAllLines(ofd.FileName, Encoding.Unicode);
                        // The list is not reloaded here; it only updates if the handler raises
                        // Update.
                        languageHandler.FromLines(lines);
                    }
                }
                catch (Exception exc)
                {
                    Brivevan.Cs.Mod.Form.MdiMessageBox.Show("Error: Could not read file from disk. Original error: " + exc.Message, "Error reading file");
                }
            }
        }

        private void languageHandler_Update(object sender, EventArgs e)
        {
            LoadLanguages();
        }

        /// <summary>
        /// Keeps save and remove usable only while an item is selected, so their click handlers
        /// normally see a selection.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(listBox.SelectedItem != null)
            {
                remove.Enabled = true;
                savetoFile.Enabled = true;
            } else
            {
                remove.Enabled = false;
                savetoFile.Enabled = false;
            }
        }
    }
}
