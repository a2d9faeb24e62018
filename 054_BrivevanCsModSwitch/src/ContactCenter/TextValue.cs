/*
 * Holds a fixed text and anchor set at construction; TextValue itself never raises ValueChanged,
 * so listeners see only the initial value.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class TextValue: DataValue
    {
        AnchorStyles anchor;
        string text;


        public override AnchorStyles Anchor
        {
            get { return anchor; }
        }

        public override string Value
        {
            get { return text; }
        }

        // Create a text value which is always the same
        public TextValue(AnchorStyles anchor, string text)
        {
            this.anchor = anchor;
            this.text = text;
        }
    }
}
