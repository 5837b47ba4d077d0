using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace NorvoLix.Utils
{
    /// <summary>
    /// Provides a temporary files management API, with a per-instance temporary directory.
    /// </summary>
    public class TemporaryFiles
    {
        private readonly string _uniqueUniqueTemporaryDirectory;

        /// <summary>
        /// Unique temporary directory created for this instance. The directory is removed by CleanUp.
        /// </summary>
        public string UniqueTemporaryDirectory
        {
            get { return _uniqueUniqueTemporaryDirectory; }
        }

        /// <summary>
        /// Returns a path inside this instance's directory; the random name is not checked against
        /// existing files.
        /// </summary>
        private string GetUniqueGuid()
        {
            string path = Path.Combine(_uniqueUniqueTemporaryDirectory, Path.GetRandomFileName());
            return path;
        }

        /// <summary>
        /// Creates object and instantiate unique temporary folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TemporaryFiles()
        {
            // A fresh GUID folder per instance keeps separate instances from sharing file names.
            _uniqueUniqueTemporaryDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(_uniqueUniqueTemporaryDirectory);
        }

        /// <summary>
        /// Returns unique name without extension.
        /// </summary>
        public string GetNewName()
        {
            return GetUniqueGuid();
        }

        /// <summary>
        /// Returns extension appended to unique name.
        /// </summary>
        /// <param name="appendExtension">extension to append (i.e., "exe", "txt")</param>
        /// <returns>filename with extension.</returns>
        public string GetNewName(string appendExtension)
        {
            // No dot handling is done, so passing ".txt" yields a double dot.
            return String.Format("{0}.{1}", GetNewName(), appendExtension);
        }

        /// <summary>
        /// Removes temp directories.
        /// </summary>
        public void CleanUp()
        {
            // Any failure during clean-up is ignored, so leftover files do not raise errors.
            try
            {
                RemoveDirectory(_uniqueUniqueTemporaryDirectory);
            }
            catch { }
        }

        /// <summary>
        /// Remove directory, subdirectories and all files in it.
        /// </summary>
        /// <param name="name">object FullName</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveDirectory(string name)
        {
            // Deletion is best-effort: each file, subdirectory and the root is tried separately,
            // and any failure is skipped so the rest is still attempted.
            DirectoryInfo rootDirectoryInfo = new DirectoryInfo(name);
            FileInfo[] fileInfos = rootDirectoryInfo.GetFiles();
            foreach (FileInfo fileInfo in fileInfos)
            {
                try
                {
                    File.Delete(Path.Combine(rootDirectoryInfo.FullName, fileInfo.Name));
                }
                catch (Exception)
                {
                }
            }

            // Handle subdirectories
            DirectoryInfo[] subDirectories = rootDirectoryInfo.GetDirectories();
            foreach (DirectoryInfo subDirectory in subDirectories)
            {
                try
                {
                    RemoveDirectory(subDirectory.FullName);
                }
                catch (Exception)
                {
                }
            }
            try
            {
                // This fails silently if anything inside could not be removed, because
                // Directory.Delete without recursion needs an empty directory.
                Directory.Delete(name);
            }
            catch (Exception)
            {
            }
        }
    }
}
