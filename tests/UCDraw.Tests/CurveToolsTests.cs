/*
 * Drives the curve tools end to end through the shared MainView host. Each test opens a small map
 * text with OpenMap and picks a tool, either by clicking its toolbar item or by setting
 * ActiveTool. It then clicks at map positions and checks either the file written by SaveTo or the
 * area statistics. The maps use the straight polylines A, B and C and the closed boxes D and E, so
 * the expected coordinates and areas can be worked out by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    // The curve-editing tools (trim, extend, curve processes, inner name, node edits, merge) driven through the drawer as MainView joins it.
    public class CurveToolsTests : MainViewHost
    {
        /// <summary>
        /// A runs along y = 500 and is crossed by the vertical lines B at x = 300 and C at x = 700,
        /// so a trim click at (500, 500) cuts out the piece of A between them.
        /// </summary>
        private const string Lines = "EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nPline.A\n0,500\n1000,500\n\nPline.B\n300,0\n300,1000\n\nPline.C\n700,0\n700,1000\n\n";
        // D 100..500 x 100..400 and E 300..800 x 250..700 overlap in 300..500 x 250..400
        private const string Boxes = "EltaVikDoc 1\nCurrent 0\n\nLayer M 0\n\nPline.D\nClosed\n100,100\n500,100\n500,400\n100,400\n\n"
            + "Pline.E\nClosed\n300,250\n800,250\n800,700\n300,700\n\n";

        private T Item<T>(object owner, string name) => (T)Field(owner, name);

        /// <summary>
        /// Walks the control tree depth-first, starting with the control itself, so that controls
        /// nested inside a dialog can be found.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));

        private string Saved()
        {
            string file = Path.Combine(dir, "out.kev");
            Assert.True(view.SaveTo(file));
            // Line endings are normalised to \n so the expected texts can be written with \n only.
            return File.ReadAllText(file).Replace("\r\n", "\n");
        }

        [Fact]
        public void CurveTools_TrimExtendBroadenNameAndNode_ChangeTheSavedFile()
        {
            OpenMap(Lines);
            Item<ToolStripItem>(view, "trimCurveButton").PerformClick();
            Click(500, 500);
            // The dialog is closed with OK after its only NumericUpDown is set to 150; the saved B
            // then runs to 1150 instead of 1000, so this length is what the extend click near B's
            // end at (300, 990) uses.
            using (var dlg = new ExtensionLengthDialog(Drawer))
            {
                dlg.Show();
                All(dlg).OfType<NumericUpDown>().Single().Value = 150;
                dlg.DialogResult = DialogResult.OK;
                dlg.Close();
            }
            Item<ToolStripSplitButton>(view, "extendCurveTSSButton").PerformButtonClick();
            Click(300, 990);
            // Broadening the fault at C makes it a closed curve, which is why the saved file shows
            // Pline.C followed by Closed.
            Item<ToolStripItem>(view, "btnFaultBroaden").PerformClick();
            Click(700, 200);
            Item<ToolStripItem>(view, "moveCurveNameButton").PerformClick();
            Mouse(300, 900, 300, 600);
            Item<ToolStripItem>(view, "tsbSelect").PerformClick();
            Click(300, 200);
            Item<ToolStripItem>(Drawer, "editMenuItem").PerformClick();
            Item<ToolStripItem>(Drawer, "btnCurveAddNode").PerformClick();
            Click(300, 200);
            // The Opening handler is called directly so that the test can see the delete-node item
            // become available once B has the node added at (300, 200).
            Call(Drawer, "ctmCurve_Opening", Drawer, new CancelEventArgs());
            Assert.True(Item<ToolStripItem>(Drawer, "btnCurveDeleteNode").Available);

            string text = Saved();
            Assert.Contains("Pline.A\n0,500\n300,500\n\nPline.A\n700,500\n1000,500\n", text);
            // the name and the new node where the pixel nearest to y = 600 and y = 200 lies
            Assert.Matches(@"Pline\.B\nNameAt (599|600)[.\d]*\n300,0\n300,(199|200)[.\d]*\n300,1150\n", text);
            Assert.Contains("Pline.C\nClosed\n", text);
        }

        [Fact]
        public void Trim_EmptySpaceChangesNothing_ClosedCurveKeepsTheRestOpen()
        {
            OpenMap(Boxes + "Pline.B\n300,0\n300,1000\n\n");
            Drawer.ActiveTool = DrawToolType.TrimCurve;
            // The point (-300, -300) lies far from every curve, so nothing is trimmed and nothing
            // can be undone.
            Click(-300, -300);
            Assert.False(Geo.EltaVik_CanUndo());
            // (100, 250) lies on D's left edge, between B's crossings at (300, 100) and (300,
            // 400); the part left of x = 300 is cut away and D is saved open, without Closed.
            Click(100, 250);
            Assert.Contains("Pline.D\n300,100\n500,100\n500,400\n300,400\n\n", Saved());
        }

        /// <summary>
        /// D has area 400 x 300 = 120000 and E has 500 x 450 = 225000, and they overlap by 200 x
        /// 150 = 30000. Mode 0 keeps the overlap (30000) and mode 1 the union (120000 + 225000 -
        /// 30000 = 315000). Mode 2, which keeps the old curves, adds D minus E (90000) to them.
        /// Mode 3 gives the overlap, D minus E and E minus D (225000 - 30000 = 195000).
        /// </summary>
        [Theory]
        [InlineData(0, true, "30000")]
        [InlineData(1, true, "315000")]
        [InlineData(2, false, "90000 120000 225000")]
        [InlineData(3, true, "30000 90000 195000")]
        public void Merge_ClosedCurvesByMode_AreasOfWhatIsLeft(int mode, bool deleteOld, string areas)
        {
            OpenMap(Boxes);
            Geo.SetLinkCurveMergeMode(mode, deleteOld);
            Drawer.ActiveTool = DrawToolType.MergeCurve;
            // These clicks fall on D's left edge and E's right edge, which picks the two curves to
            // merge.
            Click(100, 250);
            Click(800, 500);
            // The Area values are read with the invariant culture and sorted, so the order in
            // which the curves are listed does not matter.
            var left = Regex.Matches(Geo.Statisc(null, true, (int)MainViewBottomType.Element, 0), "<Area>([^<]*)</Area>").Cast<Match>().Select(m => double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture));
            Assert.Equal(areas, string.Join(" ", left.OrderBy(a => a)));
        }
    }
}
