/*
 * Holds the X, Y and Z extents computed for a scatter file, tied to that file's path and its UTC
 * last-write time when the cache was built.
 */
namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 散点文件的坐标范围缓存，按文件路径与修改时间判定是否仍有效
    /// </summary>
    public class GriddingAreaCache
    {
        private readonly string path;
        private readonly DateTime stamp;

        public GriddingAreaCache(string path, double xMin, double xMax, double yMin, double yMax, double zMin, double zMax)
        {
            this.path = path;
            stamp = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
            XMin = xMin; XMax = xMax; YMin = yMin; YMax = yMax; ZMin = zMin; ZMax = zMax;
        }

        public double XMin { get; }
        public double XMax { get; }
        public double YMin { get; }
        public double YMax { get; }
        public double ZMin { get; }
        public double ZMax { get; }

        /// <summary>
        /// Valid only while the file still exists and its write time is unchanged; paths compare
        /// case-insensitively but must otherwise be spelled the same, so relative and absolute
        /// forms of one path do not match.
        /// </summary>
        public bool IsCacheValid(string filePath)
        {
            return string.Equals(filePath, path, StringComparison.OrdinalIgnoreCase)
                && File.Exists(filePath) && File.GetLastWriteTimeUtc(filePath) == stamp;
        }
    }
}
