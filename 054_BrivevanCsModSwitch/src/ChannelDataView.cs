/*
 * Grid of ChannelData that acts as a target setter: when its selection changes while it is
 * visible, or when it becomes visible, it raises TargetSet with a Target built from the first
 * selected row. Init attaches a StateMachine. Its AgentState changes switch ReselectFirstAllways
 * off while the agent is TALKING, DIRECT_TALKING or NACW, and back on otherwise. OwnAgentId and
 * OwnAgentDn read straight from that state machine, so Init must have run first. Failed lookups
 * and deselection errors are absorbed rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using StateMachine.StateMachineHelpers;

namespace Brivevan.Cs.Mod.Switch
{
    public class ChannelDataView : MdiGrid<ChannelData>, ITargetSetter
    {
        private StateMachine.StateMachine StateMachine { get; set; }

        private IContainer components = null;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelDataView"/> class.
        /// </summary>
        public ChannelDataView() : base(new GridSource<ChannelData>())
        {
            OutOfIndexValue = new ChannelData();
            InitializeComponent();

            // Starts true; after Init, OnStateMachinePropertyChanged sets it from the agent state.
            ReselectFirstAllways = true;
            ClearSelectedOnSourceUpdate = false;
            SelectionChanged += OnSelectionChanged;
            VisibleChanged += OnVisibleChanged;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnVisibleChanged(object sender, EventArgs e)
        {
            // OnSelectionChanged ignores changes while the grid is hidden, so becoming visible
            // re-announces whatever is selected now.
            if (Visible)
            {
                SelectTarget();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="statemachine"></param>
        public void Init(StateMachine.StateMachine statemachine)
        {
            // Each call adds another PropertyChanged subscription; the property stays null until
            // the first call.
            StateMachine = statemachine;
            StateMachine.PropertyChanged += OnStateMachinePropertyChanged;
        }

        private void OnStateMachinePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only AgentState notifications matter; the flag keeps its value through any other
            // property change.
            if (e.PropertyName == "AgentState")
            {
                // For example, a change to TALKING sets the flag false, and a later change to any
                // state outside these three sets it true again.
                if (StateMachine.AgentState == Agent.AgentState.TALKING || StateMachine.AgentState == Agent.AgentState.DIRECT_TALKING || (StateMachine.AgentState == Agent.AgentState.NACW))
                {
                    ReselectFirstAllways = false;    
                }
                else
                {
                    ReselectFirstAllways = true;
                }

            }
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                SelectTarget();
            }
        }
        
        private void SelectTarget()
        {
            // Null when nothing is selected.
            ChannelData incoming = Selected.FirstOrDefault();

            // Only the hidden-and-empty case stops here; when the grid is visible, an empty
            // selection still raises TargetSet with a Target built from null.
            if (!Visible && incoming == null)
            {
                return;
            }

            if (TargetSet != null)
            {
                TargetSet(this, new Target(incoming));
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override ChannelData SelectedAt(int index)
        {
            // Any exception from the base lookup yields a new empty ChannelData instead of
            // propagating.
            try
            {
                return base.SelectedAt(index);
            }
            catch
            {
                return new ChannelData();
            }
        }

        public string TargetSetterId
        {
            get { return "IncomingChannelView"; }
        }
        
        public void ClearTarget()
        {
            try
            {
                // Passes -1 as the index to select; any exception this raises is swallowed.
                SelectSingle(-1);
            }
            catch
            {

            }
        }

        public event TargetEvent TargetSet;

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public int OwnAgentId()
        {
            return StateMachine.OwnAgentId;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string OwnAgentDn()
        {
            return StateMachine.OwnAgentDn;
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
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// Delegate and args pair carrying one ChannelData, which KeyEnterEventArgs stores at
        /// construction and exposes read-only.
        /// </summary>
        public delegate void KeyEnterEventHandler(object sender, KeyEnterEventArgs e);

        public class KeyEnterEventArgs : EventArgs
        {
            private ChannelData channelData;

            public ChannelData ChannelData
            {
                get { return channelData; }
            }

            public KeyEnterEventArgs(ChannelData channelData)
            {
                this.channelData = channelData;
            }
        }
    }
}
