/*
 * Base for login-tier components, which may require pre-components, backend components or other
 * login components but not setup or feature components; each method forwards to the base require
 * call for that tier.
 */
using Brivevan.Cs.Lib.Controller;

namespace Brivevan.Cs.App.Zydesk.Controller
{
    public abstract class LoginComponent<T> : Component_iii<T>
    {
        public void RequirePreComponent<R, cR>() where cR : PreComponent<R>
        {
            this._RequireComponent_i<R, cR>();
        }
        public void RequireBackendComponent<R, cR>() where cR : BackendComponent<R>
        {
            this._RequireComponent_ii<R, cR>();
        }
        public void RequireLoginComponent<R, cR>() where cR : LoginComponent<R>
        {
            this._RequireComponent_iii<R, cR>();
        }
    }
}
