using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates
    /// <summary>
    /// Down is value 0, the default of an unset field.
    /// </summary>
    public enum KeyActionType { Down, Up }
    #endregion
}
