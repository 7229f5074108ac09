using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>曲面设置Z值: the Z value and the mode (0 given value, 1 invalid value) for the clicked surface node.</summary>
    public class SurfaceZValueSetDialog : Form
    {
        private readonly ComboBox mode = DialogLayout.Choice("设置为指定值", "设置为无效值");
        private readonly NumericUpDown z = DialogLayout.Number(0, 4);

        public SurfaceZValueSetDialog()
        {
            mode.SelectedIndexChanged += (s, e) => z.Enabled = mode.SelectedIndex == 0;
            DialogLayout.Build(this, "设置曲面Z值", ("设置方式:", mode), ("Z 值:", z));
        }

        public void GetResult(out double z, out int zMode)
        {
            z = (double)this.z.Value;
            zMode = mode.SelectedIndex;
        }
    }
}
