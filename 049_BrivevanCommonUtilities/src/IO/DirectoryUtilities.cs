namespace Brivevan.Common.Utilities.IO
{
    using System;
    using System.IO;
    
    /// <summary>
    /// Common utilities for the manipulation of <see cref="Directory"/> types.
    /// </summary>
    public static class DirectoryUtilities
    {
        #region Public Methods and Operators

        /// <summary>
        /// Tests whether one path is equal to the other.
        /// </summary>
        /// <param name="path1">
        /// The path 1.
        /// </param>
        /// <param name="path2">
        /// The path 2.
        /// </param>
        /// <returns>
        /// A <see cref="bool"/> indicating whether the two paths are equal.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the <paramref name="path1"/> argument is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the <paramref name="path2"/> argument is <c>null</c>.
        /// </exception>
        public static bool ArePathsEqual(string path1, string path2)
        {
            if (path1 == null)
            {
                throw new ArgumentNullException(nameof(path1));
            }

            if (path2 == null)
            {
                throw new ArgumentNullException(nameof(path2));
            }
            
            // GetFullPath resolves relative paths against the current directory. Only a trailing
            // '\' is trimmed, so "C:\a\" equals "c:\A", but a trailing '/' is kept and affects the
            // comparison.
            return string.Equals(Path.GetFullPath(path1).TrimEnd('\\'), Path.GetFullPath(path2).TrimEnd('\\'), StringComparison.OrdinalIgnoreCase);
        }

        public static void DeleteDirectoryIfExists(string path, bool recursive)
        {
            if (Directory.Exists(path))
            {
                // With recursive false, a directory that is not empty makes Directory.Delete throw
                // IOException.
                Directory.Delete(path, recursive);
            }
        }

        public static void CreateDirectoryIfNotExists(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Files in the target that are absent from the source are left in place. Files with the
        /// same name are overwritten.
        /// </summary>
        public static void CopyDirectory(string sourcePath, string targetPath, bool copySubDirs)
        {
            // Create the destination directory.
            CreateDirectoryIfNotExists(targetPath);

            // Copy the files in sourcePath and override existing ones.
            var files = Directory.GetFiles(sourcePath);
            foreach (var fi in files)
            {
                var file = Path.GetFileName(fi);
                // GetFileName returns an empty string for a path that ends in a separator. Such
                // entries are skipped so Path.Combine is never handed an empty name.
                if (string.IsNullOrEmpty(file))
                {
                    continue;
                }
                var temppath = Path.Combine(targetPath, file);
                File.Copy(fi, temppath, true);
            }

            // Copy sub directories and their contents to new location.
            if (copySubDirs)
            {
                var directoryInfo = new DirectoryInfo(sourcePath);
                foreach (var subdir in directoryInfo.GetDirectories())
                {
                    var temppath = Path.Combine(targetPath, subdir.Name);
                    // Passes true on every level, so deeper subdirectories are always copied once
                    // the top call asks for them.
                    CopyDirectory(subdir.FullName, temppath, true);
                }
            }
        }

        #endregion
    }
}
