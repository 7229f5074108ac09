using EltaVikDrawLib;
using EltaVikViewer;

namespace UCDraw
{
    /// <summary>计算体积: Start asks the level Z; a click on a surface shows the area and volume of the surface above it.</summary>
    public class DrawToolCalculateSurfaceVolume : DrawTool
    {
        private double level;

        public DrawToolCalculateSurfaceVolume() => Init(DrawToolType.SurfaceVolume, DrawItemType.ITEM_MESH_PROCESS, CustomDrawCursors.SelectElement);

        public override void Start()
        {
            base.Start();
            var z = DialogLayout.Number(0, 4);
            using (var dlg = new Form())
            {
                DialogLayout.Build(dlg, "计算体积", ("Z 值:", z));
                if (dlg.ShowDialog(drawer) != DialogResult.OK)
                {
                    drawer.ActiveTool = DrawToolType.Finsih;
                    return;
                }
            }
            level = (double)z.Value;
        }

        /// <summary>A click off every surface keeps the tool for another click; a hit shows the result and ends the tool.</summary>
        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            double area = 0, volume = 0;
            if (drawArea.Geo == null || !drawArea.Geo.Surface_CalculateVolume(e.X, e.Y, level, ref area, ref volume))
                return;
            using (var dlg = new AreaVolumeDialog())
            {
                dlg.SetData(level, area, volume);
                dlg.ShowDialog(drawArea);
            }
            drawArea.ActiveTool = DrawToolType.Finsih;
        }
    }
}
