/*
 * A fill tool. Each left click first calls EltaVik_Fill_Auto on the drawer and then passes the
 * click to Geo, button up redraws, and the "fill" command redraws and switches the drawer to the
 * Finsih tool.
 */
namespace UCDraw {
  /// <summary>
  /// 自动发芽工具
  /// </summary>
  public class DrawToolSolidAuto : DrawTool {
    public DrawToolSolidAuto() {
      ToolCursor = EltaVikViewer.CustomDrawCursors.Range;
      ItemType   = DrawItemType.ITEM_SOLID_AUTO;
      toolType   = DrawToolType.SolidAuto;
    }

    public override void Start() {
      base.Start();
    }

    public override void End() {
      base.End(); //基类里面有active挡块  需要执行
    }

    public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) {
      // Without a drawer, the click is ignored entirely, including the Geo call.
      if (drawer == null) {
        return;
      }
      drawer.EltaVik_Fill_Auto();
      Graphics graphics = drawArea.CreateGraphics();
      IntPtr   pGDI     = graphics.GetHdc();
      drawArea.Geo.OnLButtonDown(e.X, e.Y, pGDI, Keys.None);
      graphics.ReleaseHdc(pGDI);
      graphics.Dispose();
    }

    public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) {
      if (drawer == null) {
        return;
      }
      // The key argument is not forwarded, so the base handler receives its default.
      base.OnLButtonUp(drawArea, e);
      drawer.ReDraw();
    }

    public override void Execute(string cmdString) {
      if (cmdString == "fill") {
        drawer.ReDraw();
        drawer.ActiveTool = DrawToolType.Finsih;
      }
    }
  }
}
