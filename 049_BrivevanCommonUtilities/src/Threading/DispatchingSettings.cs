/*
 * Pairs a dispatch handle with the synchronizer that issued it, so unregistering reaches that same
 * synchronizer.
 */
using System;

namespace Brivevan.Common.Utilities.Threading
{
    internal class DispatchingSettings
    {
        public readonly Guid Handle;
        public readonly SingleKeySynchronizer SingleKeySynchronizer;

        public DispatchingSettings(Guid handle, SingleKeySynchronizer singleKeySynchronizer)
        {
            Handle = handle;
            SingleKeySynchronizer = singleKeySynchronizer;
        }
    }
}
