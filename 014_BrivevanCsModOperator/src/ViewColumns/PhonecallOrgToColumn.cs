/*
 * Phone-call grid column that invalidates itself whenever the static Phonecall.OrgToValueChanged
 * event fires, for any call, since the handler ignores both sender and arguments.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewColumns
{
	public class PhonecallOrgToColumn : GridColumn<Phonecall, Phonecall>
	{
		public PhonecallOrgToColumn(IGridColumnDataProvider<Phonecall, Phonecall> provider, IGridColumnPainter<Phonecall> painter)
			: base(provider, painter)
		{
			Phonecall.OrgToValueChanged += Phonecall_OrgToValueChanged;
		}

		private void Phonecall_OrgToValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
		{
			Invalidate();
		}
	}
}
