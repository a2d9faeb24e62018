/*
 * Event payload carrying the single tenant resource that an event concerns.
 */
using System;

namespace Brivevan.Common.Multitenancy
{
    public class TenantResourceEventArgs : EventArgs
    {
        public readonly TenantResource TenantResource;

        public TenantResourceEventArgs(TenantResource teanntResource)
        {
            TenantResource = teanntResource;
        }
    }
}
