/*
 * Grid of QueueData that adds nothing to MdiGrid beyond its setup: a fresh GridSource, an empty
 * QueueData as the out-of-index value, and a component container with automatic scaling turned
 * off.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch
{
    public class QueueView : MdiGrid<QueueData>
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueView"/> class.
        /// </summary>
        public QueueView() : base(new GridSource<QueueData>())
        {
            OutOfIndexValue = new QueueData();
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the container created by InitializeComponent, then the base grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }
    }
}
