/*
 * A dialog for trying out number translation rules: the user types, pastes or drags phone numbers
 * into the input box, one per line, and presses the button to see each one transformed in the
 * read-only output box. Each test builds a new NumberTransformationManager map from the stored
 * root node and nesting flag, then runs every input line through it. Any exception from building
 * or processing is shown in a message box rather than passed on.
 */
using Brivevan.Cs.Mod.CallAction.modifiers;
using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.CallAction.configuration.dialogs
{
    public partial class RegexTestDialog : Form
    {
        private NumberTranslationTreeNode rootRegexNode;
        private bool useNestedRegex;

        public RegexTestDialog(
            string dialogTitleName,
            NumberTranslationTreeNode rootRegexNode,
            bool useNestedRegex)
        {
            InitializeComponent();
            Text = dialogTitleName;
            this.rootRegexNode = rootRegexNode;
            this.useNestedRegex = useNestedRegex;
            // Drag handlers are attached here, while TextChanged and Click are attached in the
            // designer file, which also sets AllowDrop.
            testInputTextBox.DragDrop += new DragEventHandler(testInputTextBox_DragDrop);
            testInputTextBox.DragEnter += new DragEventHandler(testInputTextBox_DragEnter);
            testInputTextBox.DragOver += new DragEventHandler(testInputTextBox_DragOver);
        }

        public void TestRegulareExpressions()
        {
            NumberTransformationManager numberTransformationManager = new NumberTransformationManager();
            // The map is rebuilt on every test, so it reflects the node tree as it is when the
            // button is pressed.
            numberTransformationManager.BuildRegexMap(
                rootRegexNode,
                useNestedRegex);

            String[] inputNumbers = testInputTextBox.Lines;
            for (int index = 0; index < inputNumbers.GetLength(0); index++)
            {
                // Blank lines are still processed, so output line n always pairs with input line
                // n.
                String inputNumber = inputNumbers[index].Trim();
                String outputNumber = numberTransformationManager
                    .ProcessNumberTransformation(inputNumber);
                inputNumbers[index] = outputNumber;
            }

            testResultTextBox.Lines = inputNumbers;
        }

        /// <summary>
        /// Updates controls' status based on changes to other controls.
        /// </summary>
        private void UpdateControls()
        {
            if (testInputTextBox != null && testInputTextBox.Text.Length > 0)
            {
                testSingleRegexBTN.Enabled = true;
            }
            else
            {
                testSingleRegexBTN.Enabled = false;
            }
        }

        private void testInputTextBox_TextChanged(
            object sender,
            EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Dropped text is appended to the existing text with no separator, so it may join the last
        /// line.
        /// </summary>
        private void testInputTextBox_DragDrop(
            object sender,
            DragEventArgs e)
        {
            ((TextBox)sender).Text += (string)e.Data.GetData(DataFormats.Text);
        }

        private void testInputTextBox_DragOver(
            object sender,
            DragEventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }

        private void testInputTextBox_DragEnter(
            object sender,
            DragEventArgs e)
        {
            // Only text data is accepted, as a copy; None refuses other data.
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void testSingleRegexBTN_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                TestRegulareExpressions();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
