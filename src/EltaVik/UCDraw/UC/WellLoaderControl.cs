/*
 * Lets the user match each field of the model's current data type to a column of the raw file
 * table, and previews the current table below. UpdateView rebuilds both grids from Model and
 * restores saved connections; GetConnections reads the matches back as ShapeConnection pairs,
 * skipping unmatched fields. The three buttons are exposed for the host to wire up.
 */
using System.Data;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 数据列匹配控件：字段（左）对应文件数据列（右），下方预览当前数据表
    /// </summary>
    public class WellLoaderControl : UserControl
    {
        private readonly DataGridView mapGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly DataGridView previewGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        /// <summary>
        /// Choice column of the match grid; its items are refilled from the raw table's column
        /// names on each UpdateView.
        /// </summary>
        private readonly DataGridViewComboBoxColumn columnChoice = new DataGridViewComboBoxColumn { HeaderText = "数据列" };

        public Button OpenButton { get; } = new Button { Text = "选择文件", AutoSize = true };
        public Button MatchButton { get; } = new Button { Text = "匹配列", AutoSize = true };
        public Button ImportButton { get; } = new Button { Text = "导入", AutoSize = true };
        public DataLoaderModel Model { get; set; }

        public WellLoaderControl()
        {
            mapGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "字段", ReadOnly = true });
            mapGrid.Columns.Add(columnChoice);
            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 150 };
            split.Panel1.Controls.Add(mapGrid);
            split.Panel2.Controls.Add(previewGrid);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Control[] { OpenButton, MatchButton, ImportButton });
            Controls.Add(split);
            Controls.Add(bar);
        }

        /// <summary>
        /// Empty when no model is set, which also makes UpdateView add no rows.
        /// </summary>
        public List<string> GetConnectionsLeftItems() => Model == null ? new List<string>() : DataLoaderModel.FieldNames(Model.CurrentDataType);

        public List<string> GetConnectionsRightItems()
        {
            DataTable table = Model?.GetRawTable();
            return table == null ? new List<string>() : table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
        }

        /// <summary>
        /// 表格中已选数据列的字段连接
        /// </summary>
        public List<ShapeConnection> GetConnections()
        {
            // Column 0 holds the field, column 1 the chosen data column; a blank choice means the
            // field is left unmatched.
            return mapGrid.Rows.Cast<DataGridViewRow>()
                .Where(r => !string.IsNullOrEmpty(r.Cells[1].Value as string))
                .Select(r => new ShapeConnection((string)r.Cells[0].Value, (string)r.Cells[1].Value)).ToList();
        }

        public void UpdateView()
        {
            mapGrid.Rows.Clear();
            columnChoice.Items.Clear();
            // An empty first item lets a field stay unmatched.
            columnChoice.Items.Add(string.Empty);
            columnChoice.Items.AddRange(GetConnectionsRightItems().ToArray());
            foreach (string field in GetConnectionsLeftItems())
            {
                string column = Model.Connections?.FirstOrDefault(c => c.LeftShape == field)?.RightShape;
                // A saved column that is no longer among the choices, for example after loading a
                // different file, is shown as blank instead, since a combo cell value must be one
                // of its items.
                mapGrid.Rows.Add(field, columnChoice.Items.Contains(column) ? column : string.Empty);
            }
            previewGrid.DataSource = Model?.GetCurrentTable();
        }
    }
}
