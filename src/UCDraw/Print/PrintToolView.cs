/*
 * Mouse tools for the print preview. The base class holds the PrinterDrawer and has no-op
 * handlers. The pan tool tracks the last mouse point from button down through moves to button up,
 * turns each pixel delta into a view shift, and redraws once the button is released.
 */
namespace UCDraw.Print
{
    /// <summary>
    /// 打印预览上的鼠标视图工具
    /// </summary>
    public class PrintToolView
    {
        protected readonly PrinterDrawer drawer;

        public PrintToolView(PrinterDrawer drawer)
        {
            this.drawer = drawer;
        }

        public virtual void OnLButtonDown(MouseEventArgs e) { }

        public virtual void OnMouseMove(MouseEventArgs e) { }

        public virtual void OnLButtonUp(MouseEventArgs e) { }
    }

    /// <summary>
    /// 平移：按住左键拖动时图面随鼠标移动，松开后重绘预览
    /// </summary>
    public class PrintToolViewPan : PrintToolView
    {
        /// <summary>
        /// Null when no drag is in progress; set on button down and cleared on button up.
        /// </summary>
        private Point? last;

        public PrintToolViewPan(PrinterDrawer drawer) : base(drawer) { }

        public override void OnLButtonDown(MouseEventArgs e) => last = e.Location;

        public override void OnMouseMove(MouseEventArgs e)
        {
            if (last == null || e.Button != MouseButtons.Left || drawer.Geo == null) return;
            Move(e.Location);
        }

        public override void OnLButtonUp(MouseEventArgs e)
        {
            if (last == null) return;
            if (drawer.Geo != null) Move(e.Location);
            last = null;
            drawer.Redraw();
        }

        private void Move(Point p)
        {
            int dx = p.X - last.Value.X, dy = p.Y - last.Value.Y;
            // The last point advances before the zero check, so the next move is measured from
            // here.
            last = p;
            if (dx == 0 && dy == 0) return;
            // Passes the real-world width and height of the pixel delta, negated. Dragging 10 px
            // right passes minus the real width of 10 px.
            drawer.Geo.SetViewFactor(-drawer.Geo.GetRealWidth(dx), -drawer.Geo.GetRealHeight(dy), 1);
        }
    }
}
