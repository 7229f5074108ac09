/*
 * Reads a delimited text file into a table, maps its columns to the fields each import type needs,
 * and writes the mapped data into ImportDirPath in a per-type format. The order is
 * HandleFileAsync, then UpdateTable or MatchColumns, then ImportAsync. rawTable keeps the file as
 * read, currentTable is the slice from a start row that imports use, and Connections links field
 * names to column names. Well imports write the table and the mapping as XML. Scatter imports
 * write x,y,z lines and record the value range. Fault and boundary imports write polylines grouped
 * by name, and each import records the path it wrote.
 */
using System.Data;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using EltaVik.UCDraw.Service;
using EltaVik.UCDraw.UC;

namespace EltaVik.UCDraw
{
    /// <summary>
    /// 数据加载模型：读入数据文件、列映射，并把井位、散点、断层、边界导入到成图数据目录
    /// </summary>
    public class DataLoaderModel
    {
        public enum ImportDataType { Well, Xyz, Fault, Boundary }

        /// <summary>
        /// Empty entries are dropped when splitting, so runs of separators count as one: "1,,2"
        /// gives two cells.
        /// </summary>
        private static readonly char[] Separators = { ',', '\t', ' ', ';' };
        private DataTable rawTable;
        private DataTable currentTable;

        public string ImportDirPath { get; set; } = string.Empty;
        public ImportDataType CurrentDataType { get; set; } = ImportDataType.Well;
        public List<ShapeConnection> Connections { get; set; } = new List<ShapeConnection>();
        public List<string> WellColumns { get; private set; } = new List<string>();
        public string XyzFilePath { get; private set; } = string.Empty;
        public string FaultFilePath { get; private set; } = string.Empty;
        public string BorderFilePath { get; private set; } = string.Empty;
        /// <summary>
        /// The ranges start inverted so the first parsed point sets both ends; if no row parses
        /// they stay at these extremes.
        /// </summary>
        public double[] XyzMin { get; } = { double.MaxValue, double.MaxValue, double.MaxValue };
        public double[] XyzMax { get; } = { double.MinValue, double.MinValue, double.MinValue };

        public DataTable GetRawTable() => rawTable;

        public DataTable GetCurrentTable() => currentTable;

        /// <summary>
        /// 数据类型可映射的字段（左侧）
        /// </summary>
        public static List<string> FieldNames(ImportDataType type) => type switch
        {
            ImportDataType.Well => new List<string> { "井号", "井别", "X", "Y", "Z" },
            ImportDataType.Xyz => new List<string> { "X", "Y", "Z" },
            _ => new List<string> { "X", "Y", "名称" },
        };

        /// <summary>
        /// 必须映射的字段：井别与名称可缺
        /// </summary>
        public static List<string> RequiredFieldNames(ImportDataType type) => FieldNames(type).Where(f => f != "井别" && f != "名称").ToList();

        /// <summary>
        /// Parsing runs on the thread pool, and the token is also checked per line inside
        /// ReadTable. currentTable is reset to the same object as rawTable.
        /// </summary>
        public async Task HandleFileAsync(DataLoaderSettings settings, CancellationToken token)
        {
            rawTable = await Task.Run(() => ReadTable(settings.FilePath, token), token);
            currentTable = rawTable;
        }

        /// <summary>
        /// 从第 startRow 行起取出当前表；不保留映射时按列名重新匹配
        /// </summary>
        public void UpdateTable(int startRow, bool keepConnections)
        {
            if (rawTable == null) return;
            // Clone copies the columns only; rows are then imported from startRow on. A negative
            // start counts as 0, and a start past the end gives an empty table with the same
            // columns.
            currentTable = rawTable.Clone();
            for (int i = Math.Max(0, startRow); i < rawTable.Rows.Count; i++)
                currentTable.ImportRow(rawTable.Rows[i]);
            if (!keepConnections) MatchColumns();
        }

        /// <summary>
        /// 字段与同名（不分大小写）的数据列自动连接
        /// </summary>
        public void MatchColumns()
        {
            // With no file loaded there are no columns, so every field goes unmatched and
            // Connections becomes empty.
            var columns = rawTable == null ? new List<string>() : rawTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            // Each field links to the first column equal to it ignoring case, e.g. field "X" to
            // column "x". Fields with no match are dropped rather than kept with a null column.
            Connections = FieldNames(CurrentDataType)
                .Select(f => new ShapeConnection(f, columns.FirstOrDefault(c => string.Equals(c, f, StringComparison.OrdinalIgnoreCase))))
                .Where(c => c.RightShape != null).ToList();
        }

        public Task ImportAsync() => Task.Run(() => Import());

        private void Import()
        {
            if (currentTable == null) throw new InvalidOperationException("未加载数据文件");
            // Gives the mapped column only while it still exists in currentTable, otherwise null.
            string Column(string field) => Connections?.FirstOrDefault(c => c.LeftShape == field && c.RightShape != null && currentTable.Columns.Contains(c.RightShape))?.RightShape;
            // Only required fields are checked. A missing "名称" mapping makes Column return null,
            // and ImportLines then puts every row into one unnamed polyline.
            var missing = RequiredFieldNames(CurrentDataType).Where(f => Column(f) == null).ToList();
            if (missing.Count > 0) throw new InvalidOperationException("缺少列映射: " + string.Join(", ", missing));

            // ImportDirPath must be set first: CreateDirectory throws on the empty default and
            // does nothing if the folder exists.
            Directory.CreateDirectory(ImportDirPath);
            switch (CurrentDataType)
            {
                case ImportDataType.Well:
                    // The schema is written with the rows so column names and types read back;
                    // only rows from the chosen start row are included.
                    currentTable.WriteXml(Path.Combine(ImportDirPath, "井点.xml"), XmlWriteMode.WriteSchema);
                    using (var stream = new FileStream(Path.Combine(ImportDirPath, "井点映射关系表.xml"), FileMode.Create))
                        new XmlSerializer(typeof(List<ShapeConnection>)).Serialize(stream, Connections);
                    // Records every column of the imported table, mapped or not.
                    WellColumns = currentTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                    break;
                case ImportDataType.Xyz:
                    XyzFilePath = ImportXyz(Column("X"), Column("Y"), Column("Z"));
                    break;
                case ImportDataType.Fault:
                    FaultFilePath = ImportLines("断层", Column("X"), Column("Y"), Column("名称"));
                    break;
                default:
                    BorderFilePath = ImportLines("边界", Column("X"), Column("Y"), Column("名称"));
                    break;
            }
        }

        private string ImportXyz(string x, string y, string z)
        {
            // Reset on each import so the range covers only this file.
            for (int i = 0; i < 3; i++) { XyzMin[i] = double.MaxValue; XyzMax[i] = double.MinValue; }
            var sb = new StringBuilder();
            foreach (DataRow row in currentTable.Rows)
            {
                // A row is skipped if any of its three cells fails to parse as an
                // invariant-culture number; such rows do not affect the range.
                if (!TryNumber(row[x], out double vx) || !TryNumber(row[y], out double vy) || !TryNumber(row[z], out double vz)) continue;
                double[] v = { vx, vy, vz };
                for (int i = 0; i < 3; i++) { XyzMin[i] = Math.Min(XyzMin[i], v[i]); XyzMax[i] = Math.Max(XyzMax[i], v[i]); }
                // Invariant culture writes '.' decimals on any locale, matching how
                // PointSourceFile parses them.
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", vx, vy, vz));
            }
            string path = Path.Combine(ImportDirPath, "散点.xyz");
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        /// <summary>
        /// 按名称分组写成图件文本中的折线（"Pline.名称" 后接 x,y 行）
        /// </summary>
        private string ImportLines(string layer, string x, string y, string name)
        {
            var sb = new StringBuilder();
            sb.AppendLine("Layer M " + layer);
            // Rows are grouped by the text of the name cell, groups in order of first appearance.
            // Without a name column all rows share the empty key.
            foreach (var group in currentTable.Rows.Cast<DataRow>().GroupBy(r => name == null ? string.Empty : Convert.ToString(r[name])))
            {
                sb.AppendLine("Pline." + group.Key);
                foreach (DataRow row in group)
                    if (TryNumber(row[x], out double vx) && TryNumber(row[y], out double vy))
                        sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0},{1}", vx, vy));
                // A blank line ends each polyline.
                sb.AppendLine();
            }
            // The file is named after the layer, e.g. "断层.kev".
            string path = Path.Combine(ImportDirPath, layer + ".kev");
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        private static bool TryNumber(object value, out double number)
        {
            // Convert.ToString turns DBNull into an empty string, which fails to parse, so empty
            // cells count as non-numbers.
            return double.TryParse(Convert.ToString(value), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// 读入分隔文本（UTF-8，否则按 GB2312）；首行含非数字时作为列名
        /// </summary>
        private static DataTable ReadTable(string path, CancellationToken token)
        {
            byte[] bytes = File.ReadAllBytes(path);
            string text;
            // The strict UTF-8 decoder throws on invalid bytes, which switches decoding to code
            // page 936.
            try { text = new UTF8Encoding(false, true).GetString(bytes); }
            catch (DecoderFallbackException) { text = Encoding.GetEncoding(936).GetString(bytes); }

            var table = new DataTable(Path.GetFileNameWithoutExtension(path));
            // The BOM is stripped. Splitting on both \r and \n turns each "\r\n" into an extra
            // empty line, which the empty-cells check skips.
            foreach (string line in text.TrimStart('\uFEFF').Split('\r', '\n'))
            {
                token.ThrowIfCancellationRequested();
                string[] cells = line.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                if (cells.Length == 0) continue;
                if (table.Columns.Count == 0)
                {
                    // The first non-empty line is a header if any cell is not a number. "X,Y,Z"
                    // becomes the column names; "1,2,3" gives 列1..列3 and stays as a data row.
                    bool header = cells.Any(c => !double.TryParse(c, NumberStyles.Float, CultureInfo.InvariantCulture, out _));
                    for (int i = 0; i < cells.Length; i++)
                    {
                        string name = header ? cells[i] : "列" + (i + 1);
                        // A repeated name gets its 1-based position appended, so "X,X" gives
                        // columns "X" and "X2".
                        table.Columns.Add(table.Columns.Contains(name) ? name + (i + 1) : name);
                    }
                    if (header) continue;
                }
                DataRow row = table.NewRow();
                // Cells beyond the column count are dropped, and a short row leaves its remaining
                // cells DBNull.
                for (int i = 0; i < Math.Min(cells.Length, table.Columns.Count); i++) row[i] = cells[i];
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
