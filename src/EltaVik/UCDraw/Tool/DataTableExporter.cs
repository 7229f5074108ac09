/*
 * Writes a DataTable as tab-separated text, skipping columns whose zero-based positions are listed
 * in ignoredColumns, and returns false instead of throwing if the file write fails.
 */
using System.Data;
using System.Text;

namespace EltaVik.UCDraw.Tool;

public class DataTableExporter
{
    public static bool ExportCsv(DataTable dataTable, string filePath, int[] ignoredColumns)
    {
        StringBuilder csvBuilder = new();
        
        csvBuilder.AppendLine("sep=\t");
        var headers = dataTable.Columns.Cast<DataColumn>().Where((c, index) => !ignoredColumns.Contains(index)).Select(c => c.ColumnName);
        csvBuilder.AppendLine(string.Join("\t", headers));
        foreach (DataRow row in dataTable.Rows)
        {
            // Values are filtered by the same index test as the headers, so each field stays under
            // its own header.
            var fields = row.ItemArray.Where((v, index) => !ignoredColumns.Contains(index)).Select(v => v.ToString());
            csvBuilder.AppendLine(string.Join("\t", fields));
        }
        try
        {
            File.WriteAllText(filePath, csvBuilder.ToString(), Encoding.Default);
            return true;
        }
        catch
        {
            return false;
        }
    }
}
