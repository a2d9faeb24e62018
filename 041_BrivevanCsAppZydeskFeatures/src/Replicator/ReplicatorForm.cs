/*
 * Window listing the TaskManager's waiting tasks, each with its next run time. Handlers for task
 * manager events don't touch controls. They store waittext and set flags, then request a repaint
 * through the Invoke helper, and the Invalidated handler applies the pending changes and clears
 * the flags. Form name, title and label text come from the language config.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Replicator
{
    public class ReplicatorForm : MdiChildForm
    {
        private Label waitinglabel;
        private ListBox waitingtasksListBox;
        private TaskManager taskManager;
        private InvalidateDelegate invalidateDelegate;

        public ReplicatorForm(TaskManager taskManager, LanguageConfig config)
            : base("Replicator")
        {
            // The flags are set before the task manager events are subscribed, because the
            // Invalidated handler reads them on every repaint.
            this.waittext = "";
            this.setwaittext = false;
            this.updatelistbox = false;
            InitializeComponent();
            this.invalidateDelegate = new InvalidateDelegate(this.Invalidate);
            this.taskManager = taskManager;
            this.taskManager.BeforeTaskRun += new TaskEventHandler(taskManager_BeforeTaskRun);
            this.taskManager.TaskAdded += new TaskEventHandler(taskManager_TaskAdded);
            this.taskManager.TaskRan += new TaskEventHandler(taskManager_TaskRan);
            this.taskManager.TaskRemoved += new TaskEventHandler(taskManager_TaskRemoved);

            // This runs after InitializeComponent, so the localized name and title replace the
            // designer's fixed "ReplicatorForm" and "Replicator".
            this.Name = config.EntryString(LanguageIdentifiers.replicator_formname);
            this.Text = config.EntryString(LanguageIdentifiers.replicator_formname);

            this.waitinglabel.Text = config.EntryString(LanguageIdentifiers.replicator_tasklist);
        }

        private string waittext;
        private bool setwaittext;
        private bool updatelistbox;

        private void InitializeComponent()
        {
            this.waitinglabel = new System.Windows.Forms.Label();
            this.waitingtasksListBox = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.waitingtasksListBox);
            this.panel1.Controls.Add(this.waitinglabel);
            this.panel1.Size = new System.Drawing.Size(285, 292);
            // 
            // waitinglabel
            // 
            this.waitinglabel.AutoSize = true;
            this.waitinglabel.Location = new System.Drawing.Point(7, 15);
            this.waitinglabel.Name = "waitinglabel";
            this.waitinglabel.Size = new System.Drawing.Size(49, 13);
            this.waitinglabel.TabIndex = 3;
            this.waitinglabel.Text = "Task list:";
            // 
            // waitingtasksListBox
            // 
            this.waitingtasksListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.waitingtasksListBox.FormattingEnabled = true;
            this.waitingtasksListBox.HorizontalScrollbar = true;
            this.waitingtasksListBox.Location = new System.Drawing.Point(10, 31);
            this.waitingtasksListBox.Name = "waitingtasksListBox";
            this.waitingtasksListBox.Size = new System.Drawing.Size(265, 238);
            this.waitingtasksListBox.TabIndex = 4;
            this.waitingtasksListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.waitingtasksListBox_MouseDoubleClick);
            // 
            // ReplicatorForm
            // 
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(287, 312);
            this.DesignablesSizes = new int[0];
            this.DockPosition = Brivevan.Cs.Lib.Windows.Forms.DockPosition.Bottom;
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.HideToolStrip = true;
            this.Name = "ReplicatorForm";
            this.Text = "Replicator";
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.ReplicatorForm_Invalidated);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private void InvokeInvalidate()
        {
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this, true);
        }

        #region EventHandlers
        /// <summary>
        /// Each flag is cleared before its update runs, so a request that arrives during the update
        /// sets it again and is handled on the next repaint.
        /// </summary>
        private void ReplicatorForm_Invalidated(object sender, InvalidateEventArgs e)
        {
            if (setwaittext)
            {
                setwaittext = false;
                waitingtasksListBox.Text = waittext;
            }
            if (updatelistbox)
            {
                updatelistbox = false;
                UpdateWaitingTaskListBox();
            }
        }

        /// <summary>
        /// Before a task runs, its time and description become the pending text.
        /// </summary>
        private void taskManager_BeforeTaskRun(object sender, TaskEventArgs e)
        {
            waittext = ToString(e.Task);
            setwaittext = true;
            InvokeInvalidate();
        }

        private void taskManager_TaskRan(object sender, TaskEventArgs e)
        {
            // After a task runs, the pending text is cleared.
            waittext = "";
            setwaittext = true;
            InvokeInvalidate();
        }

        /// <summary>
        /// Adding and removing a task both trigger a full rebuild of the list on the next repaint.
        /// </summary>
        private void taskManager_TaskAdded(object sender, TaskEventArgs e)
        {
            updatelistbox = true;
            InvokeInvalidate();
        }

        private void taskManager_TaskRemoved(object sender, TaskEventArgs e)
        {
            updatelistbox = true;
            InvokeInvalidate();
        }

        #endregion

        private void UpdateWaitingTaskListBox()
        {
            waitingtasksListBox.Items.Clear();
            // Iterates over a copy of the manager's TaskList, so the loop does not enumerate the
            // manager's collection while entries are added.
            foreach (Task t in new List<Task>(this.taskManager.TaskList))
            {
                waitingtasksListBox.Items.Add(ToString(t));
            }
        }

        /// <summary>
        /// For example, a task whose NextRun is 9:05:03 and whose ToString is "Sync" is shown as
        /// "09:05:03 Sync".
        /// </summary>
        private string ToString(Task task)
        {
            return ToTime(task.NextRun) + " " + task.ToString();
        }

        /// <summary>
        /// Pads hour, minute and second to two digits each, the same result as the "HH:mm:ss"
        /// format. The date part is dropped.
        /// </summary>
        private string ToTime(DateTime datetime)
        {
            StringBuilder sb = new StringBuilder();
            if (datetime.Hour < 10)
            {
                sb.Append("0");
            }
            sb.Append(datetime.Hour);
            sb.Append(":");
            if (datetime.Minute < 10)
            {
                sb.Append("0");
            }
            sb.Append(datetime.Minute);
            sb.Append(":");
            if (datetime.Second < 10)
            {
                sb.Append("0");
            }
            sb.Append(datetime.Second);

            return sb.ToString();
        }

        private void waitingtasksListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
    }
}
