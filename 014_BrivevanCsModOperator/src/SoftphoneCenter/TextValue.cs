/*
 * Fixed-text DataValue whose anchor and text are set once in the constructor; TextValue itself
 * never raises ValueChanged.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class TextValue : DataValue
	{
		AnchorStyles anchor;
		string text;


		public TextValue(AnchorStyles anchor, string text)
		{
			this.anchor = anchor;
			this.text = text;
		}

		public override AnchorStyles Anchor
		{
			get
			{
				return anchor;
			}
		}

		public override string Value
		{
			get
			{
				return text;
			}
		}
	}
}
