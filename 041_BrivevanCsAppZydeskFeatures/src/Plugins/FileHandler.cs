/*
 * Recursively copies a directory tree. Missing subfolders are created, and existing files are
 * skipped unless overwrite is set.
 */
using System;
using System.IO;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins
{
    using File = System.IO.File;
    public static class FileHandler
    {
        public static void Copy(string fromdir, string todir, bool overwrite)
        {
            foreach(string file in Directory.GetFiles(fromdir))
            {
                // The substring keeps the leading backslash, so C:\a\x.txt copied to D:\b becomes
                // D:\b\x.txt. The top-level todir is not created here and must already exist.
                string tofile = todir + file.Substring(file.LastIndexOf('\\'));

                if (overwrite || !File.Exists(tofile))
                    File.Copy(file, tofile, overwrite);
            }

            foreach(string subfromdir in Directory.GetDirectories(fromdir))
            {
                string subtodir = todir + subfromdir.Substring(subfromdir.LastIndexOf('\\'));

                if(!Directory.Exists(subtodir))
                    Directory.CreateDirectory(subtodir);

                Copy(subfromdir, subtodir, overwrite);
            }
        }
    }
}
