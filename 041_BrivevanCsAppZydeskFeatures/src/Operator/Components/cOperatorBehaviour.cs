using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    /// <summary>
    /// How the main window behaves for the operator: a call taken from the tool strip brings the
    /// main window back from the task bar or tray.
    /// </summary>
    public class cOperatorBehaviour : FeatureComponent<cOperatorBehaviour>
    {
        private Form mainform;

        public cOperatorBehaviour()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        protected override void Init(out cOperatorBehaviour data)
        {
            mainform = GetArgument<IZydeskForm>() as Form;
            data = this;
        }

        /// <summary>Shows the main window again and brings it to the front.</summary>
        public void RestoreMainWindow()
        {
            if (mainform == null || mainform.IsDisposed)
                return;
            if (mainform.InvokeRequired)
            {
                mainform.BeginInvoke((MethodInvoker)RestoreMainWindow);
                return;
            }
            if (!mainform.Visible)
                mainform.Show();
            if (mainform.WindowState == FormWindowState.Minimized)
                mainform.WindowState = FormWindowState.Normal;
            mainform.Activate();
        }
    }
}
