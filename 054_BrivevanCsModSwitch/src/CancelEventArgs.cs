using System;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Cancelable Eventargs that allow optional text to be set for the user
    /// </summary>
    public class CancelEventArgs : EventArgs
    {
        /// <summary>
        /// Default is false. If set to true, the actual action will be canceled
        /// </summary>
        public bool Cancel { get { return cancel; } set { cancel = value; } }
        /// <summary>
        /// Default is empty. An optional helpstring that gets shown in the User Inteface
        /// </summary>
        public string HelpString { get { return helpstring; } set { helpstring = value; } }
        /// <summary>
        /// Field with the Cancelable state
        /// </summary>
        private bool cancel = false;
        /// <summary>
        /// Field with the helpstring
        /// </summary>
        private string helpstring = "";
    }
}
