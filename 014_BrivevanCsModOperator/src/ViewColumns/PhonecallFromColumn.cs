/*
 * Phone-call grid column that invalidates itself whenever the static Phonecall.FromValueChanged
 * event fires, for any call, since the handler ignores both sender and arguments.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewColumns
{
	public class PhonecallFromColumn : GridColumn<Phonecall, Phonecall>
	{
		public PhonecallFromColumn(IGridColumnDataProvider<Phonecall, Phonecall> provider, IGridColumnPainter<Phonecall> painter)
			: base(provider, painter)
		{
			Phonecall.FromValueChanged += Phonecall_FromValueChanged;
		}
		
		private void Phonecall_FromValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
		{
			Invalidate();
		}
	}
}
