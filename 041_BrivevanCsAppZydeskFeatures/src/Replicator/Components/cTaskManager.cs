/*
 * Creates the shared TaskManager after the controller component exists. The manager starts
 * disabled, and every task failure and success is logged under the "TaskManager" log id. A handler
 * on the controller's ApplicationClose event stops the manager when the application closes.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Controller.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Replicator.Components
{
    public class cTaskManager : BackendComponent<TaskManager>
    {
        private static string logid = "TaskManager";

        public cTaskManager()
        {
            RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>(); //cController
        }

        protected override void Init(out TaskManager data)
        {
            data = new TaskManager();
            // It stays disabled here; cTaskManagerStart sets Enabled to true when the main form
            // raises Load.
            data.Enabled = false;
            data.Error += new TaskErrorEventHandler(data_Error);
            data.TaskRan += new TaskEventHandler(data_TaskRan);

            Brivevan.Cs.App.Zydesk.Controller.Controller controller = GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>(); //cController
            controller.ApplicationClose += new EventHandler(controller_ApplicationClose);
        }

        private void controller_ApplicationClose(object sender, EventArgs e)
        {
            Log.LogOkTopLevel("CloseItem", "cTaskManager.controller_ApplicationClose");
            TData.Stop();
        }

        private void data_Error(object sender, TaskErrorEventArgs e)
        {
            // Failures are logged with the exception; the handler does not remove or retry the
            // task.
            Log.LogExceptionMiddleLevel(logid, "Replicator task ERROR, task: " + e.Task, e.Exception);
        }

        private void data_TaskRan(object sender, TaskEventArgs e)
        {
            Log.LogOkMiddleLevel(logid, "Replicator task SUCCESS, task: " + e.Task);
        }
    }
}
