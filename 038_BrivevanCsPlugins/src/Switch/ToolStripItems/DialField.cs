/*
 * Implements a dial-number text box that reports its contents as a destination target. The
 * constructor registers the box with the target manager, hooks focus and text-change events, and
 * resets it, which shows the watermark. Gaining focus removes the watermark and publishes the
 * current text. Each edit strips disallowed characters, publishes the result and restores the
 * caret. TargetSet is suppressed while the watermark is what is shown.
 */
using StateMachine;
using StateMachine.StateMachineHelpers;
using System;
using System.Text.RegularExpressions;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Plugins.Switch.ToolStripItems
{
    public class DialField : NumPadFocusToolStripTextBox, ITargetSetter
    {
        private NumPadFocusToolStripTextBox numPadFocusToolStripTextBox;

        private StateMachine.StateMachine StateMachine { get; set; }
        string watermark = "";

        public DialField(StateMachine.StateMachine statemachine, DestinationTargetManager targetManager, string watermark, NumPadFocusToolStripTextBox numPadFocusToolStripTextBox) : base(watermark)
        {
            StateMachine = statemachine;
            targetManager.RegisterTargetSetter(this);
            this.watermark = watermark;
            this.numPadFocusToolStripTextBox = numPadFocusToolStripTextBox;

            GotFocus += DialFieldGotFocus;
            TextChanged += DialFieldTextChanged;
            SafeResetTextBox();
        }

        private void DialFieldGotFocus(object sender, EventArgs e)
        {
            if (Log.EnableExtendedLog) Log.LogOkLowLevel(nameof(DialFieldGotFocus), "SetTarget, Text = " + Text);
            // Clears only when the shown text is exactly a non-empty watermark, so a real entry
            // that happens to equal an empty watermark is kept.
            if ((Text == watermark) && !string.IsNullOrEmpty(watermark))
            {
                if (Log.EnableExtendedLog) Log.LogOkLowLevel(nameof(DialFieldGotFocus), "SetTarget, SafeClearTextBox. Text = " + Text + ", watermark = " + watermark);
                SafeClearTextBox(false);
            }
            SetTarget(this, new Target(Text));
        }

        private void DialFieldTextChanged(object sender, EventArgs e)
        {
            if (SelectedText.Length > 0)
            {
                SelectedText = "";
            }
            int oldSelectStart = SelectionStart;
            if (Text != watermark)
            {
                // Keeps letters, digits, space, the listed punctuation and æøå/ÆØÅ; for example,
                // typing "12#34" leaves "1234".
                Text = Regex.Replace(Text, @"[^a-zA-Z0-9_/.´`+'()!*~ æøåÆØÅ-]", "");
            }

            SetTarget(this, new Target(Text));

            //Bug fix - cursor jumps one step back when a new character is entered in the text box
            if (oldSelectStart < 0)
                oldSelectStart = 0;
            if (oldSelectStart > Text.Length)
                oldSelectStart = Text.Length;
            SelectionStart = oldSelectStart;
        }

        public string TargetSetterId => "ToolStripItem DialField";

        public void ClearTarget()
        {
            SafeResetTextBox();
        }

        public event TargetEvent TargetSet;
        /// <summary>
        /// The setter argument is ignored; the event always reports this field as its source.
        /// </summary>
        public void SetTarget(ITargetSetter setter, Target target)
        {
            if (Log.EnableExtendedLog) Log.LogOkLowLevel(nameof(DialField), "SetTarget. Text = " + Text + ", watermark = " + watermark);
            // Raises TargetSet when the text differs from the watermark, or whenever the watermark
            // is empty.
            if ((Text != watermark) || string.IsNullOrEmpty(watermark))
            {
                TargetSet?.Invoke(this, target);
            }
        }

        public void UnsetTarget()
        {
            SafeResetTextBox();
        }
    }
}
