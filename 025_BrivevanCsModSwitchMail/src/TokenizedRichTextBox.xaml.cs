/*
 * A RichTextBox that turns typed text into tokens. After each text change, the text of the current
 * run before the caret is passed to TokenMatcher. A non-null result replaces that text with an
 * InlineUIContainer that shows the token through TokenTemplate. Paste is limited to plain text.
 * Text reads and writes the document as one plain string.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace Brivevan.Cs.Mod.SwitchMail
{
    /// <summary>
    /// Interaction logic for TokenizedRichTextBox.xaml
    /// </summary>
    public partial class TokenizedRichTextBox : RichTextBox
    {
        public static readonly DependencyProperty TokenTemplateProperty =
        DependencyProperty.Register(nameof(TokenTemplate), typeof(DataTemplate), typeof(TokenizedRichTextBox));

        public DataTemplate TokenTemplate
        {
            get { return (DataTemplate)GetValue(TokenTemplateProperty); }
            set { SetValue(TokenTemplateProperty, value); }
        }

        public new string Text
        {
            get
            {
                var range = new TextRange(Document.ContentStart, Document.ContentEnd);

                // TrimEnd drops the line break that TextRange.Text adds at the end of the last
                // paragraph, along with any trailing spaces.
                return range.Text.TrimEnd();
            }
            set
            {
                Document.Blocks.Clear();
                // Replaces the whole document with one paragraph that holds a single run, so any
                // earlier tokens are lost.
                Document.Blocks.Add(new Paragraph(new Run(value)));
            }
        }

        /// <summary>
        /// Should return null when the text is not a token. While it is null, no tokens are
        /// created.
        /// </summary>
        public Func<string, Object> TokenMatcher { get; set; }

        public TokenizedRichTextBox()
        {       
            this.TextChanged += OnTokenTextChanged;
            DataObject.AddPastingHandler(this, this.TheNoImagePastingEvent);
        
        }

        private void OnTokenTextChanged(object sender, TextChangedEventArgs e)
        {
            // The text between the start of the caret's run and the caret.
            string possibleTokenText = this.CaretPosition.GetTextInRun(LogicalDirection.Backward);
           
            if (this.TokenMatcher != null)
            {
                var token = TokenMatcher(possibleTokenText);
                
                if (token != null)
                {
                    this.ReplaceTextWithToken(possibleTokenText, token);
                }
            }
        }

        private void TheNoImagePastingEvent(object sender, DataObjectPastingEventArgs e)
        {
            if (sender is RichTextBox)
            {
                // Only the plain-text format is read, so images and formatting are dropped.
                string richtext = e.DataObject.GetData(DataFormats.Text) as string;
                if (!string.IsNullOrEmpty(richtext))
                    (sender as RichTextBox).CaretPosition.InsertTextInRun(richtext);

                // The default paste is cancelled even when no text was found, so nothing is pasted
                // then.
                e.CancelCommand();
            }
        }

        private void ReplaceTextWithToken(string inputText, Object token)
        {
            // Detached so that the inline edits below do not re-enter this handler. It is attached
            // again at the end.
            this.TextChanged -= OnTokenTextChanged;

            var paragraph = this.CaretPosition.Paragraph;
            // Takes the run at the caret; the matched text is that run's text before the caret.
            var currentRun = (paragraph.Inlines.FirstOrDefault(inline => { return inline == this.CaretPosition.Parent && (inline is Run) && ((Run)inline).Text.StartsWith(inputText); })) as Run;

            if (currentRun != null)
            {
                var container = this.CreateTokenContainer(inputText, token);
                paragraph.Inlines.InsertBefore(currentRun, container);

                // When the run held only the matched text, it is removed and only the token
                // remains.
                if (currentRun.Text == inputText)
                    paragraph.Inlines.Remove(currentRun);
                else
                {
                    // The token is inserted before the whole run, then the text after the match
                    // (after the caret) is kept behind it. For example, with run "abc xyz" and
                    // match "abc ", the kept text is "xyz".
                    int indexOfTokenText = currentRun.Text.IndexOf(inputText) + inputText.Length;

                    var outputText = currentRun.Text.Substring(indexOfTokenText);

                    var newRun = new Run(outputText);
                    // The rest of the run is added as a new run after the old one, and then the
                    // old run is removed.
                    paragraph.Inlines.InsertAfter(currentRun, newRun);
                    paragraph.Inlines.Remove(currentRun);
                }
            }

            this.TextChanged += OnTokenTextChanged;
        }

        private InlineUIContainer CreateTokenContainer(string inputText, Object token)
        {
            // The ContentPresenter shows the token object with TokenTemplate. With no template it
            // uses WPF's default presentation.
            var container = new InlineUIContainer(new ContentPresenter { Content = token, ContentTemplate = TokenTemplate });

            return container;
        }

        public void RemoveToken(RoutedEventArgs e)
        {
            var o = e.OriginalSource.ToString();
            var n = e.RoutedEvent.Name.ToString();
            var s = e.Source.ToString();
            var d = e.ToString();
        }
    }
}
