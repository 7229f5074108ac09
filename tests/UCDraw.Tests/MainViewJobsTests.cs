/*
 * Drives the main window's file, drawing, zoom and save jobs on the shared MainView host, then
 * checks the results through the engine's own queries rather than by reading pixels. TreeLayers
 * and ElementCount read the state back, WriteMap supplies a known two-layer map, and the local
 * Click overload feeds raw screen pixels to the drawer's mouse handlers. Each test starts from the
 * empty view the host builds, so a test that needs a document first calls OpenFile or NewFile.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    // The user's jobs on the main window, driven as Program.cs joins it: a host Form holding MainView(viewTypeWorld).
    public class MainViewJobsTests : MainViewHost
    {
        /// <summary>
        /// Depth-first, parent before children, collecting FullPath so two calls can be compared as
        /// ordered lists.
        /// </summary>
        private List<string> TreeLayers()
        {
            var tree = Tree.TreeControl;
            var paths = new List<string>();
            void Walk(TreeNodeCollection nodes) { foreach (TreeNode n in nodes) { paths.Add(n.FullPath); Walk(n.Nodes); } }
            Walk(tree.Nodes);
            return paths;
        }

        /// <summary>
        /// Counts "&lt;Item&gt;" tags in the engine's element statistic, so the result is right
        /// only if each element writes exactly one such tag.
        /// </summary>
        private int ElementCount() =>
            Regex.Matches(Geo.Statisc(null, true, (int)MainViewBottomType.Element, 0), "<Item>").Count;

        /// <summary>
        /// Unlike the base Click, x and y here are screen pixels, not map coordinates; down and up
        /// land on one point with no move between, and a named handler such as
        /// Drawer_MouseDoubleClick is then called with a click count of 2.
        /// </summary>
        private void Click(string handler, int x, int y)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            Call(Drawer, "Drawer_MouseDown", Drawer, e);
            Call(Drawer, "Drawer_MouseUp", Drawer, e);
            if (handler != null) Call(Drawer, handler, Drawer, new MouseEventArgs(MouseButtons.Left, 2, x, y, 0));
        }

        /// <summary>
        /// Two elements in all: closed polyline F1 (300 by 400) in the nested layer 地层\断层 and point
        /// W1 in 井位, so ElementCount gives 2 after opening.
        /// </summary>
        private string WriteMap()
        {
            string file = Path.Combine(dir, "map.kev");
            File.WriteAllText(file, "EltaVikDoc 1\nCurrent 地层\\断层\n\nLayer M 地层\\断层\n\nPline.F1\nClosed\n0,0\n300,0\n300,400\n0,400\n\n"
                + "Layer M 井位\n\nPoint.W1\n100,200,5\n");
            return file;
        }

        /// <summary>
        /// Before any document is open, a refused file must leave title, tree, Geo and the element
        /// toolbar exactly as the bare view had them.
        /// </summary>
        [Fact]
        public void OpenFile_ShowsItsLayers_MissingFileRefused()
        {
            string missing = Path.Combine(dir, "none.kev");
            string title = view.Text;
            var tree = TreeLayers();
            Assert.False(view.OpenFile(missing));
            Assert.Equal(title, view.Text);
            Assert.Equal(tree, TreeLayers());
            Assert.Null(Geo);
            Assert.False(((ToolStrip)Field(view, "tspElement")).Enabled);

            string file = WriteMap();
            Assert.True(view.OpenFile(file));
            Application.DoEvents();
            var layers = TreeLayers();
            Assert.Contains("图层\\地层\\断层", layers);
            Assert.Contains("图层\\井位", layers);
            // An opened file titles the view with its file name only, while NewFile below shows
            // the full path.
            Assert.Equal("map.kev", view.Text);
            Assert.Equal(2, ElementCount());
        }

        /// <summary>
        /// A new document holds only the root and a layer named "0", and enables element editing at
        /// once.
        /// </summary>
        [Fact]
        public void NewFile_HasLayerZero_TitleAndElementToolbar()
        {
            string file = Path.Combine(dir, "new.kev");
            Assert.True(view.NewFile(file));
            Application.DoEvents();
            Assert.Equal(new[] { "图层", "图层\\0" }, TreeLayers());
            Assert.Equal(file, view.Text);
            Assert.True(((ToolStrip)Field(view, "tspElement")).Enabled);
            Assert.Equal(0, ElementCount());
        }

        [Fact]
        public void CurveTool_MouseClicksThenDoubleClick_MakesCurve()
        {
            view.NewFile(Path.Combine(dir, "c.kev"));
            Press(view, "tsbCurveAdd");
            Click(null, 100, 100);
            Click(null, 200, 120);
            // The first two clicks place vertices; the double-click handler ends the curve, which
            // lands in layer "0".
            Click("Drawer_MouseDoubleClick", 250, 220);
            Assert.Equal(1, ElementCount());
            string data = "";
            Assert.Equal(1, Geo.LayerGetCurves("0", ref data));
            long pos = 0;
            Assert.True(Geo.SelectGetElement(ref data, ref pos));
            Assert.True(pos > 0);
        }

        [Fact]
        public void PointTool_SelectDeleteUndoRedo_CountFollows()
        {
            view.NewFile(Path.Combine(dir, "p.kev"));
            Press(view, "tsbPointAdd");
            Click(null, 300, 300);
            Assert.Equal(1, ElementCount());

            // The point is selected by clicking where it was placed, and the drawer's context menu
            // deletes it.
            Press(view, "tsbSelect");
            Click(null, 300, 300);
            Assert.Equal(1, Geo.SelectGetCount());
            Press(Drawer, "deleteMenuItem");
            Assert.Equal(0, ElementCount());

            Press(view, "undoButton");
            Assert.Equal(1, ElementCount());
            Press(view, "redoButton");
            Assert.Equal(0, ElementCount());
        }

        [Fact]
        public void ZoomInOut_ChangeScale_ViewAllShowsWholeMap()
        {
            view.OpenFile(WriteMap());
            var geo = Geo;
            double s0 = geo.GetScaleX();
            Press(view, "btnZoomIn");
            // Worked trace: zoom in halves the scale to s0/2, and the two zoom-outs double it
            // twice, giving s0*2.
            Assert.Equal(s0 / 2, geo.GetScaleX(), 6);
            Press(view, "btnZoomOut");
            view.ToolZoomOut();
            Assert.Equal(s0 * 2, geo.GetScaleX(), 6);

            view.ToolZoomIn();
            view.ToolZoomIn();
            view.ToolZoomIn();
            Press(view, "tsbViewAll");
            double l = 0, t = 0, r = 0, b = 0;
            geo.GetRealViewRect(ref l, ref t, ref r, ref b);
            // The map spans x 0..300 and y 0..400 with y growing upward, so the view's top must be
            // at least 400 and its bottom at most 0.
            Assert.True(l <= 0 && r >= 300 && b <= 0 && t >= 400, $"{l},{t},{r},{b}");
            // The scale shown right after opening is the view-all scale.
            Assert.Equal(s0, geo.GetScaleX(), 6);
        }

        [Fact]
        public void SaveTo_ThenReopen_SameLayersAndElements()
        {
            view.OpenFile(WriteMap());
            view.ToolAddPoint();
            Click(null, 400, 300);
            string copy = Path.Combine(dir, "copy.dfd");
            // The added point makes three elements, and SaveTo retitles the view with the copy's
            // file name.
            Assert.True(view.SaveTo(copy));
            Assert.Equal("copy.dfd", view.Text);
            var layers = TreeLayers();

            // Opening another document first ensures the reopened tree comes from the copy rather
            // than from what was already loaded.
            view.NewFile(Path.Combine(dir, "other.kev"));
            Assert.True(view.OpenFile(copy));
            Application.DoEvents();
            Assert.Equal(layers, TreeLayers());
            Assert.Equal(3, ElementCount());
            string data = "";
            Assert.True(Geo.GetDataByLayer("井位", ref data));
            Assert.Contains("W1", data);
        }
    }
}
