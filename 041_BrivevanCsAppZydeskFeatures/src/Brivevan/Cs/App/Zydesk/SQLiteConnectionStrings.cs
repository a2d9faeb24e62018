using System;
using System.IO;

namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// Where the local SQLite stores live: the program's folder in the application data folder.
    /// MiscPath is the connection string prefix a store's file name is appended to.
    /// </summary>
    public static class SQLiteConnectionStrings
    {
        public static string Folder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brivevan", "Zydesk") + Path.DirectorySeparatorChar; }
        }

        public static string MiscPath
        {
            get { return "Data Source=" + Folder; }
        }

        /// <summary>Creates the folder when it is missing.</summary>
        public static void Init()
        {
            Directory.CreateDirectory(Folder);
        }
    }
}
