using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Brivevan.Cs.App.StartProcess
{
    /// <summary>
    /// Starts the program again with the given arguments, through StartProcess.exe (installed
    /// beside ZyDesk, it waits for this process to end) when it is there, else directly.
    /// </summary>
    public static class Build
    {
        public static void RestartCurrentProcess(string[] args)
        {
            string exe = Application.ExecutablePath;
            string arguments = string.Join(" ", args);
            if (File.Exists("StartProcess.exe"))
            {
                Process.Start("StartProcess.exe", Process.GetCurrentProcess().Id + " \"" + exe + "\" " + arguments);
            }
            else
            {
                Process.Start(exe, arguments);
            }
        }
    }
}
