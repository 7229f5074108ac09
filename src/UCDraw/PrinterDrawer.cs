using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using UCDraw.Print;
using EltaVikDrawLib;
namespace UCDraw
{
    public class PrinterDrawer
    {
        private PrintDocument printDoc;
        private Print.PrintToolView toolView = null;
        private Print.PrintToolViewPan viewPan;
        private PrintPreviewControl printPreviewCtrl;

        private Boolean bInit = true;
        bool bInitParition = false;
        private EltaVikXY geo = null;
        public EltaVikXY Geo
        {
            get { return geo; }
            set { geo = value; }
        }
        // 进行绘制优化的参数
        private Rectangle viewRect;

        private double ratio = 1;
        private PrinterStatus printerStatus = null;

        private PreviewPartitionMgr partitonMgr;
        private PrintPartitionMgr printPartitonMgr = null;
        /// <summary>
        /// Hooks print and preview events to the shared PrintDocument, so every preview refresh and
        /// real print goes through printDocument_PrintPage.
        /// </summary>
        public PrinterDrawer(PrinterStatus printerStatus, PrintPreviewControl previewCtrl)
        {
            this.printerStatus = printerStatus;

            this.printDoc = printerStatus.PrintDoc;
            this.printPreviewCtrl = previewCtrl;

            printDoc.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            printDoc.EndPrint += new PrintEventHandler(this.OnEndPrint);

            viewPan = new PrintToolViewPan(this);

            this.printPreviewCtrl.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.printPreviewCtrl.MouseMove += new MouseEventHandler(this.OnMouseMove);
            this.printPreviewCtrl.MouseUp += new MouseEventHandler(this.OnMouseUp);

            partitonMgr = new PreviewPartitionMgr();
            printPartitonMgr = new PrintPartitionMgr();
        }

        public void Init(EltaVikXY geo)
        {
            this.Geo = geo;
        }

        public void Print()
        {
            DialogResult res = MessageBox.Show("您确定要打印吗", "提示", MessageBoxButtons.OKCancel);
            if (res == DialogResult.Cancel)
            {
                return;
            }

            // Only when tiled preview is active does printing switch the partition on and restart
            // the print manager from the first page, using the ratio and viewRect from the last
            // preview render. The view is brought to the first page before, and back to the preview's page after.
            int previewPages = 0;
            if (printerStatus.Partition.bPreview == 1)
            {
                while (partitonMgr.BackPage())
                    previewPages++;
                printerStatus.Partition.bPartitin = 1;
                printPartitonMgr.Init(printerStatus.Partition, ratio, viewRect, geo);
            }
            // The preview leaves its own print controller on the shared document (Mono keeps it):
            // the printer gets the job through the standard one.
            printDoc.PrintController = new StandardPrintController();
            printDoc.Print();
            while (printPartitonMgr.BackPage()) { }
            for (; previewPages > 0; previewPages--)
                partitonMgr.NextPage();
        }

        #region  更新方法

        public void OnPaperNameChanged(string name)
        {
            Redraw();
        }

        /// <summary>
        /// Closing the preview manager clears both partition flags, so tiled preview must be chosen
        /// again after rotating the paper.
        /// </summary>
        public void OnPaperOrientationChange(PaperOrientation po)
        {
            // 重新设置预览状况
            partitonMgr.Close();
            // 重绘
            Redraw();
        }

        public void OnPageMarginChange()
        {
            Redraw();
        }


        public void OnParitionChanged(string name)
        {
            if (!printerStatus.ChangeParition(name))
            {
                return;
            }

            // The preview manager is reinitialised on the next render, because only then are the
            // device ratio and page rectangle known.
            bInitParition = true;
            Redraw();
        }

        public void SuperpositionChanged(int width)
        {
        }

        public void OnViewChanged(ViewKind kind)
        {
            if (kind == ViewKind.ZoonIn)
            {
                geo.ViewEnlarge();
                Redraw();
            }
            else if (kind == ViewKind.ZoomOut)
            {
                geo.ViewReduce();
                Redraw();
            }
            else if (kind == ViewKind.Pan)
            {
                // Pan only becomes the active mouse tool; nothing is redrawn until the tool itself
                // asks.
                toolView = viewPan;
            }
            else if (kind == ViewKind.ViewAll)  //全图
            {
                //图幅左下角与视孔左下角不是一个窗口坐标，图幅左下角的平移，使视孔左下角对应相应的坐标
                this.Geo.Print_ViewAll();	//打印预览全图
                Redraw();
            }
        }

        public void OnPrintScaleChanged()
        {
            Redraw();
        }

        public void OnPreviewNextPage()
        {
            if (partitonMgr.NextPage())
            {
                Redraw();
            }
        }

        public void OnPreviewBackPage()
        {
            if (partitonMgr.BackPage())
            {
                Redraw();
            }
        }
        #endregion
        #region 绘制方法
        void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (printerStatus == null)
            {
                return;
            }

            // 更改一下将屏幕矩形
            if (printerStatus.Orientation == PaperOrientation.Vertical)
            {
                geo.Print_SetScreenRect(printPreviewCtrl.Width, printPreviewCtrl.Height);
            }
            else
            {
                // In landscape the height passed is width squared over height, e.g. a 600x800
                // control gives 600*600/800 = 450.
                int height = printPreviewCtrl.Width * printPreviewCtrl.Width / printPreviewCtrl.Height;
                geo.Print_SetScreenRect(printPreviewCtrl.Width, height);
            }

            Graphics g = e.Graphics;

            // 获取纸张长宽
            int paperWidth = 0;
            int paperHeight = 0;
            PrintTool.GetPaperSize(printerStatus.PaperName, out paperWidth, out paperHeight);
            if (paperWidth == 0 || paperHeight == 0)
            {
                return;
            }
            // 根据当前设备计算得到的分辨率, on the preview pass only: printing keeps the preview's ratio, with which the
            // print partitions were set up
            if (printDoc.PrintController.IsPreview)
                ratio = g.DpiX / 25.4;
            paperWidth = (int)(ratio * paperWidth);
            paperHeight = (int)(ratio * paperHeight);

            // 判断走向
            if (printerStatus.Orientation == PaperOrientation.Horizontal)
            {
                // Paper sizes come in portrait order, so landscape swaps the two sides.
                int temp = paperWidth;
                paperWidth = paperHeight;
                paperHeight = temp;
            }

            viewRect.Width = paperWidth;
            viewRect.Height = paperHeight;

            if (bInitParition)
            {
                partitonMgr.Init(printerStatus.Partition, ratio, viewRect, Geo);
                bInitParition = false;
            }

            // Mono keeps a printer's page graphics busy while its HDC is out, so nothing can be drawn on it through that
            // HDC: the engine draws on the HDC of a bitmap of the page's size, which is then put on the page.
            var page = new Bitmap(paperWidth, paperHeight);
            var pageGraphics = Graphics.FromImage(page);
            IntPtr hdc = pageGraphics.GetHdc();

            // Initialize needs a real device context, which exists only inside this handler, so it
            // runs once on the first render.
            if (bInit)//先放在这里，因为此时有设备--绘图区域信息HDC
            {
                Geo.Initialize(hdc, 0, 0, paperWidth, paperHeight);
                bInit = false;
            }
            //Setdc
            Geo.SetDC(hdc, 0, 0, paperWidth, paperHeight);

            Geo.EltaVik_Print(hdc, 0, 0, paperWidth, paperHeight);

            pageGraphics.ReleaseHdc(hdc);
            pageGraphics.Dispose();
            // in millimetres the page fills the printer's paper as it fills the preview's
            g.PageUnit = GraphicsUnit.Millimeter;
            g.DrawImage(page, 0, 0, (float)(paperWidth / ratio), (float)(paperHeight / ratio));
            page.Dispose();

            // Pages are printed one after another by asking for another PrintPage call until the
            // manager reports the last page; -1 and 1 both stop.
            if (printerStatus.Partition.bPartitin == 1)
            {
                int completeFlag = printPartitonMgr.IsPrintOver();
                if (completeFlag == -1)
                {
                    e.HasMorePages = false;
                }
                else if (completeFlag == 0)
                {
                    //未完成
                    e.HasMorePages = true;
                    printPartitonMgr.NextPage();
                }
                else
                {
                    //打印结束
                    e.HasMorePages = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Clears the print-time partition switch so later preview renders do not advance the print
        /// manager.
        /// </summary>
        public void OnEndPrint(object sender, PrintEventArgs e)
        {
            printerStatus.Partition.bPartitin = 0;
        }

        #region 鼠标消息
        public void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (toolView == null)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            toolView.OnLButtonDown(e);
        }

        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (toolView == null)
            {
                return;
            }

            toolView.OnMouseMove(e);
        }

        public void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (toolView == null)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            toolView.OnLButtonUp(e);
        }


        #endregion

        /// <summary>
        /// 触发预览重绘
        /// </summary>
        public void Redraw()
        {
            if (printPreviewCtrl == null)
            {
                return;
            }

            // Invalidating the preview is what makes the control rerender, which calls PrintPage;
            // setting the same Document again does not do it by itself.
            printPreviewCtrl.Document = printDoc;
            printPreviewCtrl.InvalidatePreview();
        }

    }
}
