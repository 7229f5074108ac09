/*
 * Sets a surface's Z value at a clicked point. Start reads the value and mode from a modal dialog,
 * and each click passes them with the click position to Surface_SetZValue.
 */
namespace UCDraw {
  public class DrawToolSurfaceSetZValue : DrawTool {
    private int    zMode = 0;
    private double z     = 0;

    public DrawToolSurfaceSetZValue() {
      ToolCursor = EltaVikViewer.CustomDrawCursors.SelectElement;
      this.toolType = DrawToolType.SetZValueOfSurface;
    }

    public override void Start() {
      base.Start();
      this.drawer.Cursor = this.ToolCursor;
      SurfaceZValueSetDialog zValueDialog = new SurfaceZValueSetDialog();
      zValueDialog.StartPosition = FormStartPosition.CenterParent;
      DialogResult r = zValueDialog.ShowDialog(this.drawer);
      // Cancel switches the active tool to Finsih; GetResult is still read afterwards in both
      // cases.
      if (r == DialogResult.Cancel) {
        this.drawer.ActiveTool = DrawToolType.Finsih;
      }
      zValueDialog.GetResult(out z, out zMode);
    }

    public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) {
      int r = drawArea.Geo.Surface_SetZValue(e.X, e.Y, zMode, z);
      // A result of -1 keeps the tool active for another click; any other result ends the tool and
      // redraws.
      if (r == -1) {
        return;
      }
      else {
        drawArea.ActiveTool = DrawToolType.Finsih;
        drawArea.ReDraw();
      }
    }
  }
}
