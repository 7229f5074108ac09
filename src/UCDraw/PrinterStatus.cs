/*
 * Holds the print settings that preview and printing share: one PrintDocument, the paper name and
 * orientation, and the PrintPartition record that describes tiling. Setters write through to the
 * document's page and printer settings. Scale, unit, margin and tile-count queries go to the
 * drawing engine given to Init. The constructor resets the partition and picks a default paper
 * from the printer's list. ChangeParition then fills the partition from the engine, so Init must
 * come before any tiling kind is chosen.
 */
using EltaVikDrawLib;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using UCDraw.Print;
namespace UCDraw
{
    /// <summary>
    /// 立刻已知的cannon喷墨打印机的纸张设置
    /// </summary>
    public class PrinterStatus
    {
        /// <summary>
        /// The one document for this status; PrinterDrawer hooks its page events, and the preview
        /// renders it.
        /// </summary>
        private PrintDocument printDoc;
        public PrintDocument PrintDoc
        {
            get { return printDoc; }
            set { printDoc = value; }
        }

        #region 纸张属性
        private PaperOrientation orientation;
        public PaperOrientation Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        private string _paperName;
        public string PaperName
        {
            get { return _paperName; }
            set { _paperName = value; }
        }
        private string[] paperNames;
        #endregion 

        /// <summary>
        /// Tiling state: kind, row and col counts, overlapWidth, countOfPage, currentPage, and the
        /// bPreview and bPartitin switches read by the preview and print code.
        /// </summary>
        public EltaVikDrawLib.PrintPartition Partition;
        private EltaVikDrawLib.EltaVikXY geo = null;

        /// <summary>
        /// InitPrintPartition runs before SetDefaultPaper; no engine exists yet, so nothing here
        /// asks for tile counts.
        /// </summary>
        public  PrinterStatus()
        {
            PrintDoc = new PrintDocument();
            this.paperNames = new string[]{
                "A0",
                "A1",
                "A2",
                "A3",
                "A4",
                "B4",
                "B5"
            };

            this.orientation = PaperOrientation.Vertical;

            this.InitPrintPartition();

            SetDefaultPaper();
        }

        public void Init(EltaVikDrawLib.EltaVikXY geo)
        {
            this.geo = geo;
        }

        /// <summary>
        /// 获取系统默认对应的打印机
        /// </summary>
        /// <returns></returns>
        public string GetDefaultPrinterName()
        {
            // Returns the printer currently named in the document's settings, which ChangePrinter
            // overwrites.
            return printDoc.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// 更改纸张走向
        /// </summary>
        public void ChangeOrientation(PaperOrientation po)
        {
            orientation = po;

            // The document's Landscape flag follows the orientation, so the printer rotates the
            // page too.
            if (po == PaperOrientation.Horizontal)
            {
                PrintDoc.DefaultPageSettings.Landscape = true;
            }
            else
            {
                PrintDoc.DefaultPageSettings.Landscape = false;
            }
        }

        /// <summary>
        /// 改变纸张名称
        /// </summary>
        /// <param name="name"></param>
        public void ChangePaperName(string name)
        {
            // The name is stored even when its size is unknown; the document's paper size then
            // stays as it was.
            PaperName = name;

            // 首先转换一下

            int paperWidth = 0;
            int paperHeight = 0;
            PrintTool.GetPaperSize(name, out paperWidth, out paperHeight);
            if (paperWidth == 0 || paperHeight == 0)
            {
                return;
            }

            // The millimetres from GetPaperSize become the hundredths of an inch that PaperSize
            // takes: 210 gives 21000 / 25.4 = 826.77, truncated to 826.
            paperWidth = (int)(100 * paperWidth / 25.4);
            paperHeight = (int)(100 * paperHeight / 25.4);

            var ps = new PaperSize(name, paperWidth, paperHeight);

            printDoc.DefaultPageSettings.PaperSize = ps;
        }

        /// <summary>
        /// 更改当前的打印机
        /// </summary>
        /// <param name="ptinterName"></param>
        public void ChangePrinter(string ptinterName)
        {
            printDoc.PrinterSettings.PrinterName = ptinterName;
        }

        /// <summary>
        /// 切换分幅
        /// </summary>
        /// <param name="name"></param>
        public bool ChangeParition(string name)
        {
            int kind = 0;
            // Only these three labels choose a tiling kind. Any other name turns tiling off and
            // clears the counts and page but keeps overlapWidth. Every path returns true.
            if (name == "全部分幅")
            {
                kind = (int)PaginationKind.WholePage;
            }
            else if (name == "横向分幅")
            {
                kind = (int)PaginationKind.Horizontal;
            }
            else if (name == "纵向分幅")
            {
                kind = (int)PaginationKind.Vertical;
            }
            else
            {
                this.Partition.bPreview = Partition.bPartitin = 0;
                this.Partition.kind = 0;
                this.Partition.row = this.Partition.col = 0;
                this.Partition.countOfPage = this.Partition.currentPage = 0;
                return true;
            }

            this.Partition.kind = kind;
            if (kind != 0)
            {
                this.Partition.bPreview = 1;
            }
            // fillPartition asks the engine from Init for the tile counts, so Init must have run.
            fillPartition();

            return true;
        }
        /// <summary>
        /// 修改分幅重叠区域
        /// </summary>
        /// <param name="width"></param>
        public void OnSuperpositionChanged(int width)
        {
            this.Partition.overlapWidth = width;
        }

        /// <summary>
        /// 设定打印份数
        /// </summary>
        /// <param name="copies"></param>
        public void SetCopies(int copies)
        {
            // The count is cast to short because PrinterSettings.Copies takes a short.
            printDoc.PrinterSettings.Copies = (short)copies;
        }
        /// <summary>
        /// 获取当前支持的纸张列表
        /// </summary>
        public List<string> GetPaperNames()
        {
            List<string> names = new List<string>();

            try
            {
            // Keeps the names from the fixed list that the printer offers, adding one entry per
            // matching printer paper size; the break ends the inner search once a match is found.
            foreach (PaperSize item in this.PrintDoc.PrinterSettings.PaperSizes)
            {
                foreach (var name in paperNames)
                {
                    if (item.PaperName == name)
                    {
                        names.Add(name);
                        break;
                    }
                }
            }
            }
            catch (InvalidPrinterException) { } // no printer installed (Mono without a CUPS printer): no paper supported

            // Sorting makes the order independent of the printer's; SetDefaultPaper takes the
            // first entry when A4 is absent.
            names.Sort();
            return names;
        }

        /// <summary>
        /// 获取打印边距
        /// </summary>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        public void GetPageMargins(out int top, out int bottom, out int left, out int right)
        {
            right = left = bottom = top = 0;
            // Without an engine, the margins read as zero, and setting them does nothing.
            if (geo != null)
            {
              geo. EltaVik_GetPageMargins(ref top ,ref bottom ,ref left ,ref right );
            }
        }
        /// <summary>
        /// 设置打印边距
        /// </summary>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        public void SetPageMargin(int top, int bottom, int left, int right)
        {
            if (geo != null)
            {
               geo.EltaVik_SetPageMargins (top ,bottom ,left ,right);
            }
        }

        /// <summary>
        /// 初始化打印分幅状态
        /// </summary>
        private void InitPrintPartition()
        {
            // Starts with no tiling: kind 0, no rows or columns, no overlap, page 0 of 0.
            this.Partition.bPartitin = 0;
            this.Partition.kind = 0;
            this.Partition.row = this.Partition.col = 0;
            this.Partition.overlapWidth = 0;
            this.Partition.currentPage = 0;
            this.Partition.countOfPage = 0;
        }

        /// <summary>
        /// 获取打印比例
        /// </summary>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        public void GetXYScale(out double xs, out double ys)
        {
            xs = ys = 0;
            // There is no engine check here or in the other scale and unit accessors, so Init must
            // be called first.
            geo.GetXYScale(ref xs, ref ys);
        }
        /// <summary>
        /// 更改打印比例
        /// </summary>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        public void SetXYScale(double xs, double ys)
        {
            geo.SetXYScale(xs, ys);
        }

        /// <summary>
        /// 获取打印比例单元
        /// </summary>
        /// <param name="xUnit"></param>
        /// <param name="yUnit"></param>
        public void GetXYUnit(out int xUnit, out int yUnit)
        {
            xUnit = yUnit = 0;
            geo.GetXYUnit(ref xUnit, ref yUnit);
        }
        /// <summary>
        /// 更改打印比例单元
        /// </summary>
        /// <param name="xUnit"></param>
        /// <param name="yUnit"></param>
        public void SetXYUnit(int xUnit, int yUnit)
        {
            geo.SetXYUnit(xUnit, yUnit );
        }

        #region 内部方法
        /// <summary>
        /// 填充分幅信息
        /// </summary>
        private void fillPartition()
        {
            // Print tiling is switched off whenever the tiles are recounted; the drawer turns it
            // on only while printing.
            this.Partition.bPartitin = 0;
            // A kind outside the numeric range WholePage..Vertical leaves the counts untouched.
            if (Partition.kind < (int)PaginationKind.WholePage || Partition.kind > (int)PaginationKind.Vertical)
            {
                return;
            }

            int col = 0, row = 0;
            // A result of -1 from the engine leaves row, col and countOfPage at their earlier
            // values.
            if (geo.Print_GetNumberOfPartition(ref col, ref row , 0) == -1)
            {
                return;
            }

            this.Partition.row = row;
            this.Partition.col = col;

            // With 2 rows and 3 columns, whole-page tiling gives 6 pages, horizontal 3 and
            // vertical 2.
            if (Partition.kind == (int)PaginationKind.WholePage)
            {//全部
                Partition.countOfPage = Partition.row * Partition.col;
            }
            else if (Partition.kind == (int)PaginationKind.Horizontal)
            {//横向
                this.Partition.countOfPage = Partition.col;
            }
            else
            {//纵向
                this.Partition.countOfPage = Partition.row;
            }

            // currentPage restarts at 1 only when there are tiles; otherwise it keeps its old
            // value.
            if (Partition.countOfPage > 0)
            {
                Partition.currentPage = 1;
            }
        }

        /// <summary>
        /// 自动获取默认的打印纸张设置 （优先级 A4 > *）
        /// </summary>
        private void SetDefaultPaper()
        {
            List<string> papers = GetPaperNames();
            // With no matching paper, the name stays unset.
            if (papers.Count == 0)
            {
                return;
            }

            // Only the stored name is set; unlike ChangePaperName, this leaves the document's
            // PaperSize unchanged.
            if (papers.Contains("A4"))
            {
                _paperName = ("A4");
                return;
            }

            _paperName = papers.First();
        }

        #endregion

    }
}
