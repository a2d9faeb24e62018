/*
 * Labeled row whose text box fills BaseControl's panel. Create sets the value and passes text
 * changes to the caller's handler.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls
{
    using System;
    using System.Windows.Forms;

    public class BaseTabPageTexbox : BaseControl
    {

        public readonly TextBox TextBox;

        public static BaseTabPageTexbox Create(string label, string value, EventHandler valuechangedhandler)
        {
            var ctl = new BaseTabPageTexbox(label);
            ctl.TextBox.Text = value;
            // The handler runs once with the starting text, because setting Text above happened
            // before the subscription.
            valuechangedhandler(ctl.TextBox, EventArgs.Empty);
            ctl.TextBox.TextChanged += (sr, ev) => valuechangedhandler(sr, ev);
            return ctl;
        }

        public BaseTabPageTexbox() : this("Label text")
        {
        }

        public BaseTabPageTexbox(string label)
        {
            Label.Text = label;

            TextBox = new TextBox();
            Panel.Controls.Add(TextBox);
            TextBox.Dock = DockStyle.Fill;
        }
    }
}
