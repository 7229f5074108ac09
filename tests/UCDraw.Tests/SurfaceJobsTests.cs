/*
 * Runs the surface menu jobs (statistics, volume, contours, smoothing, setting a node's Z) on a
 * small grid, then checks the numbers and curves the engine writes back. Modal dialogs are
 * answered by handlers armed with OnDialog or Accept before the button or click that opens them,
 * because the test thread stays blocked inside the modal loop until the dialog closes. Saved
 * documents use \r\n line ends, which the regexes depend on.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    // Surface (grid) jobs of the main window, driven as Program.cs joins MainView; the map holds a 5x5 surface.
    public class SurfaceJobsTests : MainViewHost
    {
        // A peak of 80 in the middle of a 400 x 400 grid, its top-right node blank.
        private const string Peak = "EltaVikDoc 1\nCurrent 曲面\n\nLayer M 曲面\n\nSurface.S1\nGrid 5 5 0 0 100 100\n0 10 20 10 0\n10 30 50 30 10\n"
            + "20 50 80 50 20\n10 30 50 30 10\n0 10 20 10 1.70141e38\n";

        /// <summary>
        /// Must be armed before the press that opens T; setting DialogResult closes the modal
        /// dialog and lets the press return.
        /// </summary>
        private static void Accept<T>(Action<T> set = null) where T : Form => OnDialog<T>(f => true, f => { set?.Invoke(f); f.DialogResult = DialogResult.OK; });

        // The document in the engine's text form, as it saves it.
        private string Saved()
        {
            // Saves the engine's document to a separate file, so the opened map is left untouched.
            string file = Path.Combine(dir, "saved.kev");
            Assert.True(Geo.SaveDocument(file));
            return File.ReadAllText(file);
        }

        [Fact]
        public void SurfaceJobs_ThroughToolbarAndTools_ResultsSaved()
        {
            string map = OpenMap(Peak);
            var surfaceMenu = (ToolStripItem)Field(Drawer, "surfaceMenuItem");
            Assert.False(surfaceMenu.Enabled);
            Press(view, "tsbSelect");
            // The menu is enabled only once a surface is selected; 200,200 is the grid's centre.
            Click(200, 200);
            Assert.True(surfaceMenu.Enabled);

            Press(view, "statisticsMenuItem");
            using (var chart = Application.OpenForms.OfType<StatisticsGraphDialog>().Single())
                Assert.Contains("最小值: 0    最大值: 80", chart.Controls.OfType<Label>().Single().Text);

            OnDialog<Form>(f => f.Text == "计算体积", f => { f.Controls[0].Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<NumericUpDown>().Single().Value = 0; f.DialogResult = DialogResult.OK; });
            // The level dialog is answered by the handler armed just above; the result dialog
            // appears only after the map click, so its handler is armed between the two.
            Press(view, "calcVolumeStripMenuItem");
            string result = null;
            OnDialog<AreaVolumeDialog>(d => true, d => { result = d.Controls.OfType<RichTextBox>().Single().Text; d.Close(); });
            Click(200, 200);
            // Takes every run of digits and dots in the result text, in order.
            var numbers = Regex.Matches(result, @"[\d.]+").Cast<Match>().Select(m => double.Parse(m.Value)).ToArray();
            Assert.Equal(new[] { 0, 150000, 4666666.6667 }, numbers.Select(n => Math.Round(n, 4)));

            Accept<ContourGenerationDialog>();
            Press(view, "contourMenuItem");
            Accept<SurfaceSmoothDialog>();
            Press(view, "surfaceSmoothMenuItem");
            Accept<SurfaceZValueSetDialog>(d => d.Controls[0].Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<NumericUpDown>().Single().Value = 100);
            Press(view, "setZOfSurfaceMenuItem");
            // Sets the node at map point 100,300 to 100, which appears as the 100 in the last
            // saved row below.
            Click(100, 300);
            Press(view, "tsbtnSave");

            string text = File.ReadAllText(map);
            // Each contour is named after its level; level 10 comes out as three separate pieces.
            Assert.Equal(new[] { "10", "10", "10", "20", "30", "40", "50", "60", "70" }, Regex.Matches(text, @"Pline\.(\S+)\r\nZ \1\r\n").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("Pline.10\r\nZ 10\r\n100,0\r\n0,100\r\n", text);
            Assert.Contains("Pline.30\r\nZ 30\r\nClosed\r\n", text);
            Assert.Contains("Pline.20\r\nZ 20\r\n350,300\r\n", text);
            // Two rows of the grid after smoothing and the node set, as written by the save.
            Assert.Contains("\r\n21.666666666666664 45 65 45 21.666666666666664\r\n13.333333333333334 100 45 30 17.5\r\n", text);
        }

        [Fact]
        public void SaddleCell_CellMeanDecidesWhichCornersContoursCutOff()
        {
            OpenMap("EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nSurface.S\nGrid 2 2 0 0 100 100\n0 10\n10 0\n");
            Geo.Select_SelectAll();
            // Default contour settings for a 0..10 surface before any are given.
            Assert.Equal("等值线间隔=1\r\n起始值=0\r\n终止值=10\r\n图层=等值线", Geo.Sigma_GetInfoStringForCreatingContour());
            Assert.True(Geo.Sigma_CreateContour("等值线间隔=2\r\n起始值=4\r\n终止值=6\r\n图层=C"));
            // the corner nearest to the middle of each piece: at 4 (mean 5 above) the low corners are cut off, at 6 the high ones
            var pieces = Regex.Matches(Saved(), @"Pline\.(\d)\r\nZ \d\r\n([\d.]+),([\d.]+)\r\n([\d.]+),([\d.]+)\r\n").Cast<Match>()
                .Select(m => m.Groups[1].Value + "@" + (double.Parse(m.Groups[2].Value) + double.Parse(m.Groups[4].Value) > 100 ? "R" : "L")
                    + (double.Parse(m.Groups[3].Value) + double.Parse(m.Groups[5].Value) > 100 ? "T" : "B"));
            // Each two-point piece is classed by its midpoint: x1+x2 > 100 means the midpoint is
            // right of 50 (R), y1+y2 > 100 means above 50 (T).
            Assert.Equal(new[] { "4@LB", "4@RT", "6@LT", "6@RB" }, pieces.OrderBy(p => p));
        }

        [Fact]
        public void PlaneGrid_VolumeCutAtLevel_ValueBilinear_BlankNodeHasNone()
        {
            // Z rises 10 per 100 in x, equal along y, so bilinear values are z = x/10.
            OpenMap("EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nSurface.P\nGrid 3 3 0 0 100 100\n0 10 20\n0 10 20\n0 10 20\n");
            double area = 0, volume = 0, z = 0;
            Assert.True(Geo.Surface_CalculateVolume((int)Geo.GetScreenX(100), (int)Geo.GetScreenY(100), 10, ref area, ref volume));
            // Cut at 10: the part above is x 100..200 by 200 tall, area 20000; volume integrates
            // z-10 = (x-100)/10 over it, 500 per unit of y times 200 = 100000.
            Assert.Equal(20000, area, 6);
            Assert.Equal(100000, volume, 6);
            // x=300 lies outside the grid's 0..200 span.
            Assert.False(Geo.Surface_CalculateVolume((int)Geo.GetScreenX(300), (int)Geo.GetScreenY(100), 10, ref area, ref volume));

            Assert.True(view.GetGridPointValue(150, 30, ref z));
            // At x=150, z = 150/10 = 15.
            Assert.Equal(15, z, 9);
            Assert.Equal(5, Geo.Surface_SetZValue((int)Geo.GetScreenX(190), (int)Geo.GetScreenY(110), 1, 0));
            // Once the node at 200,100 is blank, its cell holds no value, while the cell at x=50
            // still does.
            Assert.False(view.GetGridPointValue(150, 30, ref z));
            Assert.True(view.GetGridPointValue(50, 30, ref z));
            // x=250 lies outside the grid.
            Assert.Equal(-1, Geo.Surface_SetZValue((int)Geo.GetScreenX(250), (int)Geo.GetScreenY(110), 0, 0));
            Assert.Contains("0 10 20\r\n0 10 1.70141e38\r\n0 10 20\r\n", Saved());
        }
    }
}
