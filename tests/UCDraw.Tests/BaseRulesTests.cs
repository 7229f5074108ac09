/*
 * Unit tests for several small helpers: page-list parsing, tab-separated CSV export that skips
 * columns, key filtering for numeric text boxes, Markdown table output with a row limit, and a
 * save-and-load round trip of the section settings. Each test builds its own input and checks the
 * result directly. The last test writes to the shared settings singleton and deletes
 * SECConfig.json from the base directory afterwards.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EltaVik.UCDraw;
using EltaVik.UCDraw.Tool;
using Xunit;

namespace UCDraw.Tests
{
    public class BaseRulesTests
    {
        [Fact]
        public void PageList_ReadsSinglesAndRanges_AndRejectsBadToken()
        {
            var pages = new List<int>();
            // "3-5" expands to 3, 4 and 5 after the single 1; a token that is not a number, or a
            // range with no start such as "-2", makes Parse return false.
            Assert.True(PageParser.Parse("1,3-5", pages));
            Assert.Equal(new[] { 1, 3, 4, 5 }, pages);
            Assert.False(PageParser.Parse("2,x", new List<int>()));
            Assert.False(PageParser.Parse("-2", new List<int>()));
        }

        [Fact]
        public void CsvExport_LeavesOutIgnoredColumns()
        {
            var table = new DataTable();
            table.Columns.Add("Position");
            table.Columns.Add("Name");
            table.Columns.Add("Z", typeof(double));
            table.Rows.Add("12", "W1", 3.5);
            string path = Path.GetTempFileName();
            // Index 0 names the ignored column, so Position is left out; the expected lines show a
            // leading sep= line giving the tab separator, then the header and the tab-joined
            // values.
            Assert.True(DataTableExporter.ExportCsv(table, path, new[] { 0 }));
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(new[] { "sep=\t", "Name\tZ", "W1\t3.5" }, lines);
            File.Delete(path);
        }

        [Fact]
        public void NumericInput_PositiveIntegerRefusesMinusAndPoint()
        {
            var positive = new NumericInputValidator(NumericInputValidator.Type.PositiveInteger);
            var decimals = new NumericInputValidator();
            bool Handled(NumericInputValidator v, char c)
            {
                var e = new KeyPressEventArgs(c);
                // The handler is called with a null sender, and only e.Handled is read: true means
                // the key is refused.
                v.TextBox_KeyPress(null, e);
                return e.Handled;
            }
            Assert.True(Handled(positive, '-'));
            Assert.True(Handled(positive, '.'));
            Assert.False(Handled(positive, '7'));
            Assert.False(Handled(decimals, '.'));
            Assert.True(Handled(decimals, 'a'));
        }

        [Fact]
        public void MarkdownTable_RoundsEscapesAndNotesCutRows()
        {
            var table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Z", typeof(double));
            table.Rows.Add("a|b", 3.14159);
            table.Rows.Add(null, 1.0);
            table.Rows.Add("c", 2.0);
            // With 2 passed, only the first 2 rows appear and a closing note says so (row c is
            // dropped); numbers show two decimals, a pipe inside a value is escaped as \| and a
            // null cell reads NULL.
            string md = table.ToMarkdownTable(2);
            Assert.Contains("| Name | Z |", md);
            Assert.Contains("| a\\|b | 3.14 |", md);
            Assert.Contains("| NULL | 1.00 |", md);
            Assert.DoesNotContain("| c |", md);
            Assert.Contains("以上仅展示前 2 行数据", md);
        }

        [Fact]
        public void SecSettings_SavedAndLoadedBack()
        {
            SecConfigManager.Instance.Width = 123;
            SecConfigManager.Instance.ColorPUD = "#123456";
            SecConfigManager.Saves();
            // Width is changed before Loads, so the assert proves that 123 comes back from the
            // saved file and is not just left in memory.
            SecConfigManager.Instance.Width = 1;
            SecConfigManager.Loads();
            Assert.Equal(123, SecConfigManager.Instance.Width);
            Assert.Equal("#123456", SecConfigManager.Instance.ColorPUD);
            File.Delete(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SECConfig.json"));
        }
    }
}
