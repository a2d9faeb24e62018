using System.Drawing;

namespace Brivevan.Cs.Lib.WpfControls.Properties
{
    /// <summary>
    /// The part's images. The program icon is missing from the sources, so it is a blank 16 x 16
    /// placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap brivevan_16
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
