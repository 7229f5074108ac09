using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>
    /// 比例尺向导: the scale as 1:N per axis; N is the real length in millimetres that one map
    /// millimetre stands for. With the axes linked, Y takes the X value.
    /// </summary>
    public class ScaleGuideDialog : Form
    {
        private readonly NumericUpDown x = DialogLayout.Number(1, 4, 0.0001m, 1000000000000m);
        private readonly NumericUpDown y = DialogLayout.Number(1, 4, 0.0001m, 1000000000000m);
        private readonly CheckBox linked = new CheckBox { Text = "X、Y 比例相同", AutoSize = true };
        private int xUnit, yUnit;

        public bool IsOK { get; private set; }

        public ScaleGuideDialog()
        {
            x.Name = "xScale";
            x.ValueChanged += (s, e) => { if (linked.Checked) y.Value = x.Value; };
            linked.CheckedChanged += (s, e) =>
            {
                y.Enabled = !linked.Checked;
                if (linked.Checked)
                    y.Value = x.Value;
            };
            DialogLayout.Build(this, "比例尺向导", ("X 比例 1:", x), ("Y 比例 1:", y), (null, linked));
            FormClosed += (s, e) => IsOK = DialogResult == DialogResult.OK;
        }

        public void Init(double xLength, double yLength, int xUnit, int yUnit, bool linked)
        {
            x.Value = Math.Max(x.Minimum, Math.Min(x.Maximum, (decimal)xLength));
            y.Value = Math.Max(y.Minimum, Math.Min(y.Maximum, (decimal)yLength));
            this.xUnit = xUnit;
            this.yUnit = yUnit;
            this.linked.Checked = linked;
        }

        public void GetRealLengthAndUnit(out double xLength, out double yLength, out int xUnit, out int yUnit)
        {
            xLength = (double)x.Value;
            yLength = (double)y.Value;
            xUnit = this.xUnit;
            yUnit = this.yUnit;
        }
    }
}
