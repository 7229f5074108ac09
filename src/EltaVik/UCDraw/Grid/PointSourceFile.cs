/*
 * Reads a scatter file line by line and takes the first three numeric cells of each line as x, y
 * and z. It tracks their minimum and maximum and counts the points kept. Bounds are published only
 * when at least one point parses, so a failed Load leaves earlier bounds untouched.
 */
using System.Globalization;

namespace EltaVik.UCDraw.Grid
{
    /// <summary>
    /// 散点文件（每行 x,y,z，逗号、制表符或空格分隔）；无法解析的行被跳过
    /// </summary>
    public class PointSourceFile : IPointSource
    {
        private readonly string filePath;
        private int count;

        public PointSourceFile(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// Both counts are the number of valid points, not a grid size: 250 parsed lines give 250
        /// for each.
        /// </summary>
        public int XGridCount => count;
        public int YGridCount => count;
        public double XMin { get; private set; }
        public double XMax { get; private set; }
        public double YMin { get; private set; }
        public double YMax { get; private set; }
        public double ZMin { get; private set; }
        public double ZMax { get; private set; }

        /// <summary>
        /// 文件不存在或没有一个有效点时返回 false
        /// </summary>
        public bool Load()
        {
            if (!File.Exists(filePath)) return false;
            double[] min = { double.MaxValue, double.MaxValue, double.MaxValue };
            double[] max = { double.MinValue, double.MinValue, double.MinValue };
            count = 0;
            foreach (string line in File.ReadLines(filePath))
            {
                string[] cells = line.Split(new[] { ',', '\t', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
                // Lines with fewer than three cells are skipped; cells after the third are
                // ignored.
                if (cells.Length < 3) continue;
                var v = new double[3];
                bool ok = true;
                // Stops at the first cell that fails, and the partly filled values are discarded
                // with the line.
                for (int i = 0; i < 3 && ok; i++)
                    ok = double.TryParse(cells[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]);
                if (!ok) continue;
                for (int i = 0; i < 3; i++) { min[i] = Math.Min(min[i], v[i]); max[i] = Math.Max(max[i], v[i]); }
                count++;
            }
            if (count == 0) return false;
            XMin = min[0]; XMax = max[0]; YMin = min[1]; YMax = max[1]; ZMin = min[2]; ZMax = max[2];
            return true;
        }
    }
}
