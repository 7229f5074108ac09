/*
 * Steps a print preview through the tiles of a partitioned drawing by shifting the engine's view.
 * Init stores the partition record, the ratio that turns millimetres into pixels, the page
 * rectangle and the engine. While preview tiling is on, NextPage and BackPage keep currentPage
 * within 1..countOfPage and call OffsetCanvas. OffsetCanvas turns the page number into a pixel
 * offset, converts it to drawing units and moves the view there. oldOffsetX and oldOffsetY hold
 * the shift currently applied, so each move first undoes it and then applies the new one.
 */
using System.Drawing;
using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>
    /// 打印预览分幅逻辑控制
    /// </summary>
    public class PreviewPartitionMgr
    {
        protected PrintPartition partition;
        private double ratio;

        private Rectangle viewRect;
        protected EltaVikXY geo;
        /// <summary>
        /// Must run before paging. With kind 0 it also forgets the recorded shift; otherwise the
        /// next OffsetCanvas still undoes the shift left from before.
        /// </summary>
        public virtual void Init(PrintPartition partition, double ratio, Rectangle viewRect, EltaVikXY geo)
        {
            this.partition = partition;
            this.ratio = ratio;

            this.viewRect = viewRect;
            this.geo = geo;

            // 一开始需要将偏移复位
            if (partition.kind == 0)
            {
                // 未分幅的话，则将偏移设置为0
                oldOffsetX = oldOffsetY = 0;
            }
        }

        /// <summary>
        /// Once bPreview is off, NextPage, BackPage and OffsetCanvas do nothing until tiling is set
        /// up again; the applied view shift is left in place.
        /// </summary>
        public void Close()
        {
            if (this.geo == null)
            {
                return;
            }

            //  将分幅信息复位
            this.partition.bPartitin = this.partition.bPreview = 0;
        }
        // 打印与预览共用了同一份代码，但是二者分幅判定方法不一样
        // 二者的差别在于分幅的开关，另外打印的时候需要开启分幅开关
        public bool NextPage()
        {
            if (this.geo == null)
            {
                return false;
            }

            if (partition.bPreview != 1)
            {
                return false;
            }
           
            int nextPage = partition.currentPage;
            nextPage++;
            if (nextPage > partition.countOfPage)
            {
                return false;
            }

            partition.currentPage = nextPage;
            OffsetCanvas();
            return true;
        }

        public bool BackPage()
        {
            if (this.geo == null)
            {
                return false;
            }

            if (partition.bPreview != 1)
            {
                return false;
            }

            if (partition.currentPage <= 1)
            {
                return false;
            }

            partition.currentPage--;
            OffsetCanvas();
            return true;
        }

        /// <summary>
        /// 更改纸张走向时，水平/垂直滚动条不会发生变化，因此不需要更改
        /// </summary>
        /// <param name="po"></param>
        public void ChangePaperOrientation(PaperOrientation po)
        {
            if (this.geo == null)
            {
                return;
            }

            // 实际上只需要更改offset
            oldOffsetX = oldOffsetY = 0;
        }

        /// <summary>
        /// The shift last passed to SetViewFactor, in drawing units, or zero when no tile shift has
        /// been applied.
        /// </summary>
        private double oldOffsetX = 0;
        private double oldOffsetY = 0;
        // 执行图幅的偏移操作，首先复位，再进行偏移

        /// <summary>
        /// 根据当前位置以及时分幅选项，判断图幅
        /// </summary>
        private void OffsetCanvas()
        {
            if (partition.bPreview != 1)
            {
                return;
            }

            int offsetX = 0, offsetY = 0;
            // The overlap is scaled by ratio like the page size, so it is in the same pixels as
            // viewRect; the cast truncates.
            int s = (int)(partition.overlapWidth * ratio);// ？似乎是因为显时的分辨而不是打印时的分辨
            if (!CalculateOffsetForPartition(out offsetX, out offsetY, viewRect.Width, viewRect.Height, s))
            {
                return;
            }

            double realOffsetX = geo.GetRealWidth(offsetX);
            double realOffsetY = geo.GetRealHeight(offsetY);
            // The undo and redo pair makes the shift absolute for each page, so page 1, with
            // offset 0, moves the view back to where it started.
            geo.SetViewFactor(-oldOffsetX, -oldOffsetY, 1);
            geo.SetViewFactor( realOffsetX , realOffsetY , 1);

            oldOffsetX = realOffsetX;
            oldOffsetY = realOffsetY;

        }

        // 根据第几页设置偏移值
        private bool CalculateOffsetForPartition(out int offsetX, out int offsetY, int w, int h, int s)
        {
            offsetX = offsetY = 0;

            if (partition.currentPage <= 0 || partition.currentPage > partition.countOfPage)
            {
                return false;
            }

            // Each tile overlaps the previous one by s, so tiles lie w - s apart: with w 800 and s
            // 20, page 3 of a horizontal partition sits at 2 * 780 = 1560.
            if (partition.kind == (int)PaginationKind.Horizontal)
            {
                // 只需要更改x坐标
                offsetX = (partition.currentPage-1) * (w - s);
                return true;
            }
            else if (partition.kind == (int)PaginationKind.Vertical)
            {
                // 只需要更改Y坐标
                offsetY = (partition.currentPage - 1) * (h - s);
                return true;
            }
            else if (partition.kind == (int)PaginationKind.WholePage)
            {
                // 行列式的
                int rowIndex = 0, colIndex = 0;
                if (!CalculateRowAndColumeFromCurrentPage(out rowIndex, out colIndex))
                {
                    return false;
                }

                // rowIndex counts groups of partition.row pages and drives X, while colIndex, the
                // place within the group, drives Y.
                offsetX = (rowIndex - 1) * (w - s);
                offsetY = (colIndex - 1) * (h - s);
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool CalculateRowAndColumeFromCurrentPage(out int r, out int c)
        {
            r = c = 0;

            // A row count of zero or less would divide by zero below, so it fails.
            if (partition.row <= 0)
            {
                return false;
            }

            // r is currentPage / row rounded up, and c runs from 1 to row within each group: with
            // row 3, page 5 gives r 2 and c 2, and page 3 gives r 1 and c 3.
            r = partition.currentPage / partition.row;
            if (partition.currentPage % partition.row > 0)
                r = r + 1;

            c = (partition.currentPage - 1) % partition.row + 1;
            return true;
        }
    }
}
