/*
 * A selection tool variant used while inserting elements. Start sets the range cursor and calls
 * Select_EnableTracker(0), and End calls Select_EnableTracker(1) after base.End(). Clicks and
 * moves go to Geo through a temporary GDI device context.
 */
namespace UCDraw {
  /// <summary>
  /// 插入元素时命令属性工具
  /// </summary>
  public class DrawToolSelectBase : DrawTool {
    public DrawToolSelectBase() {
      ToolCursor = EltaVikViewer.CustomDrawCursors.Range;
      ItemType   = DrawItemType.ITEM_SELECT;
    }

    public override void Start() {
      base.Start();
      drawer.Cursor = ToolCursor;
      drawer.Geo.Select_EnableTracker(0);
    }

    public override void End() {
      base.End(); //基类里面有active挡块  需要执行
      drawer.Geo?.Select_EnableTracker(1);
    }

    public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) {
      drawArea.Capture = true;
      Graphics graphics = drawArea.CreateGraphics();
      IntPtr   pGDI     = graphics.GetHdc();
      // Unlike DrawToolSelect, the caller's key argument is passed through to Geo.
      drawArea.Geo.OnLButtonDown(e.X, e.Y, pGDI, key);
      graphics.ReleaseHdc(pGDI);
      graphics.Dispose();
      drawArea.DrawerOperation = DrawOperation.None;
    }

    public override int OnMouseMove(Drawer drawArea, MouseEventArgs e) {
      Graphics graphics = drawArea.CreateGraphics();
      IntPtr   pGDI     = graphics.GetHdc();
      // Every move goes to ItemMouseMove whatever the button state, and the method always returns
      // 1.
      drawArea.Geo.ItemMouseMove(pGDI, e.X, e.Y, 0);
      graphics.ReleaseHdc(pGDI);
      graphics.Dispose();
      return 1;
    }
  }
}
