/*
 * Event arguments carrying one public boolean field, listenGreeting, to handlers.
 */
using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    public class ListenGreetingsEventArgs : EventArgs
    {
        public bool listenGreeting;
    }
}
