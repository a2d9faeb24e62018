/*
 * Immutable payload for call-information events: the constructor stores a source, a number, a
 * CallInformation target and a ZapZyTag string, and read-only properties return them unchanged.
 */
using System;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Mod.Switch
{
    public class CallInformationEventArgs : EventArgs
    {
        private string source;


        public string Source
        {
            get { return source; }
        }

        private string number;


        public string Number
        {
            get { return number; }
        }
        private CallInformation target;


        public CallInformation Target
        {
            get { return target; }
        }
        private string zapZyTag;

        public string ZapZyTag
        {
            get { return zapZyTag; }
        }

        /// <summary>
        /// Stores the arguments as given, with no null or format checks, so any of the four
        /// properties may return null.
        /// </summary>
        public CallInformationEventArgs(string source, string number, CallInformation target, string zapZyTag)
        {
            this.source = source;
            this.number = number;
            this.target = target;
            this.zapZyTag = zapZyTag;
        }
    }
}
