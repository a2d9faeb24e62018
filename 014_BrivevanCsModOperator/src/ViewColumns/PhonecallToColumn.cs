/*
 * Phone-call grid column that invalidates itself whenever the static Phonecall.ToValueChanged
 * event fires, for any call, since the handler ignores both sender and arguments.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewColumns
{
	public class PhonecallToColumn : GridColumn<Phonecall, Phonecall>
	{
		public PhonecallToColumn(IGridColumnDataProvider<Phonecall, Phonecall> provider, IGridColumnPainter<Phonecall> painter)
			: base(provider, painter)
		{
			Phonecall.ToValueChanged += Phonecall_ToValueChanged;
		}
		
		private void Phonecall_ToValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
		{
			Invalidate();
		}
	}
}
