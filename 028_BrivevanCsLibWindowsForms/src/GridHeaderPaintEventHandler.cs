using Brivevan.Cs.Lib.Data;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates
    #endregion
}
