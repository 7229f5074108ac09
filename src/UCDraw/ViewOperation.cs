/*
 * Turns one left press, drag and release into one view change. OnMouseDown records the start and
 * captures the mouse, OnMouseMove only previews, and OnMouseUp clears the preview, changes the
 * view of drawer.Geo and calls ViewChanged. The down flag links the three calls, so moves and
 * releases without a left press on a loaded map do nothing.
 */
using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>
    /// 视图操作：while Kind is pan or zoom-in the drawer hands the mouse here instead of to the
    /// tool. Pan drags the picture and moves the view once on release; zoom-in drags a frame
    /// (a click zooms in at the point).
    /// </summary>
    public class ViewOperation
    {
        private readonly Drawer drawer;
        private Point start;
        private bool down;

        public ViewOperationKind Kind { get; set; } = ViewOperationKind.viewKindDefault;

        public ViewOperation(Drawer drawer)
        {
            this.drawer = drawer;
        }

        public bool IsValid()
        {
            return Kind == ViewOperationKind.viewKindpan || Kind == ViewOperationKind.viewKindZoomIn;
        }

        public void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || drawer.Geo == null)
                return;
            down = true;
            start = e.Location;
            drawer.Capture = true;
        }

        public void OnMouseMove(MouseEventArgs e)
        {
            if (!down)
                return;
            // Any kind but pan draws the frame, normalized so that dragging up or left still gives
            // a positive size.
            if (Kind == ViewOperationKind.viewKindpan)
                drawer.PanPreview(new Point(e.X - start.X, e.Y - start.Y));
            else
                drawer.RubberFrame(Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y)));
        }

        public void OnMouseUp(MouseEventArgs e)
        {
            if (!down)
                return;
            down = false;
            drawer.Capture = false;
            EltaVikXY geo = drawer.Geo;
            if (geo == null)
                return;
            int dx = e.X - start.X, dy = e.Y - start.Y;
            if (Kind == ViewOperationKind.viewKindpan)
            {
                // The preview offset is cleared before the real pan, and a release at the press
                // point changes nothing.
                drawer.PanPreview(Point.Empty);
                if (dx == 0 && dy == 0)
                    return;
                geo.ViewPan(dx, dy);
                drawer.ViewChanged();
            }
            else
            {
                drawer.RubberFrame(Rectangle.Empty);
                // Less than 3 pixels on either axis counts as a click: a drag of 40 by 2 zooms in
                // at the release point.
                if (Math.Abs(dx) < 3 || Math.Abs(dy) < 3)
                    geo.ViewEnlargeByMousePoint(e.X, e.Y);
                else
                    geo.ViewWindow(start.X, start.Y, e.X, e.Y);
                drawer.ViewChanged();
                // Raised only after a zoom, not after a pan.
                drawer.DrawerZoomIn?.Invoke();
            }
        }
    }
}
