/*
 * Splits a drawing view into printed pages and moves the view from page to page. Reset picks a
 * layout from a mode string and asks geo for the row and column count, and the page count follows
 * from these. NextPage and BackPage then step through the pages, either one by one or through a
 * sorted list set by SetPageNumbers. Each step shifts the view by undoing the last applied offset
 * and then applying the new one, so oldOffsetX and oldOffsetY have to match what geo currently
 * holds. Reset supplies the geo object and view size that the paging methods read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using EltaVikDrawLib;

namespace UCDraw
{
    class UCPrintPartitionMgr
    {
        private PrintPartition partition;
        private EltaVikXY geo;
        private Rectangle viewRect;
        /// <summary>
        /// Real-unit shift applied to geo by the last OffsetCanvas; it is negated to return the
        /// view to its unshifted position.
        /// </summary>
        private double oldOffsetX = 0;
        private double oldOffsetY = 0;
        /// <summary>
        /// Sorted copy of the requested pages; when empty, every page from 1 to countOfPage is used
        /// in order.
        /// </summary>
        private List<int> pageNumbers = new List<int>();
        /// <summary>
        /// Position in pageNumbers of the current page; only meaningful while pageNumbers is
        /// non-empty.
        /// </summary>
        private int currentIndex = 0;

        public void Reset(EltaVikXY geo, Rectangle viewRect, string modeString)
        {
            this.geo = geo;
            this.viewRect = viewRect;
            oldOffsetX = 0.0;
            oldOffsetY = 0.0;
            
            // 重置页码列表
            pageNumbers.Clear();
            currentIndex = 0;
            
            // Reset分幅信息
            int overlapWidth = partition.overlapWidth;
            partition = new PrintPartition();
            partition.overlapWidth = overlapWidth;
            ChangeParition(modeString);
        }

        public void Restart()
        {
            if(!IsPartition())
            {
                return;
            }

            // Undoes the last page shift so the view returns to its unshifted position, which is
            // also where page 1 sits.
            geo.SetViewFactor(-oldOffsetX, -oldOffsetY, 1);

            oldOffsetX = 0.0;
            oldOffsetY = 0.0;
            
            // 根据设置的页码重新开始
            if (pageNumbers.Count > 0)
            {
                // NextPage moves to index 0 and calls OffsetCanvas, so the view lands on the
                // smallest listed page.
                currentIndex = -1; // 设置为-1，下次NextPage会变为0
                partition.currentPage = 0;
                NextPage(); // 移动到第一个页码
            }
            else
            {
                // No OffsetCanvas call is needed here: page 1 has a zero offset in every layout,
                // and the view was just returned to zero.
                partition.currentPage = 1;
            }
        }

        public void Finish()
        {
            partition.bPartitin = 0;
        }

        public bool IsPartition()
        {
            if (partition.bPartitin == 1)
            {
                return true;
            }
            else return false;
        }

        public bool NextPage()
        {
            if (geo == null)
            {
                return false;
            }
            if (partition.bPartitin == 0)
            {
                return false;
            }

            // 如果设置了指定页码
            if (pageNumbers.Count > 0)
            {
                currentIndex++;
                if (currentIndex < pageNumbers.Count)
                {
                    partition.currentPage = pageNumbers[currentIndex];
                    OffsetCanvas();
                    return true;
                }
                else
                {
                    // Running past the end keeps the index on the last entry, so a later BackPage
                    // steps to the second-to-last page.
                    currentIndex = pageNumbers.Count - 1;
                    return false;
                }
            }
            else
            {
                int currentPage = partition.currentPage;
                currentPage++;
                // For example, with countOfPage 4 and currentPage 4, the call returns false and
                // the page stays at 4.
                if (currentPage > partition.countOfPage)
                {
                    return false;
                }
                partition.currentPage = currentPage;
                OffsetCanvas();
            }
            return true;
        }

        public bool BackPage()
        {
            if (geo == null)
            {
                return false;
            }
            if (partition.bPartitin == 0)
            {
                return false;
            }

            // This check also runs in list mode, so when the current listed page is 1, the index
            // is left unchanged.
            if (partition.currentPage <= 1)
            {
                return false;
            }

            // 如果设置了指定页码
            if (pageNumbers.Count > 0)
            {
                currentIndex--;
                if (currentIndex >= 0)
                {
                    partition.currentPage = pageNumbers[currentIndex];
                    OffsetCanvas();
                    return true;
                }
                else
                {
                    currentIndex = 0;
                    return false;
                }
            }
            else
            {
                partition.currentPage--;
                OffsetCanvas();
                return true;
            }
        }

        /// <summary>
        /// Returns -1 when no geo is set, 1 when the current page is the last one to print (the
        /// largest listed page, or countOfPage and beyond), and 0 otherwise.
        /// </summary>
        public int IsPrintOver()
        {
            if (geo == null)
            {
                return -1;
            }

            // 如果设置了指定页码
            if (pageNumbers.Count > 0)
            {
                if (partition.currentPage == pageNumbers[pageNumbers.Count - 1])
                {
                    return 1;
                }
            }
            else
            {
                if (partition.currentPage >= partition.countOfPage)
                {
                    return 1;
                }
            }

            return 0;
        }
        
        public int GetPageCount()
        {
            return partition.countOfPage;
        }
        
        public int GetCurrentPageNumber()
        {
            return partition.currentPage;
        }
        
        public void SetPageNumbers(List<int> pageNumbers)
        {
            // A null or empty list switches back to sequential paging from page 1.
            if (pageNumbers == null || pageNumbers.Count == 0)
            {
                this.pageNumbers.Clear();
                currentIndex = -1;
                Restart(); // 重新开始，使用默认分幅
                return;
            }
            
            // 排序并设置页码列表
            this.pageNumbers = pageNumbers.ToList();
            this.pageNumbers.Sort();
            
            Restart(); // 重新开始
        }
        
        public void SetOverlapWidth(int width)
        {
            partition.overlapWidth = width;
        }

        /// <summary>
        /// Maps a mode string to a layout kind; any other string turns partitioning off, zeroes the
        /// grid and the page count, and still returns true.
        /// </summary>
        private bool ChangeParition(string name)
        {
            int kind = 0;
            if (name == "全部分幅")
                kind = (int)PaginationKind.WholePage;
            else if (name == "横向分幅")
                kind = (int)PaginationKind.Horizontal;
            else if (name == "纵向分幅")
                kind = (int)PaginationKind.Vertical;
            else
            {
                partition.bPartitin = 0;
                partition.kind = 0;
                partition.row = partition.col = 0;
                partition.currentPage = partition.countOfPage = 0;
                return true;
            }
            partition.kind = kind;
            return fillPartition();
        }

        private bool fillPartition()
        {
            // Partitioning is cleared first, so any early return leaves it off.
            partition.bPartitin = 0;
            if (partition.kind < (int)PaginationKind.WholePage || partition.kind > (int)PaginationKind.Vertical)
            {
                return false;
            }

            int row = 0;
            int col = 0;
            // geo fills in the column and row counts for the overlap width; -1 signals failure.
            if (geo.Print_GetNumberOfPartition(ref col, ref row, partition.overlapWidth) == -1)
            {
                return false;
            }

            partition.row = row;
            partition.col = col;

            if (partition.kind == (int)PaginationKind.WholePage)
            {
                partition.countOfPage = partition.row * partition.col;
            }
            else if (partition.kind == (int)PaginationKind.Horizontal)
            {
                partition.countOfPage = partition.col;
            }
            else
            {
                partition.countOfPage = partition.row;
            }

            // currentPage is only set to 1 when at least one page exists, but partitioning is
            // switched on in either case.
            if (partition.countOfPage > 0)
            {
                partition.currentPage = 1;
            }
            partition.bPartitin = 1;
            return true;
        }


        private void OffsetCanvas()
        {
            if (partition.bPartitin == 0)
            {
                return;
            }

            int offsetX=0, offsetY=0;
            bool results = CalculateOffsetForPartition(out offsetX, out offsetY, viewRect.Width, viewRect.Height, partition.overlapWidth);
            if (!results)
            {
                return;
            }

            // Converts the pixel offsets from CalculateOffsetForPartition into geo's real units
            // before shifting the view.
            double goffsetX = geo.GetRealWidth(offsetX);
            double goffsetY = geo.GetRealHeight(offsetY);
            // The previous shift is reversed before the new one is applied, so shifts do not pile
            // up from page to page.
            geo.SetViewFactor(-oldOffsetX, -oldOffsetY, 1);
            geo.SetViewFactor(goffsetX, goffsetY, 1);
            oldOffsetX = goffsetX;
            oldOffsetY = goffsetY;
        }

        /// <summary>
        /// Computes the pixel shift for currentPage: each step moves one view size less the overlap
        /// s. For example, with w 800, s 50 and page 3 in the horizontal layout, offsetX is 2 * 750
        /// = 1500.
        /// </summary>
        private bool CalculateOffsetForPartition(out int offsetX, out int offsetY, int w, int h, int s)
        {
            offsetX = offsetY = 0;
            if (partition.currentPage <= 0 || partition.currentPage > partition.countOfPage)
            {
                return false;
            }
            if (partition.kind == (int)PaginationKind.Horizontal)
            {
                offsetX = (partition.currentPage - 1) * (w - s);
                return true;
            }
            else if (partition.kind == 3)
            {
                offsetY = (partition.currentPage - 1) * (h - s);
                return true;
            }
            else if (partition.kind == (int)PaginationKind.WholePage)
            {
                int curRow = 0;
                int curCol = 0;
                if (!CalculateRowAndColumeFromCurrentPage(out curRow, out curCol))
                {
                    return false;
                }
                // curRow (from CalculateRowAndColumeFromCurrentPage) drives X and curCol drives Y.
                // Pages therefore fill a column of partition.row steps along Y before moving one
                // step along X.
                offsetX = (curRow - 1) * (w - s);
                offsetY = (curCol - 1) * (h - s);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Computes r as currentPage divided by partition.row, rounded up, and c as the 1-based
        /// position within that group. For example, with row 3 and page 5, r is 1 plus 1 for the
        /// remainder, giving 2, and c is 4 % 3 + 1, giving 2.
        /// </summary>
        private bool CalculateRowAndColumeFromCurrentPage(out int r, out int c)
        {
            r = c = 0;
            if (partition.row <= 0)
            {
                return false;
            }
            r = partition.currentPage / partition.row;

            bool mod = partition.currentPage % partition.row > 0;
            if (mod)
            {
                r++;
            }
            c = (partition.currentPage - 1) % partition.row + 1;
            return true;
        }
    }
}
