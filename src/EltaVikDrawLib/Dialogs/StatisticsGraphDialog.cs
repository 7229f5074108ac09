/*
 * Shows the Z range of the drawer's selected surface. The engine is asked once in the constructor,
 * the label prints minimum, maximum and span, and the panel paints a blue-to-red bar with its two
 * ends labelled.
 */
using Drawer = UCDraw.Drawer;

namespace EltaVikDrawLib
{
    /// <summary>统计图: the Z range of the selected surface, drawn as a bar from minimum to maximum.</summary>
    public class StatisticsGraphDialog : Form
    {
        public StatisticsGraphDialog(Drawer drawer)
        {
            double zmin = 0, zmax = 0;
            // A position of 0 or less skips the engine call, leaving found false, so the label
            // reports no surface and the bar paints nothing.
            bool found = drawer.SelectedElementPosition > 0
                && drawer.Geo.SurfaceGetZRange(drawer.SelectedElementPosition, ref zmin, ref zmax);
            Text = "统计图";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 160);
            var label = new Label
            {
                Dock = DockStyle.Top, Height = 48, Padding = new Padding(8),
                Text = found ? $"最小值: {zmin:G}    最大值: {zmax:G}    范围: {zmax - zmin:G}" : "未选中曲面"
            };
            var bar = new Panel { Dock = DockStyle.Fill };
            bar.Paint += (s, e) =>
            {
                if (!found)
                    return;
                var r = new Rectangle(20, 20, bar.Width - 40, 30);
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.Blue, Color.Red, 0f))
                    e.Graphics.FillRectangle(brush, r);
                e.Graphics.DrawString(zmin.ToString("G6"), Font, Brushes.Black, r.Left, r.Bottom + 4);
                var max = zmax.ToString("G6");
                // The maximum is right-aligned by subtracting its measured width from the bar's
                // right edge.
                e.Graphics.DrawString(max, Font, Brushes.Black, r.Right - e.Graphics.MeasureString(max, Font).Width, r.Bottom + 4);
            };
            // The Fill panel is added before the Top label so the label docks first and the bar
            // takes the remaining space.
            Controls.Add(bar);
            Controls.Add(label);
        }
    }
}
