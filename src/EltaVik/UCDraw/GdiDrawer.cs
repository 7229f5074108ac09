/*
 * Draws temporary marks on a Graphics: a crosshair spanning given bounds and a small filled
 * diamond. Both are drawn through gdi32 on G's device context with the NOTXORPEN mix, so drawing
 * the same shape twice in the same place restores the pixels underneath. Crosshair movement
 * depends on this: ptPrevious remembers the last crosshair point, and UpdateCrossLine draws that
 * old one again to erase it before drawing the new one. G must be set before any drawing call.
 * Owner is used only when gdi32 cannot be loaded, in which case the crosshair is drawn with
 * ControlPaint in screen coordinates instead.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;


namespace EltaVik.UCDraw
{
    /// <summary>
    /// GDI+核心对象：只负责绘制
    /// </summary>
    public class GdiDrawer
    {
        #region DLL参数
        /// <summary>
        /// P/Invoke loads each DLL on the first call, not at declaration, so a missing gdi32 only
        /// surfaces as DllNotFoundException when a drawing method runs.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);//创建兼容性DC
        [DllImport("gdi32.dll")]
        public static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, Int32 dwRop);
        [DllImport("msimg32.dll")]
        public static extern int TransparentBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int hHeightDest,
        IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, uint crTransparent);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);
        [DllImport("gdi32.dll")]
        public static extern void DeleteObject(IntPtr obj);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdcPtr);
        [DllImport("gdi32")]
        public static extern int StretchBlt(IntPtr hdc, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc,
            int ySrc, int nSrcWidth, int nSrcHeight, int dwRop);
        [DllImport("gdi32.DLL")]
        private static extern int SetROP2(IntPtr hDC, int nDrawMode);
        [DllImport("gdi32.dll")]
        private static extern bool MoveToEx(IntPtr hDC, int x, int y, ref POINTAPI lpPoint);
        [DllImport("gdi32.dll")]
        private static extern bool LineTo(IntPtr hDC, int x, int y);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(int nPenStyle, int nWidth, int crColor);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(UInt32 crColor);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePolygonRgn(POINTAPI[] lppt, int cPoints, int fnPolyFillMode);
        [DllImport("gdi32.dll")]
        private static extern bool FillRgn(IntPtr hdc, IntPtr hrgn, IntPtr hbr);

        private const int PS_DOT = 2;
        private const int R2_BLACK = 1;
        private const int R2_NOTMERGEPEN = 2;
        private const int R2_MASKNOTPEN = 3;
        private const int R2_NOTCOPYPEN = 4;
        private const int R2_MASKPENNOT = 5;
        private const int R2_NOT = 6;
        private const int R2_XORPEN = 7;
        private const int R2_NOTMASKPEN = 8;
        private const int R2_MASKPEN = 9;
        /// <summary>
        /// NOTXORPEN sets each pixel to NOT(pen XOR screen). Applying it twice with the same color
        /// gives back the original pixel, which is what lets a second draw erase the first.
        /// </summary>
        private const int R2_NOTXORPEN = 10;
        private const int R2_NOP = 11;
        private const int R2_MERGENOTPEN = 12;
        private const int R2_COPYPEN = 13;
        private const int R2_MERGEPENNOT = 14;
        private const int R2_MERGEPEN = 15;
        private const int R2_WHITE = 16;
        private const int R2_LAST = 16;
        #endregion

        #region 属性:Graphics
        /// <summary>
        /// Starts at (-1,-1) before any crosshair is drawn, so the first UpdateCrossLine's erase
        /// pass draws its lines at x = -1 and y = -1.
        /// </summary>
        private POINTAPI ptPrevious;
        /// <summary>
        /// 绘制容器
        /// </summary>
        public Graphics G { get; set; }
        /// <summary>
        /// G 所属的控件：没有 gdi32 时十字线按它在屏幕上的位置画
        /// </summary>
        public System.Windows.Forms.Control Owner { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// 容器
        /// </summary>
        public GdiDrawer()
        {
            this.ptPrevious = new POINTAPI();
            this.ptPrevious.x = -1;
            this.ptPrevious.y = -1;
        }
        #endregion

        #region 绘制:十字线
        /// <summary>
        /// 上一次绘制十字线
        /// </summary>
        public void DrawOldCrossLine(int left, int top, int right, int bottom)
        {
            // Draws again at the stored point: this erases a crosshair that is showing, or shows
            // it again after it was erased.
            this.DrawCrossLine(this.ptPrevious, left, top, right, bottom);
        }
        /// <summary>
        /// 更新十字线
        /// </summary>
        public void UpdateCrossLine(Point point, int left, int top, int right, int bottom)
        {
            // The order matters. The old crosshair is XOR-erased first, then the new one is drawn
            // and its point becomes the stored one.
            this.DrawCrossLine(this.ptPrevious, left, top, right, bottom);
            this.DrawCrossLine(point, left, top, right, bottom);
        }
        /// <summary>
        /// 新绘制十字线
        /// </summary>
        public void DrawCrossLine(Point point, int left, int top, int right, int bottom)
        {
            POINTAPI ptCurrent = new POINTAPI();
            ptCurrent.x = point.X;
            ptCurrent.y = point.Y;
            this.ptPrevious = ptCurrent;
            this.DrawCrossLine(ptCurrent, left, top, right, bottom);
        }

        private void DrawCrossLine(POINTAPI point, int left, int top, int right, int bottom)
        {
            // Every draw, including an erase, records its point, so the next UpdateCrossLine knows
            // what to remove.
            this.ptPrevious = point;
            IntPtr hDC = this.G.GetHdc();
            try {
            int nDrawModeOld = SetROP2(hDC, R2_NOTXORPEN);
            // This local shadows the field. MoveToEx writes the pen's former position into it, so
            // the stored crosshair point is left untouched.
            POINTAPI ptPrevious = new POINTAPI();
            MoveToEx(hDC, point.x, top, ref ptPrevious);
            LineTo(hDC, point.x, bottom);
            MoveToEx(hDC, left, point.y, ref ptPrevious);
            LineTo(hDC, right, point.y);
            SetROP2(hDC, nDrawModeOld);
            } catch (DllNotFoundException) { DrawReversibleCrossLine(point, left, top, right, bottom); }
            finally { this.G.ReleaseHdc(hDC); }
        }

        // gdi32 is Windows-only: elsewhere the same XOR lines are drawn by ControlPaint, in screen pixels
        private void DrawReversibleCrossLine(POINTAPI point, int left, int top, int right, int bottom)
        {
            // Without an owner control there is no way to map client points to the screen, so
            // nothing is drawn.
            if (this.Owner == null)
                return;
            Point ToScreen(int x, int y) => this.Owner.PointToScreen(new Point(x, y));
            // DrawReversibleLine also inverts, so the same pair of calls erases the lines again.
            // Its coordinates are screen pixels, hence the PointToScreen mapping.
            System.Windows.Forms.ControlPaint.DrawReversibleLine(ToScreen(point.x, top), ToScreen(point.x, bottom), this.Owner.BackColor);
            System.Windows.Forms.ControlPaint.DrawReversibleLine(ToScreen(left, point.y), ToScreen(right, point.y), this.Owner.BackColor);
        }
        #endregion

        #region 绘制:十字叉光标
        /// <summary>
        /// 绘制:十字叉
        /// </summary>
        public void DrawGridFocus(Point? point)
        {
            // A null point draws nothing.
            if (point == null)
            {
                return;
            }

            POINTAPI pt = new POINTAPI();
            pt.x = point.Value.X;
            pt.y = point.Value.Y;
            this.DrawGridFocus(pt);
        }
        /// <summary>
        /// 绘制:十字叉
        /// </summary>
        private void DrawGridFocus(POINTAPI point)
        {
            int rd = 6;
            POINTAPI[] ptRects = new POINTAPI[5];
            // Four vertices 6 pixels from the center form a diamond. For example, around (100,50)
            // they are (94,50), (100,44), (106,50) and (100,56).
            ptRects[0] = new POINTAPI(point.x - rd, point.y);
            ptRects[1] = new POINTAPI(point.x, point.y - rd);
            ptRects[2] = new POINTAPI(point.x + rd, point.y);
            ptRects[3] = new POINTAPI(point.x, point.y + rd);
            // The fifth vertex repeats the first to close the outline.
            ptRects[4] = new POINTAPI(point.x - rd, point.y);

            IntPtr hDC = this.G.GetHdc();
            int nDrawModeOld = SetROP2(hDC, R2_NOTXORPEN);
            // In COLORREF's 0x00BBGGRR layout this brush is pure red. Under NOTXORPEN the
            // on-screen color depends on the pixels it covers.
            IntPtr hbrush = CreateSolidBrush(0x000000FF);
            // Fill mode 1 is ALTERNATE, which for a simple diamond fills its whole interior.
            IntPtr hrgn = CreatePolygonRgn(ptRects, 5, 1);
            FillRgn(hDC, hrgn, hbrush);
            SetROP2(hDC, nDrawModeOld);
            // The brush and region are GDI objects created just for this fill, so they are deleted
            // right after it.
            DeleteObject(hbrush);
            DeleteObject(hrgn);
            this.G.ReleaseHdc(hDC);
        }
        #endregion

        #region Struct
        /// <summary>
        /// Two sequential ints match the Win32 POINT layout, so an array of these can be passed to
        /// CreatePolygonRgn and a single one by ref to MoveToEx.
        /// </summary>
        private struct POINTAPI
        {
            public int x;
            public int y;
            public POINTAPI(int ix, int iy)
            {
                x = ix;
                y = iy;
            }
        }
        #endregion
    }
}
