/*
 * Event data holding one OperatorUser, given at construction and exposed through a read-only
 * property.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{

    public class OperatorEventArgs : EventArgs
    {
        private OperatorUser oUser;

        public OperatorUser OperatorUser { get { return oUser; } }

        public OperatorEventArgs(OperatorUser oUser) { this.oUser = oUser; }
    }
}
