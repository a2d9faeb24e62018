/*
 * Base for backend-tier components, which may require only pre-components or other backend
 * components, each forwarded to the base require call for that tier.
 */
using Brivevan.Cs.Lib.Controller;

namespace Brivevan.Cs.App.Zydesk.Controller
{
    public abstract class BackendComponent<T> : Component_ii<T>
    {
        public void RequirePreComponent<R, cR>() where cR : PreComponent<R>
        {
            this._RequireComponent_i<R, cR>();
        }
        public void RequireBackendComponent<R, cR>() where cR : BackendComponent<R>
        {
            this._RequireComponent_ii<R, cR>();
        }
    }
}
