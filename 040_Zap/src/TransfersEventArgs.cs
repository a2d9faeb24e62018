using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Contains a list of transfers.
    /// </summary>
    public class TransfersEventArgs : System.EventArgs
    {
        /// <summary>
        /// Always holds a list; no constructor leaves it null.
        /// </summary>
        private List<Transfer> mLstTransfers;

        /// <summary>
        /// Create a new instance of TransfersEventArgs.
        /// </summary>
        /// <param name="lstTransfers">Transfers</param>
        public TransfersEventArgs(List<Transfer> lstTransfers)
        {
            // Null is replaced by an empty list; otherwise the given list is shared by reference,
            // so outside edits show through Transfers.
            mLstTransfers = (lstTransfers == null) ? new List<Transfer>() : lstTransfers;
        }
        /// <summary>
        /// Internal form: start empty and add transfers one at a time through AddTransfer, so
        /// duplicates are kept.
        /// </summary>
        internal TransfersEventArgs()
        {
            mLstTransfers = new List<Transfer>();
        }
        internal void AddTransfer(Transfer newTransfer)
        {
            mLstTransfers.Add(newTransfer);
        }

        /// <summary>
        /// List of Zap Transfers.
        /// </summary>
        public List<Transfer> Transfers
        {
            get
            {
                return mLstTransfers;
            }
        }

        /// <summary>
        /// Gets number of Transfers in the list.
        /// </summary>
        public int Count
        {
            get
            {
                return mLstTransfers.Count;
            }
        }
        /// <summary>
        /// Classname and number of contents to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, zero transfers give "0 transfers".
            return Count.ToString()+" transfers";
        }
    }
}
