/*
 * Switches the shared TaskManager on when the main form raises Load, so tasks stay disabled until
 * the main window has loaded.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Replicator.Components
{
    public class cTaskManagerStart : FeatureComponent<cTaskManagerStart>
    {
        private TaskManager taskmanager;

        public cTaskManagerStart()
        {
            this.RequireBackendComponent<TaskManager, cTaskManager>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        protected override void Init(out cTaskManagerStart data)
        {
            // The component is its own data value; it only needs to keep the task manager
            // reference for the Load handler.
            data = this;
            taskmanager = GetArgument<TaskManager>(); //cTaskManager
            GetArgument<IZydeskForm>().Load += new EventHandler(cTaskManagerStart_Load);
        }

        private void cTaskManagerStart_Load(object sender, EventArgs e)
        {
            taskmanager.Enabled = true;
        }
    }
}
