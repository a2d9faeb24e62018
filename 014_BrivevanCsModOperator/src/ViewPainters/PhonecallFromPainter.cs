/*
 * Cell painter that supplies the calling side's information from FromCallInformation to the shared
 * info painter.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator.ViewPainters
{
  public class PhonecallFromPainter : PhonecallInfoPainter
  {
    public PhonecallFromPainter(StringFormatter formatter) : base(formatter)
    {
    }

    protected override CallInformation GetCallinformation(Phonecall call)
    {
      return call.FromCallInformation;
    }
  }
}
