using EltaVikDrawLib;

namespace EltaVik.UCDraw.Drawtool
{
    /// <summary>抽稀: the spacing below which points of the selected area are thinned out.</summary>
    public class SimplifyDialog : Form
    {
        private readonly NumericUpDown distance = DialogLayout.Number(100, 3, 0);

        public SimplifyDialog()
        {
            DialogLayout.Build(this, "点抽稀", ("抽稀距离:", distance));
            DialogLayout.Validate(this, () => distance.Value > 0 ? null : "抽稀距离必须大于0");
        }

        public double Value => (double)distance.Value;
    }
}
