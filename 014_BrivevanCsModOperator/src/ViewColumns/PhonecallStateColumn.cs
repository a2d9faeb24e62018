/*
 * Phone-call grid column that reports itself as primary through IsPrimary and otherwise passes its
 * provider and painter straight to the base column.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewColumns
{
	public class PhonecallStateColumn : GridColumn<Phonecall, Phonecall>
	{
		public override bool IsPrimary
		{
			get
			{
				return true;
			}
		}

		public PhonecallStateColumn(IGridColumnDataProvider<Phonecall, Phonecall> provider, IGridColumnPainter<Phonecall> painter)
			: base(provider, painter)
		{
		}
	}
}
