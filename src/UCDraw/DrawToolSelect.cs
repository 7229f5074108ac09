/*
 * Implements the selection tool by forwarding mouse and key events to the drawer's Geo object,
 * which holds the selection state, and reacting to what Geo reports back. On left button down, if
 * Geo says the selection is moving, it renders the tracker area into a preview bitmap. OnMouseMove
 * shifts that preview by the mouse delta and updates the cursor from a code Geo returns.
 * OnLButtonUp copies the preview into drawArea.Bmp, refreshes properties and redraws. The fields
 * pointPrev, cursorType and resizable carry state between these events, so a drag needs button
 * down, then moves, then button up, in that order.
 */
using EltaVikViewer;
using Type = EltaVikDrawLib.DrawElementType;
using SigmaDrawerUtil;

namespace UCDraw;

/// <summary>
/// 选择工具，目前选择工具的所有操作都和这个类有关，建议不要切割到其他类中
/// </summary>
public class DrawToolSelect : DrawTool {
    private int           countSelected;
    
    public SendDrawItemTypeSelectedHandler SendDrawItemTypeSelected { get; set; }

    /// <summary>
    /// cursorType starts at -1, which SetCursor maps to ToolCursor, so the first move shows the
    /// select cursor.
    /// </summary>
    public DrawToolSelect() {
        this.ToolCursor    = CustomDrawCursors.Select;
        ItemType           = DrawItemType.ITEM_SELECT;
        toolType           = DrawToolType.Select;
        this.countSelected = 0;
    }

    public override void End() {
        base.End();
        // Ending the tool repaints only when a drawer exists and SelectedElementPosition is
        // positive.
        if (this.drawer == null || this.drawer.SelectedElementPosition <= 0) {
            return;
        }

        this.drawer.ReDraw();
    }

    /// <summary>
    /// 根据点击的xy值和当前基本参数设置choice范围对maplink里的元素进行选择，选择时不考虑范围里元素的类型
    /// </summary>
    public void SelectInRange() {
        // The null-conditional skips selection when Geo is absent, but ReDraw still runs in both
        // cases.
        this.drawer.Geo?.SelectInCurveRange();
        this.drawer.ReDraw();
    }

    /// <summary>
    /// 根据点击的xy值和当前基本参数设置choice范围对maplink里的元素进行选择，选择时只考虑range为元素类型的元素
    /// </summary>
    public void SelectInRange(Type type) {
        // Same as the parameterless overload, except Geo keeps only elements of the given type.
        this.drawer.Geo?.SelectInCurveRange(type);
        this.drawer.ReDraw();
    }

    public int SelectSamePropertyElements() {
        int num = this.drawer.Geo.SelectSamePropertyElements();
        // A result of 0 leaves the view untouched; any positive count triggers a redraw.
        if (num > 0) {
            this.drawer.ReDraw();
        }

        return num;
    }

    public void ClearAll() {
        // Also used by OnKeyDown for Escape, which then refreshes the property view.
        this.drawer.Geo?.Select_ClearAll();
        this.drawer.ReDraw();
    }

    /// <summary>
    /// 注意这个要和代码中的cursorType和ToolorCursor保持一致
    /// </summary>
    private int cursorType = -1;

    /// <summary>
    /// Cleared in OnLButtonUp when Geo reports element type 16 and set again for any other type;
    /// while it is false, OnMouseMove ignores left-button drags.
    /// </summary>
    private bool resizable = true;

    /// <summary>
    /// Records the drag origin at button down.
    /// </summary>
    System.Drawing.Point pointStart = new System.Drawing.Point(0, 0);
    /// <summary>
    /// Holds the last processed mouse position; OnMouseMove uses it to drop repeated events and to
    /// compute the drag delta.
    /// </summary>
    System.Drawing.Point pointPrev  = new System.Drawing.Point(0, 0);
    System.Drawing.Point pointCur   = new System.Drawing.Point(0, 0);

    public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) {
        Console.WriteLine("select tool lbdown  1");
        // Capturing the mouse keeps moves and the button-up arriving while the pointer is outside
        // the control.
        drawArea.Capture         = true;
        bool ismoving1 = drawArea.Geo.SelectIsOnMoving();
        Graphics graphics = drawArea.CreateGraphics();
        // Geo draws through a raw device context, so the HDC is released before the Graphics is
        // disposed.
        IntPtr   pGDI     = graphics.GetHdc();
        drawArea.Geo.OnLButtonDown(e.X, e.Y, pGDI, Keys.None);
        graphics.ReleaseHdc(pGDI);
        graphics.Dispose();

        // Clears the drawer's operation and records the start and previous points before the
        // preview logic runs.
        drawArea.DrawerOperation = DrawOperation.None;
        pointStart               = e.Location;
        pointPrev                = new System.Drawing.Point(e.X, e.Y);

        // Checked after Geo has handled the click, because that call can put the selection into a
        // moving state.
        if (drawArea.Geo.SelectIsOnMoving()) {
            //选中了元素并且元素可以移动时可以拖动位图，但是绘制线是时不能移动位图 
            int kindElementSelected = drawer.Geo.Select_GetKindOfSelectedElement();
            // This early return builds no preview, so PaintingImage keeps whatever value it
            // already had.
            if (kindElementSelected == 9 && drawer.Geo.SelectGetCount() == 1) {
                //选中的图元是Select类型的
                return;
            }

            try {
                double left = 0,
                       top  = 0,
                       right  = 0,
                       bottom = 0;
                // Geo fills the tracker bounds as doubles through the ref parameters.
                drawArea.Geo.SelectGetTrackerRect(ref left, ref top, ref right , ref bottom);

                // The +1 includes both edges: a tracker from left 10 to right 59 gives a width of
                // 50. A zero or oversized size makes the Bitmap constructor throw, and the catch
                // below reports it in a message box.
                Bitmap bmpBack = new Bitmap((int)(right - left + 1), (int)(bottom - top + 1), System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                Graphics g     = Graphics.FromImage(bmpBack);
                g.Clear(Color.White);
                IntPtr hdc = g.GetHdc();
                // Geo draws only the selection's track path onto the white background of the
                // bitmap.
                drawArea.Geo.SelectDrawTrackPath(hdc);

                g.ReleaseHdc();

                drawArea.PaintingImage = bmpBack;
                // The preview starts at the tracker's top-left corner; OnMouseMove then moves
                // ImgLocation by each mouse delta.
                drawArea.ImgLocation   = new System.Drawing.Point((int)left, (int)top);
                drawArea.Refresh();
                Console.WriteLine("select tool lbdown  drawArea.PaintingImage=bmpBack");
            } catch (Exception) {
                System.Windows.Forms.MessageBox.Show("图形放的太大了！");
            }
        } else {
            if (drawArea.Bmp == null) {
                drawArea.PaintingImage = null;
            } else {
                // When nothing is moving, a clone of Bmp becomes the painting image, so
                // OnLButtonUp copies an independent bitmap back into Bmp.
                drawArea.PaintingImage = (Bitmap)drawArea.Bmp.Clone();
                Console.WriteLine("select tool lbdown  drawArea.PaintingImage=bmpclone");
            }
        }
    }

    public override int OnKeyUp(Drawer drawArea, KeyEventArgs e) {
        return 1;
    }


    public override bool OnKeyDown(Drawer drawArea, KeyEventArgs e) {
        // Sampled before base.OnKeyDown runs, so the Delete and arrow branches act on whether
        // something was selected when the key arrived.
        bool flagSomethingSelected = (drawer.Geo.SelectGetCount() > 0);
        // A false result from the base handler stops all further key handling.
        if (!base.OnKeyDown(drawArea, e)) {
            return false;
        }

        if (e.KeyCode == Keys.Escape) {
            // Escape clears the selection only when Geo reports that the selection status changed;
            // otherwise it falls through to the checks below.
            if (drawer.Geo.SelectStatusChanged()) {
                ClearAll();
                drawer.RefreshProperty();
                return true;
            }
        }

        if (e.KeyCode == Keys.ShiftKey) {
            // Code 5 is the move cursor in SetCursor; resetting to -1 shows ToolCursor instead.
            if (cursorType == 5) {
                //发出去时，设置为原始状态
                cursorType = -1;
                SetCursor(drawArea, cursorType);
            }
        }

        if (flagSomethingSelected) {
            if (e.KeyCode == Keys.Delete) {
                // Delete only triggers a redraw here.
                drawArea.ReDraw();
            } else if (e.KeyCode == Keys.Up    ||
                       e.KeyCode == Keys.Down  ||
                       e.KeyCode == Keys.Left  ||
                       e.KeyCode == Keys.Right) {
                // Arrow keys report ElementMoved only when Geo says the location changed, and they
                // redraw either way.
                if (drawArea.Geo.SelectIsElementLocationChanged()) {
                    drawArea.ElementMoved();
                }

                drawArea.ReDraw();
            }
        }

        return true;
    }

    //判断是否可移动的标准
    private bool IsCanMove(Point prevPoint, Point curPoint) {
        // Point is a struct, so Offset changes only the local copy. For prev (10,10) and cur
        // (13,12), the difference is (-3,-2), which is under 5 on both axes, so the result is
        // false.
        prevPoint.Offset(-curPoint.X, -curPoint.Y);
        if (Math.Abs(prevPoint.X) < 5 && Math.Abs(prevPoint.Y) < 5)
            return false;
        return true;
    }

    public override int OnMouseMove(Drawer drawArea, MouseEventArgs e) {
        // An event at the same position returns 0 and leaves pointPrev unchanged.
        if (e.X == this.pointPrev.X && e.Y == this.pointPrev.Y) {
            return 0; //没动什么都不做
        }

        if (e.Button == MouseButtons.Left) {
            if (!this.resizable) {
                return 0; //在不能改变大小是直接中 说明改变大小是无效的
            }

            // During a left drag, a 0 from the base handler also stops the move.
            if (base.OnMouseMove(drawArea, e) == 0) {
                return 0;
            }
        }

        //自己写的mousemove优先级高于基类工具
        //因为base.onmousemove会设置鼠标为十字状态
        if (cursorType == -1) {
            drawArea.Cursor = ToolCursor;
        }

        int i = -1;
        // Geo returns a cursor code for this position, using the same numbering as the cases in
        // SetCursor.
        i = drawArea.Geo.SelectSetCursor(e.X, e.Y);
        //按住shift按键时不显示移动光标
        if (((Control.ModifierKeys & Keys.Shift) == Keys.Shift) && i == 5) {
            // -1 makes SetCursor fall back to ToolCursor.
            i = -1;
        }
        // The cursor shape is not changed while the left button is held, so the shape chosen
        // before the drag stays in place.
        if (cursorType != i && e.Button != MouseButtons.Left) {
            cursorType = i;
            SetCursor(drawArea, cursorType);
        }

        // Drags the preview by the delta from pointPrev. For example, pointPrev (100,50) and an
        // event at (104,47) shift ImgLocation by (4,-3). Invalidate schedules the repaint.
        if (e.Button == MouseButtons.Left && drawArea.Geo.SelectIsOnMoving()) {
            Point offset = drawArea.ImgLocation;
            offset.Offset(e.X - pointPrev.X, e.Y - pointPrev.Y);
            drawArea.ImgLocation = offset;
            drawArea.Invalidate();
        }

        // Updated only after the delta has been applied, so the next move measures from this
        // position.
        pointPrev.X = e.X;
        pointPrev.Y = e.Y;

        return 1;
    }

    public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) {
        // Button up draws through the drawer's cached HDC, which is acquired and released around
        // the single Geo call.
        var cacheHDC = drawArea.GetCacheHDC();
        var pGDI = cacheHDC.GetCacheHDC();
        if (drawArea.Geo != null) {
            drawArea.Geo.OnLButtonUp(e.X, e.Y, pGDI, key);
        }
        cacheHDC.ReleaseCacheHDC();

        // Commits the preview, or the clone made at button down, into Bmp and clears PaintingImage
        // so no overlay stays painted.
        if (drawArea.PaintingImage != null) {
            drawArea.Bmp           = (Bitmap)drawArea.PaintingImage.Clone();
            drawArea.PaintingImage = null;
        }

        // With no status change and nothing selected, only a repaint happens. Otherwise the branch
        // refreshes properties, updates resizable, reports moves, redraws, takes focus and updates
        // the cursor.
        if (!drawArea.Geo.SelectStatusChanged() && drawer.Geo.SelectGetCount() == 0) {
            drawArea.Invalidate();
        } else {
            if (cursorType == -1) {
                drawArea.Cursor = ToolCursor;
            }

            drawArea.RefreshProperty();
            if (drawArea.Geo.SelectGetElementType() == 16) {
                this.resizable = false;
            } else {
                this.resizable = true;
            }


            if (drawArea.Geo.SelectIsElementLocationChanged()) {
                drawArea.ElementMoved();
            }

            drawArea.ReDraw();


            //应该是获得焦点然后再去操作力 
            if (!drawArea.Focused) {
                drawArea.Focus();
            }

            //假设有变化时，则需要重新显示鼠标类型，而不是等待鼠标移动
            int i = -1;
            // Re-queries the cursor code at the release point, so the cursor is correct without
            // waiting for the next mouse move.
            i = drawArea.Geo.SelectSetCursor(e.X, e.Y);
            if (cursorType != i) {
                cursorType = i;
                SetCursor(drawArea, cursorType);
            }
        }
    }


    public override void Execute(string cmdString) {
        // Commands are matched after lowercasing; any unrecognised string is ignored.
        string lowerCmdString = cmdString.ToLower();
        if (lowerCmdString == "showcoordinate") //显示对话框选中图元的坐标序列
        {
            Drawtool.CoordinateDialog coordinateDialog = new Drawtool.CoordinateDialog(drawer);
            coordinateDialog.ShowDialog();
        }
        else if (lowerCmdString == "cut") //剪切选中图元到剪切板
        {
            // Cut and the select-all commands redraw afterwards; copy and reload do not.
            drawer.Geo.Cutx();
            drawer.ReDraw();
        }
        else if (lowerCmdString == "copy") //拷贝选中图元到剪切板
        {
            drawer.Geo.Copy();
        }
        else if (lowerCmdString == "all") //全部选中
        {
            drawer.Geo.Select_SelectAll();
            drawer.ReDraw();
        }
        else if (lowerCmdString == "all-point") //全部选中
        {
            drawer.Geo.Select_SelectAllByKind(1);
            drawer.ReDraw();
        }
        else if (lowerCmdString == "all-curve") //全部选中
        {
            drawer.Geo.Select_SelectAllByKind(2);
            drawer.ReDraw();
        }
        else if (lowerCmdString == "reload") {
            drawer.Geo.Select_ReloadTrack();
        }
    }

    /// <summary>
    /// Maps Geo's cursor codes 0 to 9 to cursors; -1 and any other value fall back to ToolCursor.
    /// </summary>
    private void SetCursor(Drawer drawArea, int type) {
        switch (type) {
            case 0: //SizeNWSe
                drawArea.Cursor = Cursors.SizeNWSE;
                break;
            case 1: //SizeNESw
                drawArea.Cursor = Cursors.SizeNESW;
                break;
            case 2: //SizeNS
                drawArea.Cursor = Cursors.SizeNS;
                break;
            case 3: //SizeWE:
                drawArea.Cursor = Cursors.SizeWE;
                break;
            case 4: //SizeAll
                drawArea.Cursor = Cursors.SizeAll;
                break;
            case 5: //HandMove
                drawArea.Cursor = CustomDrawCursors.Move4Way;
                break;
            case 6: //HandCopy
                drawArea.Cursor = CustomDrawCursors.Copy4Way;
                break;
            case 7: //HandRotate
                drawArea.Cursor = CustomDrawCursors.Rotate;
                break;
            case 8: //HandShearHor
                drawArea.Cursor = CustomDrawCursors.ShearHor;
                break;
            case 9: //HandShearVert
                drawArea.Cursor = CustomDrawCursors.ShearVert;
                break;
            default:
                drawArea.Cursor = this.ToolCursor;
                break;
        }
    }
}
