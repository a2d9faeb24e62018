/*
 * Owns the BroadTouch connection used by the presence features. Init creates the object, hooks its
 * Connected, ConnectingFailed and ConnectionClosed events, and starts connecting at once. It also
 * disconnects when the controller raises ApplicationClose. A closed connection starts a background
 * thread that waits five seconds and calls Connect again, while a failed connect attempt is only
 * logged.
 */
using System;
using System.Threading;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    public class cBroadTouch : FeatureComponent<BroadTouch>
    {
        private const string LOG = "BroadTouch";

        public cBroadTouch()
            : base(FeatureLicense.Time, FeatureLicense.CallAction)
        {
            RequirePreComponent<Controller.Controller, cController>();
        }

        protected override void Init(out BroadTouch data)
        {
            data = new BroadTouch();

            data.Connected += broadTouch_Connected;
            data.ConnectingFailed += broadTouch_ConnectingFailed;
            data.ConnectionClosed += broadTouch_ConnectionClosed;

            data.Connect();

            GetArgument<Controller.Controller>().ApplicationClose += cBroadTouch_ApplicationClose;
        }

        void cBroadTouch_ApplicationClose(object sender, EventArgs e)
        {
            TData.Disconnect();
        }

        void broadTouch_ConnectionClosed(object sender, EventArgs e)
        {
            Log.LogOkMiddleLevel(LOG, "Connection to BTBC closed.");

            // A separate thread keeps the five-second wait in RetryConnect from blocking the
            // thread that raised ConnectionClosed.
            new Thread(RetryConnect).Start();
        }

        void broadTouch_ConnectingFailed(object sender, EventArgs e)
        {
            Log.LogOkMiddleLevel(LOG, "Connection to BTBC failed.");
        }

        void broadTouch_Connected(object sender, EventArgs e)
        {
            Log.LogOkMiddleLevel(LOG, "Connected to BTBC");
        }

        /// <summary>
        /// Sleeps 5000 ms, then reconnects through Connect, which works on the component's TData.
        /// </summary>
        void RetryConnect()
        {
            Thread.Sleep(5000);
            Connect();
        }

        public void Connect()
        {
            TData.Connect();
        }

        public void Disconnect()
        {
            TData.Disconnect();
        }
    }
}
