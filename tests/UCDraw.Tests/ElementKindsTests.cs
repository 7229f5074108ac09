/*
 * Checks how element heads change what the viewer's jobs do. A selected Border feeds the Delaunay
 * and Voronoi calls, whose curves must stay within it and off the fault. Grouping changes what a
 * click selects, and groups survive save and reopen. Well selection reaches the Sec area form, and
 * a library symbol file is drawn into an image.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EltaVikDrawLib;
using NetTopologySuite.Geometries;
using SigmaDrawerElement;
using UCDraw.Editor;
using Xunit;

namespace UCDraw.Tests
{
    // Faults, boundaries and wells named by their heads, groups and library symbols, through the jobs that branch on them.
    public class ElementKindsTests : MainViewHost
    {
        /// <summary>
        /// B1 is a 1000 square. P1 to P7 and the Well W1 lie inside it, X lies outside at x 1500,
        /// and F1 is a three-node fault on its own layer.
        /// </summary>
        private const string Map = "EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nBorder.B1\n0,0\n1000,0\n1000,1000\n0,1000\n0,0\n\n"
            + "Point.P1\n150,150,1\n\nPoint.P2\n800,120,1\n\nPoint.P3\n850,850,1\n\nPoint.P4\n120,820,1\n\nPoint.P5\n500,600,1\n\nPoint.P6\n300,450,1\n\nPoint.P7\n700,400,1\n\n"
            + "Well.W1\n600,200,2\n\nPoint.X\n1500,200,3\n\nLayer M 断层\n\nFault.F1\n400,200\n450,500\n420,800\n";

        private static readonly System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;
        // The context menu opening: (组合 enabled, 取消组合 enabled).
        private (bool, bool) GroupItems()
        {
            // Runs the menu's opening handler first, so that the items' Enabled state reflects the
            // current selection when it is read.
            Call(Drawer, "ctmCommon_Opening", Field(Drawer, "ctmCommon"), new CancelEventArgs());
            return (((ToolStripItem)Field(Drawer, "tsmiMakeGroup")).Enabled, ((ToolStripItem)Field(Drawer, "tsmiUnGroup")).Enabled);
        }

        private Geometry[] Curves(string layer)
        {
            string data = "";
            Geo.LayerGetCurves(layer, ref data);
            // Reads every curve of the layer back as line strings. The first two comma values of
            // each node row are X and Y, parsed with the invariant culture.
            return new DrawerElementHelp().DeserializeList(data).Select(p => (Geometry)new GeometryFactory().CreateLineString(((DrawerPline)p.Element).Coordinate
                .Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(',')).Select(v => new Coordinate(double.Parse(v[0], Inv), double.Parse(v[1], Inv))).ToArray())).ToArray();
        }

        [Fact]
        public void DelaunayAndVoronoiTools_OnSelectedBorder_AddTrianglesAndCellsThatKeepToTheFault()
        {
            var fault = new GeometryFactory().CreateLineString(new[] { new Coordinate(400, 200), new Coordinate(450, 500), new Coordinate(420, 800) });
            var area = new GeometryFactory().CreatePolygon(new[] { new Coordinate(0, 0), new Coordinate(1000, 0), new Coordinate(1000, 1000), new Coordinate(0, 1000), new Coordinate(0, 0) });
            // the viewer's calls behind MainView.ToolDelaunay, ToolDelaunayConstraint, ToolVoronoi and ToolVoronoi2 (which only add a message on 0)
            foreach (var (tool, layer) in new[] { ("CreateDelaunay", "Delaunay"), ("CreateDelaunayConstraint", "Delaunay"), ("CreateVoronoi", "Voronoi"), ("CreateVoronoi2", "Voronoi") })
            {
                string map = OpenMap(Map);
                Press(view, "tsbSelect");
                // The click at (0,500) lies on B1's left edge and selects the border the tools
                // work inside; each loop reopens the map, so earlier output is not counted.
                Click(0, 500);
                Assert.True((int)Call(view.ViewControl, tool) > 0, tool);
                var made = Curves(layer);
                // Voronoi must give exactly seven cells, as many as P1 to P7. Delaunay must give
                // more than seven triangles.
                Assert.True(layer == "Voronoi" ? made.Length == 7 : made.Length > 7, tool + " " + made.Length);
                Assert.All(made, c => Assert.True(area.Buffer(1e-6).Covers(c), tool));
                if (layer == "Delaunay")
                    Assert.All(made, c => Assert.False(new GeometryFactory().CreatePolygon(c.Coordinates).Buffer(-1e-3).Intersects(fault), tool));
                view.SaveFile();
                Assert.Contains("Layer M " + layer, File.ReadAllText(map));
            }
        }

        [Fact]
        public void GroupThenUngroup_ChangesWhatAClickSelectsAndMoves()
        {
            OpenMap("EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nPoint.A\n0,0,0\n\nPoint.B\n50,0,0\n\nPoint.C\n100,100,0\n");
            Press(view, "tsbSelect");
            // The box from (-10,10) to (60,-10) takes A and B but not C at (100,100).
            Mouse(-10, 10, 60, -10);
            Assert.Equal((true, false), GroupItems());
            Press(Drawer, "tsmiMakeGroup");
            // The click at (100,50) is away from all three points. Clicking A afterwards must
            // bring in the whole group.
            Click(100, 50);
            Click(0, 0);
            Assert.Equal(2, Geo.SelectGetCount());
            Assert.Equal((true, true), GroupItems());
            // Dragging from B at (50,0) to (50,50) moves the group, so A goes from (0,0) to near
            // (0,50).
            Mouse(50, 0, 50, 50);
            var a = (DrawerPoint)DrawerElementHelp.Deserialize(Geo.GetElementByPosition(Geo.FindPointByInfo("A", 0, 50, "0"))).Element;
            Assert.InRange(a.Y, 45, 55);

            Press(Drawer, "tsmiUnGroup");
            Click(100, 20);
            Click(0, 50);
            Assert.Equal(1, Geo.SelectGetCount());
            Assert.Equal((false, false), GroupItems());
        }

        [Fact]
        public void Group_KeptInTheSavedFile_PastedCopyIsAGroupOfItsOwn()
        {
            string map = OpenMap("EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nPoint.A\n0,0,0\n\nPoint.B\n50,0,0\n\nPoint.C\n100,100,0\n");
            Geo.Select_ByNames("A;B");
            Geo.Select_CreateGroup();
            view.SaveFile();
            Assert.True(view.OpenFile(map));
            Press(view, "tsbSelect");
            Click(0, 0);
            Assert.Equal(2, Geo.SelectGetCount());
            Geo.Copy();
            // If the pasted copy had joined the original group, selecting A would take four
            // elements instead of two.
            Geo.Paste();
            Click(100, 50);
            Click(0, 0);
            Assert.Equal(2, Geo.SelectGetCount());
        }

        [Fact]
        public void KindsByHead_WellInRangeReachesSec_HeadsSavedBack()
        {
            string map = OpenMap(Map);
            Press(view, "tsbSelect");
            Click(0, 500);
            Assert.Equal((int)DrawElementType.Dmt, Geo.Select_GetKindOfSelectedElement());
            Press(Drawer, "WellSelectRange");
            // W1 is the only element with the Well head, so the range selection picks it alone.
            Assert.Equal(1, Geo.SelectGetCount());
            Assert.Equal((int)DrawElementType.Well, Geo.Select_GetKindOfSelectedElement());
            Press(Drawer, "SecReservesArea");
            var sec = (Form)Field(Drawer, "SecAutoAreaForm");
            Assert.Equal("W1", ((IList)Field(sec, "wellNodes")).Cast<DataNode>().Single().Name);
            sec.Close();

            view.SaveFile();
            string text = File.ReadAllText(map);
            Assert.Contains("Border.B1", text);
            Assert.Contains("Fault.F1", text);
            Assert.Contains("Well.W1", text);
            Assert.DoesNotContain("Pline.", text);
        }

        [Fact]
        public void LibrarySymbol_DrawnFromItsFileIntoTheBox()
        {
            File.WriteAllText(Path.Combine(dir, "tri.kev"), "EltaVikDoc 1\n\nLayer M 0\n\nPline.t\n0,0\n10,0\n5,8\n0,0\n");
            string remark = "";
            Assert.True(EltaVikXY.InitLibrary(dir, ref remark));
            var mark = new LibraryMarkItem { Id = "tri.kev" };
            MarkLibrary.GenerateLibraryImage(new[] { mark });
            var bmp = (Bitmap)mark.Image;
            // Row 25 across the first 50 columns must hold at least one drawn pixel: not
            // transparent, with red below 100.
            Assert.Contains(Enumerable.Range(0, 50).Select(x => bmp.GetPixel(x, 25)), p => p.A > 0 && p.R < 100);
        }
    }
}
