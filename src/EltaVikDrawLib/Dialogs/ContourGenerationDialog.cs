/*
 * Turns the engine's contour settings text into a two-column grid of names and editable values,
 * then rebuilds the text from the grid; line order is kept and blank lines are dropped.
 */
namespace EltaVikDrawLib
{
    /// <summary>
    /// 生成等值线: shows the engine's contour settings of the selected surface, one "name=value"
    /// per line, lets the user edit the values and hands the edited text back.
    /// </summary>
    public class ContourGenerationDialog : Form
    {
        private readonly DataGridView grid = new DataGridView
        {
            Width = 360, Height = 240, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public ContourGenerationDialog(EltaVikXY geo)
        {
            grid.Columns.Add("name", "参数");
            grid.Columns.Add("value", "值");
            grid.Columns[0].ReadOnly = true;
            var info = geo.Sigma_GetInfoStringForCreatingContour() ?? string.Empty;
            foreach (var line in info.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Splits at the first '=', so "a=b=c" gives name "a" and value "b=c"; a line
                // without '=' becomes a value-only row with a blank name.
                int eq = line.IndexOf('=');
                if (eq < 0)
                    grid.Rows.Add(string.Empty, line);
                else
                    grid.Rows.Add(line.Substring(0, eq), line.Substring(eq + 1));
            }
            DialogLayout.Build(this, "生成等值线", (null, grid));
        }

        public string GetInfomationString()
        {
            // Commits a cell still being edited, or its text would be missed.
            grid.EndEdit();
            var lines = grid.Rows.Cast<DataGridViewRow>().Select(r =>
            {
                var name = r.Cells[0].Value as string;
                // A cleared cell is null and becomes an empty string, so such a row comes back as
                // "name=".
                var value = Convert.ToString(r.Cells[1].Value);
                return string.IsNullOrEmpty(name) ? value : name + "=" + value;
            });
            // Lines are joined with CRLF and no trailing break, whatever separators the original
            // used.
            return string.Join("\r\n", lines);
        }
    }
}
