/*
 * Selects a layer node in the tree, invokes the crossing-statistics menu handler directly, and
 * reads the rows it puts into the bottom grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EltaVikDrawLib;
using UCDraw;
using Xunit;

namespace UCDraw.Tests
{
    // Layer tree 统计 ▸ 交点统计 as Program.cs joins MainView: crossings of the layer's curves reach the statistic grid.
    public class StatisticsTests : MainViewHost
    {
        [Fact]
        public void CrossPoints_CurvesOfLayerCross_NoCrossingGivesEmptyGrid()
        {
            // L1 (0,0 to 300,400) and L2 (0,400 to 300,0) cross at 150,200; L3 at x=400 lies
            // beyond both. In 空, A and B run parallel at y=0 and y=5, so they never meet.
            OpenMap("EltaVikDoc 1\nCurrent 测线\n\nLayer M 测线\n\nPline.L1\n0,0\n300,400\n\nPline.L2\n0,400\n300,0\n\n"
                + "Pline.L3\n400,0\n400,400\n\nLayer M 空\n\nPline.A\n0,0\n10,0\n\nPline.B\n0,5\n10,5\n");
            var tree = Tree;
            var grid = (DevExpress.XtraGrid.GridControl)Field(view, "dgvStatics");
            var click = typeof(LayerTree).GetMethod("CrossPointStatisticsToolStripMenuItem_Click", All);

            tree.TreeControl.SelectedNode = tree.TreeControl.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "测线");
            click.Invoke(tree, new object[] { null, EventArgs.Empty });
            // Each row becomes "name X,Y", where the name joins the two crossing curves.
            var rows = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["名称"] + " " + r["X"] + "," + r["Y"]);
            Assert.Equal(new[] { "L1-L2 150,200" }, rows);

            tree.TreeControl.SelectedNode = tree.TreeControl.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "空");
            click.Invoke(tree, new object[] { null, EventArgs.Empty });
            // With no crossings the handler leaves the grid without a data source rather than
            // giving it an empty table.
            Assert.Null(grid.DataSource);
        }
    }
}
