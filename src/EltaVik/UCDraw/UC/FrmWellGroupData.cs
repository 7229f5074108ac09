/*
 * Shows, read-only, the well-group branch records decoded from a JSON array into WellGroupDataItem
 * rows, with Chinese column headers put on after binding.
 */
using Newtonsoft.Json;

namespace EltaVik.UCDraw.UC
{
    /// <summary>井组数据: the branch table of the well groups, from the engine's JSON list.</summary>
    public class FrmWellGroupData : Form
    {
        public FrmWellGroupData(string json)
        {
            Text = "井组数据";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 420);
            // Blank text and a JSON literal null both give an empty list, so the grid always gets
            // a non-null source.
            var items = string.IsNullOrWhiteSpace(json) ? new List<WellGroupDataItem>()
                : JsonConvert.DeserializeObject<List<WellGroupDataItem>>(json) ?? new List<WellGroupDataItem>();
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = items };
            string[] headers = { "井名", "分支起点", "起点X", "起点Y", "分支终点", "终点X", "终点Y", "偏距长度", "偏距", "分支长度", "夹角" };
            // Columns are generated from the item's properties during binding, so headers are
            // applied afterwards and by position; extra columns keep their property names.
            grid.DataBindingComplete += (s, e) =>
            {
                for (int i = 0; i < grid.Columns.Count && i < headers.Length; i++)
                    grid.Columns[i].HeaderText = headers[i];
            };
            Controls.Add(grid);
        }
    }
}
