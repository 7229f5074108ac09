/*
 * Turns a DataTable into a Markdown text block: an overview of the total row count and each
 * column's name and type, then a header row, a separator row and at most maxRows data rows. If
 * rows were cut off, a note follows the table. Cell values are normalized by type and escaped so
 * each value stays inside its own table cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace EltaVik.UCDraw
{
    public static class DataTableExtensions
    {
        /// <summary>
        /// 将DataTable转换为Markdown表格格式的字符串
        /// 优化点：提供数据概览，限制显示行数（前20行），防止上下文溢出
        /// </summary>
        public static string ToMarkdownTable(this DataTable dt, int maxRows = 20)
        {
            // A null table or a table with no columns returns a short message rather than
            // throwing, so callers always get a string back.
            if (dt == null) return "DataTable is null";
            if (dt.Columns.Count == 0) return "DataTable has no columns";

            var sb = new StringBuilder();

            // 1. 添加数据概览（Metadata）
            sb.AppendLine("### 数据表概览");
            sb.AppendLine($"- 总行数: {dt.Rows.Count}");
            sb.Append("- 列信息: ");
            var colInfo = dt.Columns.Cast<DataColumn>().Select(c => $"{c.ColumnName}({c.DataType.Name})");
            sb.AppendLine(string.Join(", ", colInfo));
            sb.AppendLine();

            // 2. 表头
            var columns = dt.Columns.Cast<DataColumn>().ToList();
            sb.AppendLine("| " + string.Join(" | ", columns.Select(c => c.ColumnName)) + " |");
            // The separator has one "---" per column, which makes Markdown treat the first row as
            // the header.
            sb.AppendLine("| " + string.Join(" | ", columns.Select(_ => "---")) + " |");

            // 3. 内容行（限制最大显示行数）
            int rowCount = Math.Min(dt.Rows.Count, maxRows);
            for (int i = 0; i < rowCount; i++)
            {
                DataRow row = dt.Rows[i];
                var cells = new List<string>();
                foreach (var col in columns)
                {
                    object val = row[col];
                    string strVal = "";

                    // Both a C# null and a database DBNull print as the literal NULL.
                    if (val == null || val == DBNull.Value)
                    {
                        strVal = "NULL";
                    }
                    else if (val is DateTime dtVal)
                    {
                        strVal = dtVal.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else if (val is float || val is double || val is decimal)
                    {
                        // F2 rounds to two decimals in the current culture, so 3.14159 becomes
                        // "3.14"; integers fall through to ToString unchanged.
                        strVal = string.Format("{0:F2}", val); // 保留两位小数
                    }
                    else
                    {
                        strVal = val.ToString();
                    }

                    // 清理字符串中的特殊字符
                    strVal = strVal.Replace("\r", "").Replace("\n", " ").Replace("|", "\\|");
                    // By this point carriage returns are gone, line feeds are spaces and pipes are
                    // escaped, so a value can neither end the row nor add a column.
                    cells.Add(strVal);
                }
                sb.AppendLine("| " + string.Join(" | ", cells) + " |");
            }

            // 4. 如果行数超过限制，添加备注
            if (dt.Rows.Count > rowCount)
            {
                // This note appears only when rows were omitted; the leading "\n" leaves a blank
                // line so the quote block is not parsed as part of the table.
                sb.AppendLine("\n> [!IMPORTANT]");
                sb.AppendLine($"> 以上仅展示前 {rowCount} 行数据。");
            }

            return sb.ToString();
        }
    }
}
