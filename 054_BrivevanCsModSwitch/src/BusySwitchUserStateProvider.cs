/*
 * Reports the own user as Active and Busy through a provider that registers itself with the
 * connection manager when constructed and unregisters itself in Dispose. Dispose runs when a
 * one-shot three-second timer fires or when the own user's switch link changes, whichever comes
 * first, and holds a lock on the instance.
 */
namespace Brivevan.Cs.Mod.Switch
{
    using System;
    using System.Timers;

    using Brivevan.Cs.Lib.Data;
    using Brivevan.Cs.Lib.Win32;

    public class BusySwitchUserStateProvider : SwitchUserStateProvider
    {
        private IConnectionManager connmanager;
        /// <summary>
        /// Takes the current value of the static counter and then increments it, so the first
        /// instance is numbered 1 and each later one gets the next number for DisplayName.
        /// </summary>
        private int instancecoutner = _instancecounter++;
        private Timer disposetimer;

        public override string DisplayName
        {
            get { return string.Format("BusySwitchUserStateProvider ({0})", instancecoutner); }
        }

        public BusySwitchUserStateProvider(IConnectionManager connmanager)
        {
            SetState(SwitchUserWorkState.Active, "");
            SetState(SwitchUserState.Busy, "");
            this.connmanager = connmanager;
            this.connmanager.RegisterSwitchUserStateProvider(this);
            this.connmanager.OwnUserProxy.SwitchLinkChanged +=
                new EventHandler(OwnUserProxy_SwitchLinkChanged);

            disposetimer = new Timer();
            disposetimer.AutoReset = false;
            disposetimer.Elapsed += new ElapsedEventHandler(
                WorkerWrapper.PrepareTimerElapsed(disposetimer_Elapsed)
                .Invoke);
            // AutoReset is false, so the timer fires once, 3000 ms after Start.
            disposetimer.Interval = 3000;
            disposetimer.Start();
        }

        public void Dispose()
        {
            using (ZyLock.Lock(this, "-"))
            {
                // A one-shot timer that has already fired reports Enabled as false, so only a
                // Dispose that runs before the timeout stops and disposes it here.
                if (disposetimer.Enabled)
                {
                    disposetimer.Stop();
                    disposetimer.Dispose();
                }
                connmanager.OwnUserProxy.SwitchLinkChanged -=
                    new EventHandler(OwnUserProxy_SwitchLinkChanged);
                connmanager.UnregisterSwitchUserStateProvider(this);
            }
        }

        private void disposetimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Dispose();
        }

        private void OwnUserProxy_SwitchLinkChanged(object sender, EventArgs e)
        {
            Dispose();
        }

        private static int _instancecounter = 1;
    }
}
