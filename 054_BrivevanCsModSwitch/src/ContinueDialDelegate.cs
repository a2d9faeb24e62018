/*
 * Event args that carry a parameterless callback in the public contDial field, for receivers to
 * invoke.
 */
using System;

namespace Brivevan.Cs.Mod.Switch
{
    public delegate void ContinueDialDelegate();
    public class ContinueDialEventArgs : EventArgs
    {
        public ContinueDialDelegate contDial = null;
        public ContinueDialEventArgs(ContinueDialDelegate continueDial)
        {
            contDial = continueDial;
        }
    }
}
