/*
 * Phone-call grid column that subscribes to no call events; its only change from the base column
 * is the InvalidateInterval value set when it is constructed.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewColumns
{
	public class PhonecallDurationColumn : GridColumn<Phonecall, Phonecall>
	{
		public PhonecallDurationColumn(IGridColumnDataProvider<Phonecall, Phonecall> provider, IGridColumnPainter<Phonecall> painter)
			: base(provider, painter)
		{
			InvalidateInterval = 1000; // Only update every second
		}
	}
}
