/*
 * Declares Start, Stop and RefreshResources operations, plus a Running flag and a RunningChanged
 * event.
 */
using System;

namespace Brivevan.Common.Multitenancy
{
    public interface ITenantResourceController
    {
        bool Running { get; }
        event EventHandler<EventArgs> RunningChanged;
        void Start();
        void Stop();
        void RefreshResources();
    }
}
