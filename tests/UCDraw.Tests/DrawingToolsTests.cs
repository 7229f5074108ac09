/*
 * Drives the map editor's drawing tools on small text maps through clicks, drags and menu items,
 * then checks the text that SaveFile writes back. Each test opens its map with OpenMap and reads
 * the saved file through Saved. Nodes pulls one curve's node rows out of that text. Answer must be
 * set up before the click that opens a coordinate dialog. Cancelled or refused steps are checked
 * by CanUndo staying false, or by the saved text staying the same.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UCDraw.Drawtool;
using Xunit;

namespace UCDraw.Tests
{
    // Drawing, clipping, calibration and per-element tools, from the main window's items to the saved file.
    public class DrawingToolsTests : MainViewHost
    {
        /// <summary>
        /// L1 is a horizontal line at y 500 from x 0 to 1000 with Z 100, and B1 is a closed square
        /// from 200 to 800. The input uses bare newlines, but every pattern below expects CRLF in
        /// the saved text.
        /// </summary>
        private const string Map = "EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nPline.L1\nZ 100\n0,500\n1000,500\n\n"
            + "Pline.B1\nClosed\n200,200\n800,200\n800,800\n200,800\n\nPoint.P1\n100,100,12\n\nPoint.P2\n600,600,-5\n";

        private string Saved(string map)
        {
            Assert.True(view.SaveFile());
            return File.ReadAllText(map);
        }

        // The nodes of the first curve of that name in the text form.
        private static double[][] Nodes(string text, string name) =>
            Regex.Match(text, Regex.Escape("Pline." + name) + @"\r\n(?:[A-Z].*\r\n)*((?:[-\d.]+,.*\r\n)+)").Groups[1].Value
                .Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();

        [Fact]
        public void ClipSignAndScaleBar_ChangeTheSavedMap_EmptyPicksNothing()
        {
            // C1 lies wholly outside the 内切 rectangle, C2 wholly inside the 外切 border: both are clipped away
            string map = OpenMap(Map + "\nPline.C1\nClosed\n0,0\n50,0\n50,50\n\nPline.C2\nClosed\n450,450\n550,450\n550,550\n");
            // The rectangle from (100,300) to (900,900) keeps only what lies inside it: P1 at
            // (100,100) and C1 go, L1 is cut to x 100 to 900, and B1's lower edge moves up to y
            // 300.
            Press(view, "矩形ToolStripMenuItem"); // 内切 矩形
            Mouse(100, 300, 900, 900);
            Press(view, "zPositiveNegativeMenuItem");
            Click(150, 500);
            Click(950, 50);
            // The outer clip then removes what lies inside B1: P2 at (600,600), C2 and L1's
            // middle. That leaves two L1 pieces, 100 to 200 and 800 to 900, and both carry the
            // flipped Z -100.
            Press(view, "拾取ToolStripMenuItem1"); // 外切 拾取
            Click(950, 50);
            Click(350, 400);
            Press(view, "tsbProportionAdd");
            Mouse(0, 950, 400, 850);
            string text = Saved(map);

            Assert.DoesNotContain("Point.", text);
            Assert.DoesNotContain("Pline.C", text);
            Assert.Equal(2, Regex.Matches(text, @"Pline\.L1\r\nZ -100\r\n").Count);
            Assert.InRange(Nodes(text, "L1").Min(n => n[0]), 95, 105);
            Assert.Equal(200, Nodes(text, "L1").Max(n => n[0]), 6);
            Assert.InRange(Nodes(text, "B1").Min(n => n[1]), 295, 305);
            Assert.Equal(5, Regex.Matches(text, @"Pline\.比例尺").Count);
            Assert.Matches(@"Text\.200\r\n", text);
        }

        [Fact]
        public void ArcChordAndPie_ChordClosedByItsChord_PieThroughTheCentre()
        {
            string map = OpenMap(Map);
            foreach (var tool in new[] { "btnArc", "btnChord", "btnPie" })
            {
                Press(view, tool);
                Mouse(0, 0, 200, 100);
            }
            // Group 1 takes the flag lines after the unnamed head and group 2 takes the node rows.
            // The flags are joined with spaces so each header compares as one string.
            var curves = Regex.Matches(Saved(map), @"Pline\.\r\n((?:[A-Z].*\r\n)*)((?:[-\d.]+,.*\r\n)+)").Cast<Match>()
                .Select(m => (flags: m.Groups[1].Value.Replace("\r\n", " ").Trim(), nodes: m.Groups[2].Value.Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries)
                    .Select(l => l.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray())).ToList();

            Assert.Equal(new[] { "Shape Arc", "Closed Shape Chord", "Closed Shape Pie" }, curves.Select(c => c.flags));
            // The arc and the chord both hold 37 nodes, and the chord is closed by its Closed flag
            // alone. The pie has one extra last node, placed at the x midway between the first and
            // 37th nodes and at the first node's y.
            Assert.Equal(new[] { 37, 37, 38 }, curves.Select(c => c.nodes.Length));
            var pie = curves[2].nodes;
            Assert.Equal((pie[0][0] + pie[36][0]) / 2, pie[37][0], 6);
            Assert.Equal(pie[0][1], pie[37][1], 6);
        }

        [Fact]
        public void FillByCrossings_EndMakesTheRegion_CancelNothing()
        {
            // The three lines cross pairwise: a meets b near (244.4,100) and c near (755.6,100). b
            // meets c where 200+400t = 800-400t, so t = 0.75, giving (500,675).
            string map = OpenMap("EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nPline.a\n100,100\n900,100\n\nPline.b\n200,0\n600,900\n\nPline.c\n800,0\n400,900\n");
            void Pick()
            {
                Press(view, "fillByPointMenuItem");
                Click(150, 100);
                Click(300, 225);
                Click(700, 225);
            }
            Pick();
            Press(Drawer, "cancelMenuItem");
            Press(view, "tsbSelect");
            Assert.False(Geo.EltaVik_CanUndo());
            Pick();
            Press(Drawer, "endMenuItem");
            string text = Saved(map);

            Assert.Single(Regex.Matches(text, "Closed"));
            // The region is written as an unnamed closed curve, which the empty name matches; its
            // three nodes are the three crossings.
            var triangle = Nodes(text, "");
            Assert.Equal(3, triangle.Length);
            Assert.Contains(triangle, n => System.Math.Abs(n[0] - 500) < 1e-6 && System.Math.Abs(n[1] - 675) < 1e-6);
        }

        // Answers the next coordinate dialog with X and Y, or cancels it when x is null.
        private static void Answer(string x, string y) => OnDialog<CoordinateDialog>(f => true, dialog =>
        {
            if (x != null)
            {
                dialog.Controls.Find("X", true)[0].Text = x;
                dialog.Controls.Find("Y", true)[0].Text = y;
            }
            dialog.DialogResult = x == null ? DialogResult.Cancel : DialogResult.OK;
        });

        [Fact]
        public void TwoPointCalibration_MovesTheMap_CancelledPointOrLinePointsNothing()
        {
            string map = OpenMap(Map);
            Press(view, "twoCalibrationMenuItem");
            Answer(null, null);
            Click(100, 100);
            Assert.False(Geo.EltaVik_CanUndo());
            Answer("1000", "1000");
            Click(100, 100);
            Answer("1000", "2000");
            Click(600, 600);
            string text = Saved(map);

            // shift, turn by 45° and scale by √2: (200,200) of B1 goes to (1000,1200)
            Assert.Contains(Nodes(text, "B1"), n => System.Math.Abs(n[0] - 1000) < 5 && System.Math.Abs(n[1] - 1200) < 5);
            // In each array the four points lie on one line, so no calibration can be fixed. The
            // call returns false and the saved text matches the earlier one.
            Assert.False(Geo.Calibrate(new double[] { 0, 0, 1, 1, 2, 2, 3, 3 }, new double[] { 0, 0, 1, 0, 2, 0, 3, 0 }));
            Assert.Equal(text, Saved(map));
        }

        [Fact]
        public void CoordinateExpressions_EveryPlace_EmptyOrUnworkableNothing()
        {
            string map = OpenMap(Map);
            // Blank, unfinished, divide-by-zero and bare-q x expressions are each refused, and
            // none leaves an undo step.
            foreach (var x in new[] { " ", "x+", "x/0", "q" })
                Assert.False(Geo.Coordinate_ChangeByExpression(0, x, "y", "z", "l"));
            Assert.False(Geo.EltaVik_CanUndo());

            // L1's (0,500) becomes (1000,1000) and its Z 100 becomes 90. P1 (100,100,12) becomes
            // (1100,200,2).
            Assert.True(Geo.Coordinate_ChangeByExpression(0, "x+1000", "y*2", "z-10", "l"));
            string text = Saved(map);
            Assert.Contains("Pline.L1\r\nZ 90\r\n1000,1000\r\n2000,1000\r\n", text);
            Assert.Contains("Point.P1\r\n1100,200,2\r\n", text);
        }
    }
}
