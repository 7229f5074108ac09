/*
 * Prepends a folder to the process PATH so native libraries there can be found, skipping folders
 * already listed.
 */
namespace EltaVikDrawLib
{
    public static class NativeLibraryPathRegistrar
    {
        /// <summary>
        /// Adds a folder to this process's PATH (children inherit it), unless it is already there.
        /// </summary>
        public static void AddToEnvironmentPath(string directory)
        {
            if (string.IsNullOrWhiteSpace(directory))
                return;
            // Trailing separators are trimmed on both sides, so C:\bin\ matches an entry C:\bin;
            // the comparison ignores case where the separator is a backslash.
            string full = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar);
            string path = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            var comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            foreach (string entry in path.Split(Path.PathSeparator))
            {
                if (entry.Length > 0 && string.Equals(entry.TrimEnd(Path.DirectorySeparatorChar), full, comparison))
                    return;
            }
            // Prepending puts the folder ahead of every existing entry.
            Environment.SetEnvironmentVariable("PATH", path.Length == 0 ? full : full + Path.PathSeparator + path);
        }
    }
}
