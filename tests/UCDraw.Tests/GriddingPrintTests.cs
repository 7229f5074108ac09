/*
 * Runs the gridding service end to end on small point files written to a per-test temp folder. It
 * also drives the print preview and print partition managers against a map view. xUnit makes a new
 * instance for each test, so each test gets its own folder. Every GriddingContext a test creates
 * is recorded so Dispose can release its model before the folder goes. Gridding results are
 * checked by reopening the saved .kev map in a fresh EltaVikXY and sampling grid values at the
 * input points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using EltaVik.UCDraw;
using EltaVik.UCDraw.Service;
using EltaVik.UCDraw.UC;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    public class GriddingPrintTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps tests and repeated runs from reading each other's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "GriddingPrintTests", Guid.NewGuid().ToString("N"));
        private readonly GriddingService service = new GriddingService();
        private readonly List<GriddingContext> contexts = new List<GriddingContext>();

        public void Dispose()
        {
            // Each model is disposed first. Delete with true then removes the folder's files and
            // subfolders, Output included.
            contexts.ForEach(c => c.griddingModel.Dispose());
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        private async Task<GriddingContext> LoadPoints(string text)
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "points.csv");
            File.WriteAllText(file, text);
            // Import and data type both start as XYZ. Tests that need well data change
            // CurrentDataType after this returns.
            var context = new GriddingContext(dir) { CurrentImportDataType = DataLoaderModel.ImportDataType.Xyz, CurrentDataType = GraphDataType.XYZ };
            contexts.Add(context);
            // A failed load stops the test here rather than at a later, less telling step.
            Assert.True(await service.LoadFileAsync(context, file));
            return context;
        }

        [Fact]
        public async Task Preview_IsMarkdownTableOfLoadedPointFile()
        {
            var context = await LoadPoints("X,Y,Z\n1,2,3\n4,5,6\n");
            string preview = service.GetPreviewData(context);
            // The row count leaves out the header line, so the two data rows written give 2.
            Assert.Contains("- 总行数: 2", preview);
            Assert.Contains("| X | Y | Z |", preview);
            Assert.Contains("| 4 | 5 | 6 |", preview);
        }

        [Fact]
        public async Task ColumnMapping_WithoutX_IsRejectedOnImport()
        {
            var context = await LoadPoints("X,Y,Z\n1,2,3\n");
            service.SetColumnMapping(context, new List<ShapeConnection> { new ShapeConnection("Y", "Y"), new ShapeConnection("Z", "Z") });
            // Mapping only Y and Z leaves X unmapped, and ImportAsync is expected to throw with X
            // named in its message.
            var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => service.ImportAsync(context, DataLoaderModel.ImportDataType.Xyz));
            Assert.Contains("X", ex.Message);
        }

        [Fact]
        public void Parameters_WrittenToYamlAndReadBack()
        {
            var context = new GriddingContext(dir);
            contexts.Add(context);
            context.SetParametersFromYaml("M: 50\nCreateType: IDM\nXMin: 10.5\n");
            // M given in YAML lands in GriddingSettings. Each parameter comes back from
            // GetParametersYamlForAI as a map holding a Value key whose scalar is read as a
            // string, so 10.5 returns as the text 10.5.
            Assert.Equal(50, context.griddingModel.GriddingSettings.M);

            var back = GriddingModelExtensions.DeserializeParametersFromYaml(context.GetParametersYamlForAI());
            Assert.Equal("IDM", ((IDictionary<object, object>)back["CreateType"])["Value"]);
            Assert.Equal("10.5", ((IDictionary<object, object>)back["XMin"])["Value"]);
        }

        [Fact]
        public async Task Gridding_ValidPoints_SaveAMapWithTheSurfaceThroughThePointsAndItsContours()
        {
            // Four corners at 1 to 4 and a centre at 7. The surface must pass through the corner
            // points, checked to two decimal places below.
            var context = await LoadPoints("X,Y,Z\n0,0,1\n100,0,2\n0,100,3\n100,100,4\n50,50,7\n");
            // The type named on import counts, whatever the loader held before.
            context.CurrentImportDataType = DataLoaderModel.ImportDataType.Well;
            await service.ImportAsync(context, DataLoaderModel.ImportDataType.Xyz);
            Assert.Empty(service.ValidateParameter(context));
            context.griddingModel.GriddingSettings.CurveSpace = 1;

            var result = await service.GriddingAsync(context, Path.Combine(dir, "Output", "grid.kev"));
            Assert.True(result.Success, result.ErrorMessage);
            var geo = new EltaVikXY();
            Assert.True(geo.OpenDocument(result.Output));
            double z = 0;
            // Only the four corners are sampled; z is passed by ref and overwritten on each call.
            foreach (var (x, y, expected) in new[] { (0, 0, 1.0), (100, 0, 2.0), (0, 100, 3.0), (100, 100, 4.0) })
            {
                Assert.True(geo.GetGridPointValue(x, y, ref z));
                Assert.Equal(expected, z, 2);
            }
            // The check pins the saved layout: \r\n line ends and a blank line between the contour
            // layer header and its first Pline.
            Assert.Contains("Layer M 等值线\r\n\r\nPline.", File.ReadAllText(result.Output));
        }

        [Fact]
        public async Task Gridding_WellTable_TakesZFromTheMappedColumn()
        {
            // Every well has 90 in 孔隙度, so a value of 4 at (100,100) can only come from 深度, the
            // column mapped to Z, even though WellColumns selects 孔隙度.
            var context = await LoadPoints("井号,X,Y,深度,孔隙度\nW1,0,0,1,90\nW2,100,0,2,90\nW3,0,100,3,90\nW4,100,100,4,90\nW5,50,50,7,90\n");
            context.CurrentDataType = GraphDataType.Well;
            service.SetColumnMapping(context, new List<ShapeConnection> { new ShapeConnection("井号", "井号"), new ShapeConnection("X", "X"), new ShapeConnection("Y", "Y"), new ShapeConnection("Z", "深度") });
            await service.ImportAsync(context, DataLoaderModel.ImportDataType.Well);
            context.griddingModel.GriddingSettings.WellColumns.SelectedName = "孔隙度";

            var result = await service.GriddingAsync(context, Path.Combine(dir, "Output", "wells.kev"));
            Assert.True(result.Success, result.ErrorMessage);
            var geo = new EltaVikXY();
            Assert.True(geo.OpenDocument(result.Output));
            double z = 0;
            Assert.True(geo.GetGridPointValue(100, 100, ref z));
            Assert.Equal(4, z, 2);
        }

        /// <summary>
        /// xUnit's Timeout fails this async test if it has not finished within 60000 ms.
        /// </summary>
        [Fact(Timeout = 60000)]
        public async Task Gridding_HeaderOnlyPoints_FailsWithPointDataError()
        {
            // With the header only, no points are imported, and gridding must report failure
            // through the result rather than throw.
            var context = await LoadPoints("X,Y,Z\n");
            await service.ImportAsync(context, DataLoaderModel.ImportDataType.Xyz);

            var result = await service.GriddingAsync(context, Path.Combine(dir, "Output", "grid.kev"));
            Assert.False(result.Success);
            Assert.Equal("网格化需要的点数据异常", result.ErrorMessage);
        }

        [Fact]
        public void PanelGraph_OpensInAWindowWithTheGriddingParameters()
        {
            using (var host = new System.Windows.Forms.Form())
            {
                var panel = new PanelGraph { Dock = System.Windows.Forms.DockStyle.Fill };
                host.Controls.Add(panel);
                host.Show();
                // Lets the messages queued by Show run before the private grid is read.
                System.Windows.Forms.Application.DoEvents();
                // The private field is read by name. If it is renamed, GetField returns null and
                // the test fails with a NullReferenceException.
                var grid = (DevExpress.XtraVerticalGrid.PropertyGridControl)typeof(PanelGraph)
                    .GetField("propertyGrid", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
                Assert.IsType<GriddingParameter>(grid.SelectedObject);
                Assert.True(panel.Visible);
            }
        }

        [Fact]
        public void PreviewPartition_StepsPagesByPaperLessOverlap()
        {
            var geo = new EltaVikXY();
            // Three pages side by side, starting on page 1, in preview mode with a 10 mm overlap.
            var partition = new PrintPartition { kind = (int)PaginationKind.Horizontal, col = 3, countOfPage = 3, currentPage = 1, bPreview = 1, overlapWidth = 10 };
            var mgr = new PreviewPartitionMgr();
            // A4 (210 x 297 mm) at 2 pixels per mm, 10 mm overlap -> each page steps 420 - 20 pixels.
            mgr.Init(partition, 2.0, new Rectangle(0, 0, 420, 594), geo);
            var start = new ViewFactor();
            geo.GetViewFactors(ref start);

            Assert.True(mgr.NextPage());
            Assert.True(mgr.NextPage());
            // NextPage reaches pages 2 and 3. A third step past the last page returns false and
            // leaves the view on page 3.
            Assert.False(mgr.NextPage());
            var last = new ViewFactor();
            geo.GetViewFactors(ref last);
            // Two steps of 400 pixels each move the origin by the real width of 800 pixels in x
            // and by nothing in y.
            Assert.Equal(start.offsetX + geo.GetRealWidth(800), last.offsetX, 6);
            Assert.Equal(start.offsetY, last.offsetY, 6);

            // One step back lands on page 2, 400 pixels from the start.
            Assert.True(mgr.BackPage());
            geo.GetViewFactors(ref last);
            Assert.Equal(start.offsetX + geo.GetRealWidth(400), last.offsetX, 6);
        }

        [Fact]
        public void Print_FromTheSecondPreviewPage_PrintsThePagesInOrderAndKeepsEachPreviewPage()
        {
            Directory.CreateDirectory(dir);
            string map = Path.Combine(dir, "map.kev");
            // One closed rectangle 3000 wide and 100 high on layer A. It is wide enough that
            // horizontal tiling gives more than one page.
            File.WriteAllText(map, "EltaVikDoc 1\nCurrent A\n\nLayer M A\n\nPline.L1\nClosed\n0,0\n3000,0\n3000,100\n0,100\n");
            var geo = new EltaVikXY();
            Assert.True(geo.OpenDocument(map));
            var status = new PrinterStatus();
            var origins = new List<double>();
            // subscribed before the drawer's own handler: the view each page is printed from
            status.PrintDoc.PrintPage += (s, e) => origins.Add(geo.GetOrgX());
            var drawer = new PrinterDrawer(status, new System.Windows.Forms.PrintPreviewControl { Width = 400, Height = 560 });
            status.Init(geo);
            drawer.Init(geo);
            void Preview()
            {
                status.PrintDoc.PrintController = new System.Drawing.Printing.PreviewPrintController();
                status.PrintDoc.Print();
            }
            Preview();
            drawer.OnViewChanged(ViewKind.ViewAll);
            drawer.OnViewChanged(ViewKind.ZoonIn);
            // Zooming in and then choosing 横向分幅 spreads the drawing over several pages. The second
            // preview then renders with that partition.
            drawer.OnParitionChanged("横向分幅");
            Preview();
            // Origins recorded during the previews are dropped, so only the real print's pages are
            // counted.
            origins.Clear();
            double first = geo.GetOrgX();
            // Moving to the second preview page shifts the view origin. first and second hold the
            // origins of pages 1 and 2.
            drawer.OnPreviewNextPage();
            double second = geo.GetOrgX();
            Assert.NotEqual(first, second);

            // Print shows a modal prompt titled 提示. The timer answers it with OK from inside that
            // modal loop so Print can go on.
            MainViewHost.OnDialog<System.Windows.Forms.Form>(f => f.Text == "提示", f => f.DialogResult = System.Windows.Forms.DialogResult.OK);
            drawer.Print();
            // There is one PrintPage per partition page, starting from page 1 even though the
            // preview stood on page 2.
            Assert.Equal(status.Partition.countOfPage, origins.Count);
            Assert.Equal(first, origins[0], 6);
            Assert.Equal(second, origins[1], 6);
            // After printing, the view is back on the preview page it left.
            Assert.Equal(second, geo.GetOrgX(), 6);
            drawer.OnPreviewBackPage();
            // Going back from the second preview page still reaches the first, so printing kept
            // the preview position intact.
            Assert.Equal(first, geo.GetOrgX(), 6);
        }

        [Fact]
        public void PrintPartition_KeepsPageListFromPageText()
        {
            var mgr = new UCPrintPartitionMgr();
            mgr.Reset(new EltaVikXY(), new Rectangle(0, 0, 420, 594), "全部分幅");
            var pages = new List<int>();
            // Parses a range and a single page. The manager is then expected to walk them in
            // ascending order 2, 4, 5, although 2 is written last.
            Assert.True(PageParser.Parse("4-5,2", pages));
            mgr.SetPageNumbers(pages);

            Assert.Equal(2, mgr.GetCurrentPageNumber());
            // IsPrintOver gives 0 while pages remain after the current one and 1 on the last page.
            // NextPage past the last page returns false.
            Assert.Equal(0, mgr.IsPrintOver());
            Assert.True(mgr.NextPage());
            Assert.Equal(4, mgr.GetCurrentPageNumber());
            Assert.True(mgr.NextPage());
            Assert.Equal(5, mgr.GetCurrentPageNumber());
            Assert.Equal(1, mgr.IsPrintOver());
            Assert.False(mgr.NextPage());
        }
    }
}
