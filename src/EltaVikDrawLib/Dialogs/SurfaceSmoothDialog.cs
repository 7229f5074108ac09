/*
 * Asks for a smoothing ratio and a pass count; GetResult reads both controls after the dialog
 * closes.
 */
namespace EltaVikDrawLib
{
    /// <summary>曲面平滑: smoothing ratio and number of passes for Sigma_SmoothSurface.</summary>
    public class SurfaceSmoothDialog : Form
    {
        private readonly NumericUpDown ratio = DialogLayout.Number(0.5m, 2, 0.01m, 1m);
        private readonly NumericUpDown times = DialogLayout.Number(1, 0, 1, 100);

        public SurfaceSmoothDialog()
        {
            ratio.Increment = 0.1m;
            DialogLayout.Build(this, "曲面平滑", ("平滑系数:", ratio), ("平滑次数:", times));
        }

        public void GetResult(out double ratio, out int stepTimes)
        {
            // The this. prefix tells the field from the out parameter of the same name.
            ratio = (double)this.ratio.Value;
            stepTimes = (int)times.Value;
        }
    }
}
