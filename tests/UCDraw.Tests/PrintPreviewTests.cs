using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    // Print preview of the open map, as the print button reaches it (DrawViewer.PreviewPrint). Needs an installed printer
    // (CI starts CUPS with a cups-pdf queue): without one Mono's PrintPreviewControl shows a blocking error box.
    public class PrintPreviewTests : MainViewHost
    {
        public PrintPreviewTests()
        {
            OpenMap("EltaVikDoc 1\nCurrent A\n\nLayer M A\n\nPline.L1\nClosed\n0,0\n3000,0\n3000,100\n0,100\n");
        }

        // Lets the preview control render its page; whether the page holds any dark (drawn) pixel.
        private static bool PageDrawn(PrintPreviewControl preview)
        {
            PreviewPageInfo[] pages = null;
            for (int i = 0; i < 50 && pages == null; i++)
            {
                preview.Refresh();
                Application.DoEvents();
                pages = (PreviewPageInfo[])Field(preview, "page_infos");
            }
            var page = (Bitmap)Assert.Single(pages).Image;
            for (int x = 0; x < page.Width; x++)
                for (int y = 0; y < page.Height; y++)
                    if (page.GetPixel(x, y).R < 128) return true;
            return false;
        }

        [Fact]
        public void PreviewPrint_ShowsFirstPage_TilesCoverTheMap()
        {
            Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "no printer installed: .ci/run sets up CUPS with a cups-pdf queue");
            var viewer = view.ViewControl;
            viewer.PreviewPrint();
            var preview = (PrintPreviewControl)Field(viewer, "printPreview");
            Assert.Equal(preview.Parent.ClientSize, preview.Size);
            Assert.True(PageDrawn(preview));

            // the whole map on the page, zoomed in twice, cut into pages across: the last page reaches the map's right edge
            var drawer = (PrinterDrawer)Field(viewer, "printerDrawer");
            var status = (PrinterStatus)Field(viewer, "printerStatus");
            var geo = viewer.Drawer.Geo;
            drawer.OnViewChanged(ViewKind.ViewAll);
            drawer.OnViewChanged(ViewKind.ZoonIn);
            drawer.OnViewChanged(ViewKind.ZoonIn);
            drawer.OnParitionChanged("横向分幅");
            Assert.True(PageDrawn(preview));
            int paper = ((Rectangle)Field(drawer, "viewRect")).Width, n = status.Partition.countOfPage;
            double x0 = geo.GetOrgX();
            Assert.InRange((3000 - x0) / geo.GetScaleX(), (n - 1) * paper + 1, n * paper);
            for (int i = 1; i < n; i++) drawer.OnPreviewNextPage();
            Assert.Equal(x0 + geo.GetRealWidth((n - 1) * paper), geo.GetOrgX(), 6);
            Assert.True(PageDrawn(preview));
        }
    }
}
