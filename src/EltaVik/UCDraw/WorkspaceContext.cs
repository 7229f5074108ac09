/*
 * Owns a fresh temporary directory for gridding files under the system temp folder, created on
 * construction and deleted with its contents on Dispose.
 */
namespace EltaVik.UCDraw
{
    /// <summary>
    /// 临时工作空间：一个独占的临时目录，Dispose 时删除
    /// </summary>
    public class WorkspaceContext : IDisposable
    {
        public string RootPath { get; }

        private WorkspaceContext(string rootPath)
        {
            RootPath = rootPath;
            Directory.CreateDirectory(rootPath);
        }

        public static WorkspaceContext CreateForGridding()
        {
            // A new GUID in its 32-digit N form gives each workspace its own folder under
            // EltaVikGridding.
            return new WorkspaceContext(Path.Combine(Path.GetTempPath(), "EltaVikGridding", Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// 删除工作空间中的文件（相对路径按 RootPath 解析），失败时返回 false
        /// </summary>
        public bool TryDelete(string path)
        {
            try
            {
                // Path.Combine returns path itself when path is rooted, so absolute paths are used
                // as given.
                string full = Path.Combine(RootPath, path);
                if (!File.Exists(full)) return false;
                File.Delete(full);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // Errors while deleting, such as a file still open, are caught and ignored, so Dispose
            // does not throw.
            try { if (Directory.Exists(RootPath)) Directory.Delete(RootPath, true); } catch (Exception) { }
        }
    }
}
