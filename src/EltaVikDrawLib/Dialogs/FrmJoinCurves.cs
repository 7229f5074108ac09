namespace EltaVikDrawLib
{
    /// <summary>自动连接曲线: largest end gap to join and whether only same-named curves join.</summary>
    public class FrmJoinCurves : Form
    {
        private readonly NumericUpDown maxError = DialogLayout.Number(1, 3, 0);
        private readonly CheckBox sameName = new CheckBox { Text = "只连接同名曲线", AutoSize = true };

        public FrmJoinCurves()
        {
            DialogLayout.Build(this, "曲线自动连接", ("最大误差:", maxError), (null, sameName));
        }

        public double MaxError => (double)maxError.Value;

        public bool OnlySameName => sameName.Checked;
    }
}
