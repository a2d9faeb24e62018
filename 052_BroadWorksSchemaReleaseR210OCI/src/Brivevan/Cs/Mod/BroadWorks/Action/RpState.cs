/*
 * Three-valued state, with Unknown as the zero default.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    using System;

    public enum RpState
    {
        Unknown = 0,
        Normal = 1,
        Failure = 2
    }
}
