/*
 * Defines the mouse tools the Drawer switches between. Each tool's constructor calls Init with its
 * tool type, item type and cursor, and the tool then reacts to left-button down, move, up and
 * double click. Dragging tools keep a start point and a flag that is set on button down and
 * cleared on button up, and they draw rubber lines or frames on the drawer as the mouse moves. The
 * copy tools pass a screen rectangle to CopyScreenRect, show the clipboard sketch when it
 * succeeds, and hand ActiveTool over to Finsih. The extended range tool waits for a confirm or
 * cancel command before it does this.
 */
using EltaVikDrawLib;
using EltaVikViewer;

namespace UCDraw
{
    /// <summary>缺省工具：鼠标不做任何编辑。</summary>
    public class DrawToolDefault : DrawTool
    {
        public DrawToolDefault() => Init(DrawToolType.Default, DrawItemType.ITEM_DEFAULT, Cursors.Default);

        /// <summary>
        /// The empty handlers and a move result of 1 form the do-nothing behaviour that the pointer
        /// tool reuses with only a different cursor.
        /// </summary>
        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) { }
        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) { }
        public override int OnMouseMove(Drawer drawArea, MouseEventArgs e) => 1;
        public override void OnMouseDoubleClick(Drawer drawArea, MouseEventArgs e) { }
    }

    /// <summary>指针</summary>
    public class DrawToolPointer : DrawToolDefault
    {
        public DrawToolPointer() => Init(DrawToolType.Pointer, DrawItemType.ITEM_DEFAULT, Cursors.Arrow);
    }

    /// <summary>窗口放大：拖出的矩形成为新的视图。ActiveTool never starts it, so it works on the mouse alone.</summary>
    public class DrawToolViewWindow : DrawTool
    {
        private ViewOperation operation;

        public DrawToolViewWindow() => Init(DrawToolType.ViewWindow, DrawItemType.ITEM_VIEW_WINDOW);

        private ViewOperation Op(Drawer d)
        {
            // Every handler goes through Op, so the tool cursor is reapplied on each mouse event.
            // The ViewOperation is created once, on first use, for the drawer passed at that time,
            // and later calls reuse it.
            d.Cursor = ToolCursor;
            return operation ?? (operation = new ViewOperation(d) { Kind = ViewOperationKind.viewKindZoomIn });
        }

        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) => Op(drawArea).OnMouseDown(e);
        public override int OnMouseMove(Drawer drawArea, MouseEventArgs e) { Op(drawArea).OnMouseMove(e); return 1; }
        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) => Op(drawArea).OnMouseUp(e);
        public override void OnMouseDoubleClick(Drawer drawArea, MouseEventArgs e) { }
    }

    /// <summary>跟踪提示：开启后鼠标停留处的图元信息显示为提示。</summary>
    public class DrawToolHighLightTip : DrawTool
    {
        /// <summary>
        /// Remembers the tip last shown, so repeated moves over the same element neither show nor
        /// hide anything again.
        /// </summary>
        private string lastTip = string.Empty;
        public bool Enable { get; set; }

        public DrawToolHighLightTip() => Init(DrawToolType.HighLightTip, DrawItemType.ITEM_TOOLTIP, CustomDrawCursors.Select);

        /// <summary>Called by the drawer on every mouse move while Enable is on.</summary>
        public void Track(Drawer drawArea, MouseEventArgs e)
        {
            // A missing Geo and a null tip both count as an empty tip.
            string tip = drawArea.Geo?.GetElementTip(e.X, e.Y) ?? string.Empty;
            // Only a change in tip text touches the display: an empty tip hides it, and any other
            // tip is shown at the mouse point.
            if (tip == lastTip)
                return;
            lastTip = tip;
            if (tip.Length == 0)
                drawArea.HideTipInfo();
            else
                drawArea.ShowTipInfo(tip, e.Location);
        }
    }

    /// <summary>测量：按下处到鼠标处的距离和方位角。</summary>
    public class DrawToolMeasure : DrawTool
    {
        private Point start;
        private bool measuring;

        public DrawToolMeasure() => Init(DrawToolType.Measure, DrawItemType.ITEM_MEASURE);

        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            start = e.Location;
            measuring = true;
        }

        public override int OnMouseMove(Drawer drawArea, MouseEventArgs e)
        {
            // Returns 0 and measures nothing when no drag is in progress or there is no geometry.
            if (!measuring || drawArea.Geo == null)
                return 0;
            double x1 = 0, y1 = 0, x2 = 0, y2 = 0;
            // Both ends are converted to world coordinates, so the length and angle are in map
            // units, not pixels.
            drawArea.EltaVik_ScreenToWorld(start.X, start.Y, ref x1, ref y1);
            drawArea.EltaVik_ScreenToWorld(e.X, e.Y, ref x2, ref y2);
            // Example: from world (0,0) to (3,4) the length is 5 and Atan2(3,4) is about 36.87°.
            // Adding 360 before the modulo turns a negative angle, such as -90° for due west, into
            // 270°.
            double len = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            // 方位角 from north, clockwise
            double angle = (Math.Atan2(x2 - x1, y2 - y1) * 180 / Math.PI + 360) % 360;
            string info = $"长度:{len:F2}  方位角:{angle:F2}°";
            drawArea.MouseMoveInfo = info;
            drawArea.GetLengthAngleEvent?.Invoke(info);
            drawArea.RubberLine(start, e.Location);
            return 1;
        }

        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            measuring = false;
            // Ending the drag passes Point.Empty for both ends of the rubber line. MouseMoveInfo
            // keeps the last reading until End.
            drawArea.RubberLine(Point.Empty, Point.Empty);
        }

        public override void End()
        {
            // End also resets the drag flag and clears MouseMoveInfo, which button-up leaves set.
            base.End();
            measuring = false;
            if (drawer != null)
                drawer.MouseMoveInfo = string.Empty;
        }
    }

    /// <summary>截取范围：拖出的屏幕矩形复制为图像到剪贴板。</summary>
    public class DrawToolCopyRangeAsImage : DrawTool
    {
        protected Point start;
        private bool dragging;

        public DrawToolCopyRangeAsImage() => Init(DrawToolType.CopyRangeAsImage, DrawItemType.ITEM_COPY_AS_IMAGE, CustomDrawCursors.Range);

        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            start = e.Location;
            dragging = true;
        }

        public override int OnMouseMove(Drawer drawArea, MouseEventArgs e)
        {
            if (dragging)
                drawArea.RubberFrame(Rect(start, e.Location));
            return 1;
        }

        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            // Ignores a button-up that has no matching button-down on this tool.
            if (!dragging)
                return;
            dragging = false;
            drawArea.RubberFrame(Rectangle.Empty);
            if (drawArea.CopyScreenRect(Rect(start, e.Location)))
            {
                drawArea.ShowClipboardSketch();
                // Only a successful copy switches to Finsih; after a failed copy this tool stays
                // active for another drag.
                drawArea.ActiveTool = DrawToolType.Finsih;
            }
        }

        /// <summary>
        /// Normalizes a drag made in any direction: dragging from (50,80) to (10,20) gives left 10,
        /// top 20, right 50 and bottom 80.
        /// </summary>
        protected static Rectangle Rect(Point a, Point b) =>
            Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
    }

    /// <summary>截取范围（扩展）：同上，范围画好后可以再调整，右键“确定”才复制。</summary>
    public class DrawToolCopyRangeAsImageEx : DrawToolCopyRangeAsImage
    {
        private Rectangle range = Rectangle.Empty;

        public DrawToolCopyRangeAsImageEx() => Init(DrawToolType.CopyRangeAsImageEx, DrawItemType.ITEM_COPY_AS_IMAGE_EX, CustomDrawCursors.Range);

        /// <summary>
        /// There is no dragging flag here. Moves with the left button held redraw the range and
        /// button-up fixes it, so the range can be redrawn any number of times before it is
        /// confirmed.
        /// </summary>
        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) => start = e.Location;

        public override int OnMouseMove(Drawer drawArea, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                drawArea.RubberFrame(range = Rect(start, e.Location));
            return 1;
        }

        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) => drawArea.RubberFrame(range = Rect(start, e.Location));

        public override void Execute(string cmdString)
        {
            if (drawer == null)
                return;
            // Copies only when the range is wider and taller than 1 pixel. A bare click leaves a
            // zero-size range and copies nothing, yet confirm still ends the tool.
            if (cmdString == "confirm" && range.Width > 1 && range.Height > 1 && drawer.CopyScreenRect(range))
                drawer.ShowClipboardSketch();
            // Both confirm and cancel clear the frame and switch to Finsih; any other command
            // string is ignored.
            if (cmdString == "confirm" || cmdString == "cancel")
            {
                range = Rectangle.Empty;
                drawer.RubberFrame(range);
                drawer.ActiveTool = DrawToolType.Finsih;
            }
        }
    }

    /// <summary>按多边形截图：选中多边形的外接范围复制为图像。</summary>
    public class DrawToolCopyPolygonAsImage : DrawTool
    {
        /// <summary>Position of the selected polygon, set by the drawer before Start.</summary>
        public long PolygonPosition { get; set; }

        public DrawToolCopyPolygonAsImage() => Init(DrawToolType.PolygonToImage, DrawItemType.ITEM_COPY_AS_IMAGE_POLYGON, CustomDrawCursors.Range);

        public override void Start()
        {
            base.Start();
            // Copies only when geometry exists and PolygonPosition is positive. Either way the
            // tool then switches to Finsih, so it acts once per Start.
            if (drawer?.Geo != null && PolygonPosition > 0)
            {
                double l = 0, t = 0, r = 0, b = 0;
                drawer.Geo.SelectGetTrackerRect(ref l, ref t, ref r, ref b);
                // Right and bottom are truncated to int and then widened by 1, so the edge pixels
                // fall inside the rectangle, whose right and bottom edges are exclusive.
                if (drawer.CopyScreenRect(Rectangle.FromLTRB((int)l, (int)t, (int)r + 1, (int)b + 1)))
                    drawer.ShowClipboardSketch();
            }
            drawer.ActiveTool = DrawToolType.Finsih;
        }
    }
}
