/*
 * Ends the program: kills each given process, then the current one, so CloseApplication does not
 * return to its caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    public class ApplicationUtil
    {
        public ApplicationUtil()
        {
        }

        public void CloseApplication(List<Process> processes)
        {
            foreach (Process p in processes)
            {
                try
                {
                    p.Kill();
                }
                catch (Exception exception)
                {
                    // A failure for one process is logged and does not stop the loop over the
                    // rest.
                    Log.LogExceptionLowLevel("ApplicationUtil", "Kill process error: ", exception);
                }
            }

            Process.GetCurrentProcess().Kill();
        }
    }
}
