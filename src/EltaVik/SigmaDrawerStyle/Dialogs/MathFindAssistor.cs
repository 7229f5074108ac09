/*
 * Asks for a layer and a Z range in a modal dialog, then reads that layer's elements as JSON
 * through the geo document. It keeps the points whose Z lies in the range, both ends included, and
 * binds them to the grid as a name/X/Y/Z table. Cancelling leaves the grid as it was. A failed
 * read or an empty list still replaces the grid's data, with an empty table.
 */
using System.Data;
using DevExpress.XtraGrid;
using EltaVikDrawLib;
using SigmaDrawerElement;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>筛选: lists the points of a layer whose Z lies in the range asked for in the statistics grid.</summary>
    public class MathFindAssistor
    {
        public void Execute(EltaVikXY geo, GridControl grid)
        {
            var layer = DialogLayout.Choice(DialogLayout.LayerNames(geo));
            var zMin = DialogLayout.Number(0, 4);
            var zMax = DialogLayout.Number(10000, 4);
            using (var form = new Form())
            {
                DialogLayout.Build(form, "筛选", ("图层:", layer), ("Z 最小值:", zMin), ("Z 最大值:", zMax));
                // The check returns a message when no layer is chosen, then when the range is
                // reversed; null means the input is accepted.
                DialogLayout.Validate(form, () => layer.SelectedIndex < 0 ? "请选择图层" : zMax.Value < zMin.Value ? "最大值不能小于最小值" : null);
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }
            var table = new DataTable("ROOT");
            table.Columns.Add("名称", typeof(string));
            table.Columns.Add("X", typeof(double));
            table.Columns.Add("Y", typeof(double));
            table.Columns.Add("Z", typeof(double));
            string json = string.Empty;
            if (geo.GetDataByLayer(layer.Text, ref json))
            {
                foreach (var prop in new DrawerElementHelp().DeserializeList(json) ?? new List<DrawerElementProperty>())
                {
                    // The decimal bounds are cast to double before comparing, so with 0 and 10000
                    // a point at Z 10000 is kept and one at 10000.5 is not. Elements that are not
                    // points are skipped.
                    if (prop.Element is DrawerPoint p && p.Z >= (double)zMin.Value && p.Z <= (double)zMax.Value)
                        table.Rows.Add(p.Name, p.X, p.Y, p.Z);
                }
            }
            grid.DataSource = table;
        }
    }
}
