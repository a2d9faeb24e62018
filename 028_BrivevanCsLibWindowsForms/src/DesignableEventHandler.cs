/*
 * Declares a generic event delegate and its argument type, both limited to IDesignable types, for
 * passing one designable item to handlers.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates declarations
    public delegate void DesignableEventHandler<T>(object sender, DesignableEventArgs<T> e)
        where T:IDesignable;
    #endregion

    public class DesignableEventArgs<T> : System.EventArgs where T : IDesignable
    {
        /// <summary>
        /// Set once in the constructor, so handlers can read it but cannot replace it.
        /// </summary>
        public readonly T Designable;

        public DesignableEventArgs(T designable)
        {
            Designable = designable;
        }
    }
}
