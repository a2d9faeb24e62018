/*
 * Phone-call grid column that invalidates itself whenever any call raises FromValueChanged,
 * ToValueChanged or OrgToValueChanged, the three static Phonecall events it subscribes to in its
 * constructor.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewColumns
{
	public class PhonecallInfoColumn : GridColumn<Phonecall, Phonecall>
	{
		public PhonecallInfoColumn(IGridColumnDataProvider<Phonecall, Phonecall> provider, IGridColumnPainter<Phonecall> painter)
			: base(provider, painter)
		{
			Phonecall.FromValueChanged += Phonecall_FromValueChanged;
			Phonecall.ToValueChanged += Phonecall_ToValueChanged;
			Phonecall.OrgToValueChanged += Phonecall_OrgToValueChanged;
		}
		
		/// <summary>
		/// The three handlers are identical, so a change to any of these values redraws the whole
		/// column rather than one row.
		/// </summary>
		private void Phonecall_OrgToValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
		{
			Invalidate();
		}
		
		private void Phonecall_ToValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
		{
			Invalidate();
		}
		
		private void Phonecall_FromValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
		{
			Invalidate();
		}
	}
}
