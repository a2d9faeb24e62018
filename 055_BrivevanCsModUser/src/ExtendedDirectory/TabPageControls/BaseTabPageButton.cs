/*
 * Labeled row whose button fills BaseControl's panel. Create sets the label and caption and relays
 * the button's Click to the given handler. The parameterless constructor uses placeholder label
 * text.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls
{
    using System;
    using System.Windows.Forms;

    public class BaseTabPageButton : BaseControl
    {

        public readonly Button Button;

        public static BaseTabPageButton Create(string label, string text, EventHandler buttonclicked)
        {
            // The nested initializer sets Text on the readonly Button that the constructor has
            // already created.
            var ctl = new BaseTabPageButton(label) { Button = { Text = text } };
            ctl.Button.Click += (e1, e2) => buttonclicked(e1, e2);
            return ctl;
        }

        public BaseTabPageButton() : this("Label text")
        {
        }

        public BaseTabPageButton(string label)
        {
            Label.Text = label;

            Button = new Button();
            Panel.Controls.Add(Button);
            Button.Dock = DockStyle.Fill;
        }

    }
}
