using System;
using System.IO;

namespace alleBex
{
    /// <summary>
    /// File checks made before a file is loaded, written or removed.
    /// </summary>
    internal static class FamilyLoadGuard
    {
        /// <summary>
        /// Why the file that IsLocked last checked could not be opened.
        /// </summary>
        internal static string LockOwner { get; private set; }

        internal static string RemoveInvalidFileNameChars(string fileName, string replacement)
        {
            return string.Join(replacement, fileName.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// True when the file exists and another process holds it so that it cannot be read.
        /// </summary>
        internal static bool IsLocked(string path)
        {
            LockOwner = null;
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return false;
                }
            }
            catch (IOException ex)
            {
                LockOwner = ex.Message;
                return true;
            }
        }

        /// <summary>
        /// True when the file can be written: an existing file is replaced only when overwrite is
        /// set. A file that cannot be written is reported when showMessage is set.
        /// </summary>
        internal static bool CanWriteFile(string path, bool showMessage, bool overwrite)
        {
            bool existed = File.Exists(path);
            try
            {
                if (existed && !overwrite)
                {
                    throw new IOException(path);
                }
                using (File.Open(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                {
                }
                if (!existed)
                {
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                if (showMessage)
                {
                    Logger.ShowError(ex.Message, string.Empty);
                }
                return false;
            }
        }

        /// <summary>
        /// Deletes the file if it is there; false when there was none or it could not be deleted.
        /// </summary>
        internal static bool TryDelete(string fileName, out string path)
        {
            path = Path.GetFullPath(fileName);
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                File.Delete(path);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
