using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates
    public delegate void KeyActionCollectionEventHandler(object sender, KeyActionCollectionEventArgs e);
    /// <summary>
    /// ActiveForm is value 0, the default of an unset field.
    /// </summary>
    public enum KeyActionCollectionValid { ActiveForm, Allways, Never }
    #endregion
}
