/*
 * Base for the earliest component tier, whose members may require only other pre-components.
 */
using Brivevan.Cs.Lib.Controller;

namespace Brivevan.Cs.App.Zydesk.Controller
{
    public abstract class PreComponent<T> : Component_i<T>
    {
        public void RequirePreComponent<R, cR>() where cR : PreComponent<R>
        {
            this._RequireComponent_i<R, cR>();
        }
    }
}
