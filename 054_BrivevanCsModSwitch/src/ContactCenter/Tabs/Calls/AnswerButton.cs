/*
 * Wraps one styled button that fills this control and re-raises its clicks as this control's own
 * Click event. It also swaps the button's image between the enabled and disabled resources
 * whenever the button's enabled state changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Mod.Switch.Properties;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls
{
    public partial class AnswerButton : UserControl
    {
        private Image enabled;
        private Image disabled;

        public ContactCenterButton Button
        {
            get { return button; }
        }

        public string AnswerText
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public AnswerButton()
        {
            InitializeComponent();

            enabled = Resources.ContactCenter_Answer_enabled;
            disabled = Resources.ContactCenter_Answer_disabled;
        }

        public void PerformClick()
        {
            // Raises Click on this control rather than on the inner button, so handlers attached
            // to AnswerButton run whether the click came from the inner button or from code.
            this.OnClick(EventArgs.Empty);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Snaps to the parent's top-left corner and spans its full width; the height is left
            // as set.
            if (Parent != null)
            {
                Left = 0;
                Top = 0;
                Width = Parent.Width;
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            PerformClick();
        }

        private void button_EnabledChanged(object sender, EventArgs e)
        {
            button.Image = button.Enabled ? enabled : disabled;
        }
    }
}
