/*
 * Cell painter that supplies the call's original target name and number to the shared info
 * painter.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator.ViewPainters
{
  public class PhonecallOrgToPainter : PhonecallInfoPainter
  {
    public PhonecallOrgToPainter(StringFormatter formatter) : base(formatter)
    {
    }

    protected override CallInformation GetCallinformation(Phonecall call)
    {
      return call.OrgToCallInformation;
    }
  }
}
