/*
 * A button that shows white text on an enabled background image and gray text on a disabled one,
 * swapping the look each time Enabled changes, and passes clicks on to one settable handler.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Properties;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    public class TextButton : ImageButton
    {
        /// <summary>
        /// Only one handler is held, so setting ClickedHandler replaces the previous one; while it
        /// is null, clicks do nothing.
        /// </summary>
        private EventHandler clickedHandler;
        private Bitmap disabledbackground;
        private Bitmap enabledbackground;

        public EventHandler ClickedHandler { set { clickedHandler = value; } }

        public TextButton()
        {
            ImageLocationX = 0;

            enabledbackground = Brivevan.Cs.App.Zydesk.Properties.Resources.button_enabled_black;
            disabledbackground = Brivevan.Cs.App.Zydesk.Properties.Resources.button_disabled;

            // The enabled look is applied up front because SetValues only runs when EnabledChanged
            // fires.
            Set(Color.White, null, enabledbackground);
            ForeColor = Color.White;

            TextPadding = 10;

            EnabledChanged += new EventHandler(TextButton_EnabledChanged);
            Click += (sender, e) => { if (clickedHandler != null) { clickedHandler(sender, e); } };
        }

        private void TextButton_EnabledChanged(object sender, EventArgs e)
        {
            SetValues();
        }

        private void SetValues()
        {
            if (Enabled) { Set(Color.White, null, enabledbackground); }
            else { Set(Color.Gray, null, disabledbackground); }
        }
    }
}
