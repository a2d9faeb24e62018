/*
 * Labeled row whose caption-less checkbox fills BaseControl's panel. Create sets the initial state
 * and passes later changes to the caller's handler.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls
{
    using System;
    using System.Windows.Forms;

    public class BaseTabPageCheckBox : BaseControl
    {

        public readonly CheckBox CheckBox;

        public static BaseTabPageCheckBox Create(string label, bool value, EventHandler checkedchanged)
        {
            var ctl = new BaseTabPageCheckBox(label);
            ctl.CheckBox.Checked = value;
            // The handler runs once with the initial value before it is subscribed to Click, not
            // CheckedChanged, so changes to Checked made in code do not reach it afterwards.
            checkedchanged(ctl.CheckBox, EventArgs.Empty);
            ctl.CheckBox.Click += (e1, e2) => checkedchanged(e1, e2);
            return ctl;
        }

        public BaseTabPageCheckBox() : this("Label text")
        {
        }

        public BaseTabPageCheckBox(string label)
        {
            Label.Text = label;

            CheckBox = new CheckBox();
            CheckBox.Text = string.Empty;
            Panel.Controls.Add(CheckBox);
            CheckBox.Dock = DockStyle.Fill;
        }

    }
}
