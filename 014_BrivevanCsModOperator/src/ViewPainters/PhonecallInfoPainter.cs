/*
 * Paints the information column of a phone-call grid: for an incoming call it takes the caller's
 * details, otherwise the callee's, and renders them as text through the inherited Paint overload.
 * It also builds two token format arrays, which it exposes through virtual properties for
 * subclasses.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

using IDCallInformation = Brivevan.Cs.Mod.ID.CallInformation;

namespace Brivevan.Cs.Mod.Operator.ViewPainters
{
	public class PhonecallInfoPainter : PhonecallBasePainter, IGridColumnPainter<Phonecall>
	{
		private IDCallInformation.ToStringFormat[] nameformatter;
		private IDCallInformation.ToStringFormat[] numberformatter;

		protected virtual IDCallInformation.ToStringFormat[] NameFormatter
		{
			get
			{
				return nameformatter;
			}
		}

		protected virtual IDCallInformation.ToStringFormat[] NumberFormatter
		{
			get
			{
				return numberformatter;
			}
		}

		public PhonecallInfoPainter(StringFormatter formatter)
		{
			// The name format yields "Name (Number), Company"; the number format yields the number
			// alone.
			nameformatter = new IDCallInformation.ToStringFormat[]
			{
				new IDCallInformation.ToStringFormat(IDCallInformation.Tokens.Name, "{0}"),
				new IDCallInformation.ToStringFormat(IDCallInformation.Tokens.Number, " ({0})"),
				new IDCallInformation.ToStringFormat(IDCallInformation.Tokens.Company, ", {0}")
			};
			numberformatter = new IDCallInformation.ToStringFormat[]
			{
				new IDCallInformation.ToStringFormat(IDCallInformation.Tokens.Number, "{0}")
			};
		}

		
		/// <summary>
		/// Virtual, so a subclass can pick different call information to display.
		/// </summary>
		protected virtual CallInformation GetCallinformation(Phonecall call)
		{
			if ( call.IsIncoming )
			{
				return call.FromCallInformation;
			}
			else
			{
				return call.ToCallInformation;
			}
		}
		
		public void Paint(Phonecall u, IGridPaintEventArgs e)
		{
			if (u != null)
			{
				CallInformation callinformation = GetCallinformation(u);
				if (callinformation != null)
				{
					// Name "Ann" with number "123" gives "Ann (123)"; a number alone is shown as
					// it is, and with neither the empty string is still painted. A null call or
					// null information paints nothing.
					string str = "";
					if (callinformation.HasName)
					{
						str = callinformation.Name;
						if (callinformation.HasPhoneNumber)
						{
							str += " (" + callinformation.PhoneNumber + ")";
						}
					}
					else if (callinformation.HasPhoneNumber)
					{
						str = callinformation.PhoneNumber;
					}
					Paint(str, e, u);
				}
			}
		}
	}

}
