/*
 * Percent steps of ten from 10 through 90, where each member's integer value equals its
 * percentage.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region enumerations
    public enum Percentage
    {
        p10 = 10,
        p20 = 20,
        p30 = 30,
        p40 = 40,
        p50 = 50,
        p60 = 60,
        p70 = 70,
        p80 = 80, 
        p90 = 90,
    }
    #endregion

}
