/*
 * Drives the main window's data jobs on a two-layer map: point table import, element statistics
 * with CSV export, find and replace, layer status with undo and rename, and a layer's curve style
 * edited in the property panel. Handlers are called directly by reflection with hand-made event
 * arguments. Each result is checked in what the engine reports back, through Elements, GetLayers
 * or GetLayerStyleData.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EltaVik.UCDraw.Tool;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    // Data jobs of the main window (import, statistics, find/replace, layer tree, layer style), driven as Program.cs joins MainView.
    public class MainViewDataJobsTests : MainViewHost
    {
        /// <summary>
        /// Each test starts with 地层\断层 holding the curve F1, and with 井位, the current layer,
        /// holding W1 and W2.
        /// </summary>
        public MainViewDataJobsTests()
        {
            OpenMap("EltaVikDoc 1\nCurrent 井位\n\nLayer M 地层\\断层\n\nPline.F1\n0,0\n300,0\n300,400\n\n"
                + "Layer M 井位\n\nPoint.W1\n100,200,5\n\nPoint.W2\n150,250,6\n");
        }

        /// <summary>
        /// FullPath joins node texts with a backslash from the root 图层, so a nested layer is found
        /// by a path such as 地层\断层.
        /// </summary>
        private TreeNode Node(string path) =>
            Tree.TreeControl.Nodes[0].TraverseTreeNode().First(n => n.FullPath == "图层\\" + path);

        // Elements of the document as the engine's element statistics give them.
        private XElement[] Elements() =>
            XDocument.Parse(Geo.Statisc(null, true, (int)MainViewBottomType.Element, 0)).Root.Elements("Item").ToArray();

        [Fact]
        public void ImportPointTable_MappedColumnsLand_RequiredNoneRefused()
        {
            string table = Path.Combine(dir, "pts.txt");
            // The first row is comma-separated and the second uses spaces and a tab, with a blank
            // line between them. The import below expects both to yield a name, X, Y and Z.
            File.WriteAllText(table, "P1,10,20,30\n\nP2  40 50\t60\n");
            using var dlg = new ImportFileDialog { GeoObj = Geo };
            dlg.Show(host);
            ((TextBox)Field(dlg, "txtFilePath")).Text = table;
            var grid = Call(dlg, "ReadDataFromFile", table, 0, -1);
            // The cleaned grid goes into lastGridData before the two load calls run.
            dlg.GetType().GetField("lastGridData", All).SetValue(dlg, Call(dlg, "ClearEmptyColumn", grid));
            Call(dlg, "LoadGirdData");
            Call(dlg, "LoadPropertyGrid");
            var tree = (TreeView)Field(dlg, "chkaddtvPointCurve");
            var pointNode = tree.Nodes[0].Nodes[0];
            Assert.Equal("点类信息", pointNode.Text);
            pointNode.Checked = true;

            var rows = ((DataGridView)Field(dlg, "dgvProperty")).Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value);
            // Columns count from 1: the name comes from column 1, X from 2 and Z from 4. Y is
            // first set to 无, which leaves the form incomplete.
            rows["名称"].Cells[1].Value = "1";
            rows["X"].Cells[1].Value = "2";
            rows["Y"].Cells[1].Value = "无";
            rows["Z"].Cells[1].Value = "4";
            var map = (System.Collections.IDictionary)dlg.GetType().GetField("Map", All).GetValue(null);
            // The second slot receives the message from IsFormComplete's out parameter.
            var args = new object[] { map[ImportDataType.PointClass], null };
            Assert.False((bool)Call(dlg, "IsFormComplete", args));
            Assert.Equal("Y 为必选项", args[1]);

            rows["Y"].Cells[1].Value = "3";
            Call(dlg, "btnImport_Click", dlg, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            var got = Elements().Where(e => (string)e.Element("Name") is "P1" or "P2")
                .Select(e => $"{e.Element("Name").Value} {e.Element("Layer").Value} {e.Element("X").Value},{e.Element("Y").Value},{e.Element("Z").Value}");
            // The row P1,10,20,30 lands as P1 at (10,20,30) in 井位, the current layer, and the
            // space-separated row does likewise.
            Assert.Equal(new[] { "P1 井位 10,20,30", "P2 井位 40,50,60" }, got);
        }

        [Fact]
        public void ElementStatistics_RowsOfLayer_CsvWithoutPosition()
        {
            Tree.TreeControl.SelectedNode = Node("井位");
            Call(Tree, "elementStatToolStripMenuItem_Click", null, EventArgs.Empty);
            var table = (System.Data.DataTable)((DevExpress.XtraGrid.GridControl)Field(view, "dgvStatics")).DataSource;
            Assert.Equal(new[] { "W1", "W2", "合计" }, table.Rows.Cast<System.Data.DataRow>().Select(r => r["名称"]));

            string csv = Path.Combine(dir, "stat.csv");
            // The Position column is left out of the file, and the total row counts no curves and
            // two points.
            Assert.True((bool)Call(view, "ExportGrid2Csv", Field(view, "dgvStatics"), csv, "Position"));
            var lines = File.ReadAllLines(csv);
            Assert.Equal("序号,名称,类型,层位,所用符号,实际长度,面积,方位角,X,Y,Z", lines[0]);
            Assert.Equal(new[] { "1,W1,点,井位,,,,,100,200,5", "2,W2,点,井位,,,,,150,250,6", "3,合计,曲线:0点:2,,,0,0,,,," }, lines.Skip(1));
        }

        [Fact]
        public void FindReplace_FindNextThenReplaceAll_RenamesInDocument()
        {
            view.ToolFind(true);
            using var dlg = Application.OpenForms.OfType<FindReplaceDialog>().Last();
            ((TextBox)Field(dlg, "findContentInReplaceTextBox")).Text = "W2";
            ((TextBox)Field(dlg, "replaceContentTextBox")).Text = "井2";
            // Find next selects the single match W2 before replace all renames it.
            Call(dlg, "FindNextButton_Click", null, EventArgs.Empty);
            Assert.Equal(1, Geo.SelectGetCount());
            Call(dlg, "ReplaceAllButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "F1", "W1", "井2" }, Elements().Select(e => e.Element("Name").Value));
        }

        [Fact]
        public void LayerTree_StatusAndRename_ReachEngine_EmptyLabelRefused()
        {
            Node("井位").Checked = true;
            Call(Tree, "tsbViewNotEdit_Click", null, EventArgs.Empty);
            // The number before the bar is the layer's status: 1 after the view-not-edit button, 2
            // after not-view-not-edit, and 0 for an untouched layer.
            Assert.Contains("1|Layer:\\井位", Geo.GetLayers(true));
            Assert.Contains("0|Layer:\\地层\\断层", Geo.GetLayers(true));
            Node("井位").Checked = false;
            Node("地层\\断层").Checked = true;
            Call(Tree, "tsbNotViewNotEdit_Click", null, EventArgs.Empty);
            Assert.Contains("2|Layer:\\地层\\断层", Geo.GetLayers(true));
            // A change made after an undo leaves nothing to redo.
            Call(Tree, "tsbViewUndo_Click", null, EventArgs.Empty);
            Call(Tree, "tsbViewNotEdit_Click", null, EventArgs.Empty);
            // Undo takes back the 2 and the new change sets 1. Redo must then leave 1 in place
            // instead of bringing back 2.
            Call(Tree, "tsbViewRedo_Click", null, EventArgs.Empty);
            Assert.Contains("1|Layer:\\地层\\断层", Geo.GetLayers(true));

            var tv = Tree.TreeControl;
            var node = Node("地层\\断层");
            node.BeginEdit();
            var empty = new NodeLabelEditEventArgs(node, "  ");
            Call(Tree, "treeView_AfterLabelEdit", tv, empty);
            // A label of only spaces is cancelled, and the layer keeps its name.
            Assert.True(empty.CancelEdit);
            Assert.Contains("Layer:\\地层\\断层\r\n", Geo.GetLayers(false));
            node.BeginEdit();
            var rename = new NodeLabelEditEventArgs(node, "主断层");
            Call(Tree, "treeView_AfterLabelEdit", tv, rename);
            Assert.False(rename.CancelEdit);
            // Renaming replaces only the last part of the nested path.
            Assert.Contains("Layer:\\地层\\主断层\r\n", Geo.GetLayers(false));
            Assert.DoesNotContain("Layer:\\地层\\断层", Geo.GetLayers(false));
            var wells = Node("井位");
            wells.BeginEdit();
            Call(Tree, "treeView_AfterLabelEdit", tv, new NodeLabelEditEventArgs(wells, " 水井 "));
            // Surrounding spaces are trimmed from both the node text and the layer name.
            Assert.Equal("水井", wells.Text);
            Assert.Contains("Layer:\\水井\r\n", Geo.GetLayers(false));
        }

        [Fact]
        public void LayerStyle_AddCurveDecorationInPanel_ReachesLayer()
        {
            Call(Tree, "treeView_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(Node("地层\\断层"), MouseButtons.Left, 2, 0, 0));
            var panel = (PanelProperty)Field(view, "pnlProperty");
            // The double click loads that layer into the panel, and LayerName carries the Layer:\
            // prefix.
            Assert.Equal("Layer:\\地层\\断层", panel.LayerName);
            Call(panel, "tsmiLayerPropAddCurveProperty_Click", null, EventArgs.Empty);
            string curve = "", point = "";
            Assert.True(Geo.GetLayerStyleData("地层\\断层", ref curve, ref point));
            Assert.Contains("CurveProperty", curve);
            var item = Assert.Single(((ListView)Field(panel, "lsvLayer")).Items.Cast<ListViewItem>());

            view.PropertyVisible = true;
            // The panel is shown and messages are pumped so the grid has built its items before
            // the row is selected.
            Application.DoEvents();
            item.Selected = true;
            var grid = (PropertyGrid)Field(panel, "ppgLayer");
            var root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            GridItem width = null;
            // Searches the whole item tree depth first and keeps the first Width it meets.
            void Find(GridItem g) { foreach (GridItem c in g.GridItems) { if (c.PropertyDescriptor?.Name == "Width") width ??= c; Find(c); } }
            Find(root);
            width.PropertyDescriptor.SetValue(grid.SelectedObject, 3.5);
            // The value is set on the selected object first; the changed handler then carries it
            // to the layer's style in the engine.
            Call(panel, "ppgLayer_PropertyValueChanged", grid, new PropertyValueChangedEventArgs(width, 0.0));
            Assert.True(Geo.GetLayerStyleData("地层\\断层", ref curve, ref point));
            var style = new EltaVik.SigmaDrawerStyle.DrawerStyle();
            style.DeserializeCurve(curve);
            Assert.Equal(3.5, Assert.IsType<EltaVik.SigmaDrawerStyle.CurveProperty>(Assert.Single(style.CurveStyle.Properties)).Width);
        }
    }
}
