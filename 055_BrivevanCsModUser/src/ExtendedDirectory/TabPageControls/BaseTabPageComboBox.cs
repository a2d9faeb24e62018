/*
 * Labeled row whose combo box fills BaseControl's panel. Create loads the items, selects the
 * initial value and passes selection changes to the caller.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls
{
    using System;
    using System.Windows.Forms;

    public class BaseTabPageComboBox : BaseControl
    {
        public readonly ComboBox ComboBox;

        public static BaseTabPageComboBox Create(string label, object[] items, object initialvalue, EventHandler valuechangedhandler)
        {
            var ctl = new BaseTabPageComboBox(label);
            ctl.ComboBox.Items.AddRange(items);
            // If initialvalue is not among the items, no item gets selected and the index stays
            // -1.
            ctl.ComboBox.SelectedItem = initialvalue;
            // Called once before subscribing, so the caller sees the initial selection without
            // waiting for a change.
            valuechangedhandler(ctl.ComboBox, EventArgs.Empty);
            ctl.ComboBox.SelectedIndexChanged += (e1, e2) => valuechangedhandler(e1, e2);
            return ctl;
        }

        public BaseTabPageComboBox(string label)
        {
            Label.Text = label;

            ComboBox = new ComboBox();
            Panel.Controls.Add(ComboBox);
            ComboBox.Dock = DockStyle.Fill;
        }
    }
}
