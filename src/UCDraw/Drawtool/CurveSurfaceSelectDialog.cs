using EltaVikDrawLib;

namespace UCDraw.Drawtool
{
    /// <summary>体积统计: picks what the volume is computed from and asks the layer tree to run it.</summary>
    public class CurveSurfaceSelectDialog : Form
    {
        public event Func<int, string> VolumnEvent;

        public CurveSurfaceSelectDialog()
        {
            var mode = DialogLayout.Choice("按曲线计算", "按曲面计算");
            DialogLayout.Build(this, "体积统计", ("计算方式:", mode));
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    VolumnEvent?.Invoke(mode.SelectedIndex);
            };
        }
    }
}
