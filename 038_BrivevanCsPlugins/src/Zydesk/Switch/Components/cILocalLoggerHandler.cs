/*
 * Keeps a per-day count of handled calls and their total talk time in the shared MiscData, so the
 * totals outlive this object. Init hands itself out as the handler, creates a
 * SwitchUserLocalLogger with itself and the state machine, and queues the day check through
 * ExecuteAsync. RegisterCall adds to the MiscData totals, copies them into the cached fields that
 * the interface properties return, then raises Updated. Both paths take a ZyLock on this instance.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch;
using System;
using Brivevan.Cs.Plugins.Switch.Components;
using StateMachine;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cILocalLoggerHandler : FeatureComponent<ILocalLoggerHandler>, ILocalLoggerHandler
    {
        /// <summary>
        /// CallsToday returns -1 and TotalDuration returns TimeSpan.MinValue until the queued Init
        /// or a RegisterCall has read MiscData.
        /// </summary>
        int callstoday = -1;
        TimeSpan totalduration = TimeSpan.MinValue;

        MiscData miscdata;
        private event EventHandler _Updated;

        public cILocalLoggerHandler() : base(FeatureLicense.Switch)
        {
            this.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            this.RequirePreComponent<MiscData, cMiscData>();
        }
        protected override void Init(out ILocalLoggerHandler data)
        {
            data = this;
            this.miscdata = this.GetArgument<MiscData>();
            StateMachine.StateMachine statemachine = this.GetArgument<StateMachine.StateMachine>();

            new SwitchUserLocalLogger(this, statemachine);

            this.ExecuteAsync(Init);
        }

        void Init()
        {
            using (ZyLock.Lock(this, "LocalLoggerHandler.Init"))
            {
                // When the stored day is not today, the counters restart at zero before they are
                // read, so the previous day's totals are not carried over.
                if (miscdata.Switch_Logger_CurrentDay != DateTime.Today)
                {
                    miscdata.Switch_Logger_CurrentDay = DateTime.Today;
                    miscdata.Switch_Logger_TotalCalls = 0;
                    miscdata.Switch_Logger_TotalSeconds = 0;
                }
                ReadFromMisc();
            }
        }
        void ReadFromMisc()
        {
            this.callstoday = miscdata.Switch_Logger_TotalCalls;
            // Stored seconds become a TimeSpan: 125 seconds reads back as 00:02:05.
            this.totalduration = new TimeSpan(0, 0, miscdata.Switch_Logger_TotalSeconds);
        }

        event EventHandler ILocalLoggerHandler.Updated
        {
            add
            {
                this._Updated += value;
            }

            remove
            {
                this._Updated -= value;
            }
        }
        int ILocalLoggerHandler.CallsToday
        {
            get { return this.callstoday; }
        }

        TimeSpan ILocalLoggerHandler.TotalDuration
        {
            get { return this.totalduration; }
        }

        void ILocalLoggerHandler.RegisterCall(TimeSpan duration)
        {
            using (ZyLock.Lock(this, "LocalLoggerHandler.RegisterCall"))
            {
                miscdata.Switch_Logger_TotalCalls++;
                // Fractional seconds are dropped on each call, so a 90.7 s call adds 90.
                miscdata.Switch_Logger_TotalSeconds += (int)duration.TotalSeconds;
                ReadFromMisc();
                if (this._Updated != null) this._Updated(this, EventArgs.Empty);
            }
        }
    }
}
