/*
 * Styles a toolstrip button for the switch module by setting its padding, margin, two background
 * colours, frame colour and an info font, all once in the constructor.
 */
using System.Windows.Forms;
using System.Drawing;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Branded toolstripbutton
    /// </summary>
    public class SwitchToolstripButton : CustomToolstripButton
    {
        /// <summary>
        /// Constructor for the Button
        /// </summary>
        public SwitchToolstripButton()
            : base()
        {
            this.Padding = new Padding(5, 6, 5, 6);
            Margin = new Padding(2, 1, 2, 2);
            BackColor = Color.FromArgb(254, 254, 253);
            BackColor2 = Color.FromArgb(241, 241, 232);
            FrameColor = Color.FromArgb(206, 206, 195);
            // The info font keeps the button's current font family and sets only its size to 8.
            InfoFont = new Font(this.Font.FontFamily, 8);
        }
    }
}
