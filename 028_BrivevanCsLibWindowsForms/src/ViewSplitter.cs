namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region Using Directives

    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// A View that only groups designables; GetViewContainers expands it into its children. Layout
    /// suspend and resume calls do nothing.
    /// </summary>
    public class ViewSplitter : View
    {
        public ViewSplitter(View parentView, MdiForm parentForm)
            : base(parentForm.MdiChildrenControl, parentView)
        {
        }

        public override void SuspendLayout()
        {
        }

        public override void ResumeLayout()
        {
        }
    }
}
