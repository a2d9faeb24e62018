using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewProviders
{
  /// <summary>
  /// Provides phone calls for a grid
  /// </summary>
  public class PhonecallProvider : TrivialProvider<Phonecall>
  {
    /// <summary>
    /// Returns a fresh provider, so its request map is not shared with the original.
    /// </summary>
    public override IGridColumnDataProvider<Phonecall, Phonecall> Clone()
    {
      return new PhonecallProvider();
    }
  }
}
