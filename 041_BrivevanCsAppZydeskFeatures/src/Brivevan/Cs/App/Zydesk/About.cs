using System.Reflection;

namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// Version details of this program that the database error report names.
    /// </summary>
    public static class About
    {
        /// <summary>The ZyDesk.exe assembly version, e.g. "1.0.0.0".</summary>
        public static string AssemblyVersion
        {
            get { return typeof(About).Assembly.GetName().Version.ToString(); }
        }
    }
}
