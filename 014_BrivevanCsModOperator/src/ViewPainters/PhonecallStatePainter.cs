/*
 * Paints a call's state column by delegating to the OperatorLineStatePainter given to its
 * constructor, with that painter's tooltip turned off and an icon modifier that alters the icons
 * of calls owned by other users.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewPainters
{
	public class PhonecallStatePainter : IGridColumnPainter<Phonecall>
	{
		private OperatorLineStatePainter opainter;

		public PhonecallStatePainter(OperatorLineStatePainter opainter)
		{
			this.opainter = opainter;
			this.opainter.SetTooltip = false;
		}
		
		private GScaleIcon IconModifier(GScaleIcon icon, IGridPaintEventArgs e, Phonecall call)
		{
			if (e.Tag != null && e.Tag is IncommingCallsView.State)
			{
				IncommingCallsView.State tag = (IncommingCallsView.State)e.Tag;
				// Only when the row tag reports own calls is the icon of another user's call
				// replaced by the result of AddGamma(0.3); in every other case the icon is
				// returned unchanged.
				if (tag.HasOwnCalls && !call.Owner.UserID.Equals(tag.OwnId))
				{
					return icon.AddGamma(0.3);
				}
				
			}
			return icon;
		}
		
		public void Paint(Phonecall u, IGridPaintEventArgs e)
		{
			opainter.Paint(u, e, new OperatorLineStatePainter.GScaleIconModifier(IconModifier));
		}
	}
}
