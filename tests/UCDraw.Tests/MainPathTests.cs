using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EltaVik.SigmaDrawerStyle;
using Xunit;

namespace UCDraw.Tests
{
    // The main path as Program.cs joins it: a failed open keeps the document, the layer style panel right after an open.
    public class MainPathTests : MainViewHost
    {
        private const string Map = "EltaVikDoc 1\nCurrent Wells\n\nLayer M Wells\n\nPoint.W1\n100,200,5\n\n";

        private string Saved()
        {
            string file = Path.Combine(dir, "saved.kev");
            Assert.True(view.SaveTo(file));
            return file;
        }

        private static string[] Lines(string file, string head) => File.ReadAllLines(file).Where(l => l.StartsWith(head)).ToArray();

        [Fact]
        public void FailedOpenOrReload_KeepsTheDocumentSavable()
        {
            OpenMap(Map);
            Assert.False(view.OpenFile(Path.Combine(dir, "none.kev")));
            string file = Saved();
            Assert.Single(Lines(file, "Point."));

            // a new document was never saved: there is nothing to reload, and it stays the document
            Assert.True(view.NewFile(Path.Combine(dir, "new.kev")));
            Assert.False(view.ReloadFile());
            Assert.True(view.FileMerge(file));
            Assert.Single(Lines(Saved(), "Point."));
        }

        [Fact]
        public void LayerStyles_AddedRightAfterOpen_AreSavedOnce_AndTheCurveRowEditsThatCurve()
        {
            OpenMap(Map);
            Call(view, "MainView_Load", view, EventArgs.Empty); // Program.cs opens the file before the window loads
            var panel = Field(view, "pnlProperty");
            var list = (ListView)Field(panel, "lsvLayer");
            Assert.NotEqual(IntPtr.Zero, list.Handle); // the panel is folded away: its list has no window yet
            ((ToolStripItem)Field(panel, "tsbLayerPropAddPoint")).PerformClick();
            ((ToolStripItem)Field(panel, "NormalToolStripMenuItem")).PerformClick();

            // the new curve row, selected, edited in the grid as the user does
            var row = list.SelectedItems[0];
            ((CurveProperty)row.Tag).Width = 5;
            var grid = (PropertyGrid)Field(panel, "ppgLayer");
            Call(panel, "ppgLayer_PropertyValueChanged", grid, new PropertyValueChangedEventArgs(grid.SelectedGridItem, 1.0));

            string file = Saved();
            Assert.Single(Lines(file, "PointStyle "));
            Assert.Contains("<Width>5</Width>", Assert.Single(Lines(file, "CurveStyle ")));
        }

        [Fact]
        public void PropertyPanel_RaisesHandleCreated()
        {
            using (var panel = new PanelProperty())
            {
                bool created = false;
                panel.HandleCreated += (s, e) => created = true;
                Assert.NotEqual(IntPtr.Zero, panel.Handle);
                Assert.True(created);
            }
        }

        [Fact]
        public void ElementStyles_PointDecorationDeleted_PastedCurvesReplaceOnlyTheCurvesOwn()
        {
            string Esc(string xml) => xml.Replace("\r", "&#13;").Replace("\n", "&#10;");
            string Curve(double width) => "CurveStyle " + Esc(new CurveProperty { Width = width }.SerialXml()) + "\n";
            OpenMap("EltaVikDoc 1\nCurrent Wells\n\nLayer M Wells\n" + Curve(9) + "\nPoint.W1\n100,200,5\nPointStyle " + Esc(new DrawerPointStyle().SerialXml())
                + "\n\nPline.C1\n0,0\n300,0\n" + Curve(4) + "\nPline.C2\n0,100\n300,100\n" + Curve(2) + "\n");
            var panel = Field(view, "pnlProperty");
            var rows = (ListView)Field(panel, "lsvElement");
            view.PropertyVisible = true;
            Application.DoEvents();
            Press(view, "tsbSelect");

            Click(100, 200);
            rows.Items[1].Selected = true;
            Assert.True(((ToolStripItem)Field(panel, "tsbElementPropDel")).Enabled);
            Press(panel, "tsbElementPropDel");
            Assert.Empty(Lines(Saved(), "PointStyle "));

            Click(150, 0);
            rows.Items[0].Selected = true;
            Press(panel, "tsbElementPropCopy");
            Click(150, 100);
            Press(panel, "tsbElementPropPaste");
            // the layer keeps its own curve style; C2 holds only the pasted one
            var widths = Lines(Saved(), "CurveStyle ").Select(l => System.Text.RegularExpressions.Regex.Match(l, "<Width>(.*?)</Width>").Groups[1].Value);
            Assert.Equal(new[] { "9", "4", "4" }, widths);
        }
    }
}
