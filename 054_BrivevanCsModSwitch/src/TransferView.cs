/*
 * Grid of ChannelData with no behavior of its own. The constructor supplies a fresh GridSource and
 * an empty ChannelData as the out-of-index value. InitializeComponent creates the component
 * container that Dispose releases and turns automatic scaling off. The setup matches
 * ChannelDataView's, without that class's selection and target handling.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Switch
{
    public class TransferView : MdiGrid<ChannelData>
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferView"/> class.
        /// </summary>
        public TransferView() : base(new GridSource<ChannelData>())
        {
            OutOfIndexValue = new ChannelData();
            InitializeComponent();
        }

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
