using System;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Grid of the calls on the lines the call center listens to. The collection is rebuilt from
    /// the call center each time it is invalidated; the painters get a State as the row tag.
    /// </summary>
    public class IncommingCallsView : MdiGrid<Phonecall>
    {
        public delegate void BoolDelegate(bool value);
        public delegate void AddRemoveCallsDelegate(SList<Phonecall> calls);

        /// <summary>
        /// Raised with true when a ringing call appears and with false when none is left.
        /// </summary>
        public event BoolDelegate AlertChanged;

        /// <summary>
        /// Lets other features add or remove entries before the list is shown.
        /// </summary>
        public event AddRemoveCallsDelegate AddRemoveCalls;

        /// <summary>
        /// Tag handed to the column painters: whether the operator has calls of its own among the
        /// rows, and the operator's PBX id.
        /// </summary>
        public class State
        {
            public bool HasOwnCalls { get; private set; }
            public string OwnId { get; private set; }

            public State(bool hasOwnCalls, string ownId)
            {
                HasOwnCalls = hasOwnCalls;
                OwnId = ownId;
            }
        }

        private CallCenter callcenter;
        private State state = new State(false, "");
        private bool alert;

        public IncommingCallsView()
            : base(new GridSource<Phonecall>())
        {
        }

        public CallCenter CallCenter
        {
            get { return callcenter; }
            set
            {
                if (callcenter != null)
                    callcenter.Invalidated -= CallCenter_Invalidated;
                callcenter = value;
                if (callcenter != null)
                    callcenter.Invalidated += CallCenter_Invalidated;
                SetCollection();
            }
        }

        private void CallCenter_Invalidated(object sender, EventArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new EventHandler(CallCenter_Invalidated), sender, e);
            else
                SetCollection();
        }

        /// <summary>
        /// Rebuilds the rows from the calls of every listened user; a call seen on two lines is
        /// shown once.
        /// </summary>
        public void SetCollection()
        {
            SList<Phonecall> calls = new SList<Phonecall>(null);
            string ownId = "";
            if (callcenter != null)
            {
                foreach (CallCenterUser cu in callcenter.ListeningCollection)
                {
                    OperatorUser ou = callcenter.GetOperatorUserFromDn(cu.Base.Dn);
                    if (ou == null)
                        continue;
                    foreach (Phonecall pc in ou.PhoneCalls)
                        if (pc.UserPhoneState != UserPhoneState.Ending && !calls.Contains(pc))
                            calls.Add(pc);
                }
                ownId = callcenter.OwnTerminal?.UserID ?? "";
            }

            AddRemoveCalls?.Invoke(calls);

            state = new State(calls.Exists(c => c.Owner.UserID == ownId), ownId);
            GridSource.Collection = calls;

            bool ringing = calls.Exists(c => c.UserPhoneState == UserPhoneState.Ringing || c.UserPhoneState == UserPhoneState.RingingNoAnswer);
            if (ringing != alert)
            {
                alert = ringing;
                AlertChanged?.Invoke(alert);
            }
        }

        protected override void OnGridPaintEventArgsCreated(GridPaintEventArgs<Phonecall> ge)
        {
            base.OnGridPaintEventArgsCreated(ge);
            ge.Tag = state;
        }
    }
}
