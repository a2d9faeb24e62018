namespace Brivevan.Cs.App.Zydesk.Features.Search
{
    using System.Timers;
    using System.Windows.Forms;

    public partial class Search
    {
        /// <summary>
        /// Shortly after the search field gets the focus its text is selected, so typing replaces
        /// the last search.
        /// </summary>
        private void searchFocusedTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            BeginInvoke(new MethodInvoker(() => SoundexInputBox.SelectAll()));
        }
    }
}
