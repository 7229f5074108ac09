/*
 * A polygon-linking tool. Clicks go to Geo through a temporary GDI device context, and only the
 * "fill" command runs EltaVik_Fill_Link, redraws and then switches the drawer to the Finsih tool.
 */
using EltaVikViewer;
namespace UCDraw {
  /// <summary>
  /// 连接多边形工具
  /// </summary>
  public class DrawToolSolidLink : DrawTool {
    public DrawToolSolidLink() {
      ToolCursor = CustomDrawCursors.Select;
      ItemType   = DrawItemType.ITEM_SOLID_LINK;
      toolType   = DrawToolType.SolidLink;
    }

    public override void Start() {
      base.Start();
    }

    public override void End() {
      base.End(); //基类里面有active挡块  需要执行
    }

    public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) {
      Graphics graphics = drawArea.CreateGraphics();
      IntPtr   pGDI     = graphics.GetHdc();
      // Keys.None is passed whatever modifier the caller supplied.
      drawArea.Geo.OnLButtonDown(e.X, e.Y, pGDI, Keys.None);
      graphics.ReleaseHdc(pGDI);
      graphics.Dispose();
    }

    public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) {
      base.OnLButtonUp(drawArea, e);
    }

    public override void Execute(string cmdString) {
      // The command is compared exactly, so case matters here, unlike in DrawToolSelect.Execute.
      if (cmdString == "fill") {
        drawer.EltaVik_Fill_Link();
        drawer.ReDraw();
        drawer.ActiveTool = DrawToolType.Finsih;
      }
    }
  }
}
