/*
 * Gives the contact center its button look: a CustomButton with fixed padding and margin, a light
 * two-color gradient background, a gray-beige frame, and white colors when disabled.
 */
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class ContactCenterButton : CustomButton
    {
        public ContactCenterButton()
            : base()
        {
            Padding = new Padding( 5, 3, 5, 3 );
            Margin = new Padding( 1, 1, 1, 2 );
            BackColor = Color.FromArgb( 254, 254, 253 );
            BackColor2 = Color.FromArgb( 211, 211, 202 );
            FrameColor = Color.FromArgb( 206, 206, 195 );
            DisabledBackColor = Color.White;
            DisabledBackColor2 = Color.White;
            BehindColor = Color.White;
        }
    }
}
