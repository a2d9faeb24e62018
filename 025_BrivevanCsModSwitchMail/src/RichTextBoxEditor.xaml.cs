/*
 * A WPF user control around a RichTextBox (rtbEditor) with font family and font size pickers, a
 * save-as-RTF command, and two buttons that raise ShowOriginalMail and AddAttachment for the host.
 * When the selection moves, the selection's font size is copied into the size box. The
 * syncingFontSize flag keeps that copy from being applied back to the whole document by
 * CmbFontSize_OnSelectionChanged. The host uses Text, Clear, InsertText and Localize to read and
 * change the content.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using DataFormats = System.Windows.DataFormats;

namespace Brivevan.Cs.Mod.SwitchMail
{
    /// <summary>
    /// Interaction logic for RichTextBoxEditor.xaml
    /// </summary>
    public partial class RichTextBoxEditor : UserControl
    {
        public event EventHandler ShowOriginalMail;
        public event EventHandler AddAttachment;

        /// <summary>
        /// True only while rtbEditor_SelectionChanged writes cmbFontSize.Text.
        /// </summary>
        private bool syncingFontSize;

        public RichTextBoxEditor()
        {
            InitializeComponent();

            // Populate Font Family with all the fonts
            cmbFontFamily.ItemsSource = System.Windows.Media.Fonts.SystemFontFamilies.OrderBy(f => f.Source);

            // Populate Font Sizes with some predefined numbers
            cmbFontSize.ItemsSource = new System.Collections.Generic.List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        /// <summary>
        /// When the selection spans several sizes, GetPropertyValue returns
        /// DependencyProperty.UnsetValue, and its string form is shown in the box.
        /// </summary>
        private void rtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Get Current Bold Font Weight
            var currentWeight = rtbEditor.Selection.GetPropertyValue(System.Windows.Documents.TextElement.FontWeightProperty);

            // Get Current Font Size
            var currentSize = rtbEditor.Selection.GetPropertyValue(System.Windows.Documents.TextElement.FontSizeProperty);
            syncingFontSize = true;
            try
            {
                cmbFontSize.Text = currentSize.ToString();
            }
            finally
            {
                // Cleared in finally so that an exception while setting the text cannot leave size
                // changes blocked for good.
                syncingFontSize = false;
            }
        }

        /// <summary>
        /// Returns dialog.Color whether the user confirms or cancels. The Windows Forms color is
        /// copied into a WPF color channel by channel.
        /// </summary>
        private System.Windows.Media.Color colorPicker()
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.ShowDialog();

            return System.Windows.Media.Color.FromArgb(dialog.Color.A, dialog.Color.R, dialog.Color.G, dialog.Color.B);
        }

        public string Text()
        {
            var range = new System.Windows.Documents.TextRange(
                rtbEditor.Document.ContentStart,
                rtbEditor.Document.ContentEnd
            );
            // Plain text of the whole document, with paragraph breaks as line breaks and no
            // formatting.
            return range.Text;
        }

        public void Clear()
        {
            rtbEditor.Document.Blocks.Clear();
        }

        public void InsertText(string inserttext)
        {
            // Inserts plain text at the caret position, inside the current run.
            rtbEditor.CaretPosition.InsertTextInRun(inserttext);
        }
 

        public void Localize(string showmailbuttontext)
        {
            // Replaces the value stored under this control's "ShowMailButtonText" resource key.
            Resources["ShowMailButtonText"] = showmailbuttontext;
        }

        private void Open_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
        }

        private void Save_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Save current file command

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Rich Text Format (*.rtf)|*.rtf|All files (*.*)|*.*";

            if (saveFileDialog.ShowDialog() == true)
            {
                // FileMode.Create overwrites an existing file. The using block closes the stream
                // after the save.
                using (FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create))
                {
                    System.Windows.Documents.TextRange range = new System.Windows.Documents.TextRange(rtbEditor.Document.ContentStart, rtbEditor.Document.ContentEnd);
                    // The whole document, not only the selection, is written in RTF.
                    range.Save(fileStream, DataFormats.Rtf);
                }
            }
        }

        private void cmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }  

        private void cmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Raised only when a handler is attached, with this control as sender and no data.
            if (ShowOriginalMail != null) ShowOriginalMail(this, EventArgs.Empty);
        }

        private void Attachment_OnClick(object sender, RoutedEventArgs e)
        {
            if (AddAttachment != null) AddAttachment(this, EventArgs.Empty);
        }

        private void CmbFontSize_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Sets the size for the whole document, not the selection. Typing a value that is not
            // in the list leaves SelectedItem null, and nothing is applied then.
            if (syncingFontSize || !(cmbFontSize.SelectedItem is double)) return;
            rtbEditor.Document.FontSize = (double) cmbFontSize.SelectedItem;
        }
    }
}
