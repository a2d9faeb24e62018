namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region event delegates

    #endregion
}
