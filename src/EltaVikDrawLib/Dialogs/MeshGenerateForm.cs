/*
 * Collects the parameters for building a grid surface from a layer. The constructor fills the
 * three layer lists from the document, seeds the extent boxes from the current view bounds and
 * registers IsValid as the dialog's check. After the dialog closes, GetParam reads the controls
 * once into a MeshParam, turning decimals into doubles and deriving the node counts.
 */
namespace EltaVikDrawLib
{
    /// <summary>
    /// 生成曲面: data, fault and outline layers, the grid extent and step. The node counts follow
    /// from extent and step: (max - min) / step + 1, rounded up.
    /// </summary>
    public class MeshGenerateForm : Form
    {
        /// <summary>
        /// Plain result record; NumX and NumY are computed by GetParam, not entered.
        /// </summary>
        public class MeshParam
        {
            public string DataLayer, FaultLayer, OutlineLayer;
            public double Dx, Dy, OutPutRatio, Smooth, XMin, YMin, XMax, YMax;
            public int NumX, NumY;
        }

        private readonly ComboBox data = new ComboBox { Name = "dataLayer", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox fault = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox outline = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown xMin, yMin, xMax, yMax;
        private readonly NumericUpDown dx = DialogLayout.Number(100, 3, 0);
        private readonly NumericUpDown dy = DialogLayout.Number(100, 3, 0);
        private readonly NumericUpDown ratio = DialogLayout.Number(1, 2, 0);
        private readonly NumericUpDown smooth = DialogLayout.Number(0, 2, 0);

        public MeshGenerateForm(EltaVikXY geo)
        {
            var layers = DialogLayout.LayerNames(geo);
            data.Items.AddRange(layers);
            // Fault and outline lists start with an empty entry so either can be left unset; the
            // data list has none, which is why IsValid requires its text.
            fault.Items.Add(string.Empty);
            fault.Items.AddRange(layers);
            outline.Items.Add(string.Empty);
            outline.Items.AddRange(layers);
            // The extent defaults to the view's current bounds, converted to decimal for the spin
            // boxes.
            xMin = DialogLayout.Number((decimal)geo.ViewGetMinX(), 3);
            yMin = DialogLayout.Number((decimal)geo.ViewGetMinY(), 3);
            xMax = DialogLayout.Number((decimal)geo.ViewGetMaxX(), 3);
            yMax = DialogLayout.Number((decimal)geo.ViewGetMaxY(), 3);
            xMin.Name = "xMin"; yMin.Name = "yMin"; xMax.Name = "xMax"; yMax.Name = "yMax"; dx.Name = "dx"; dy.Name = "dy";
            DialogLayout.Build(this, "生成曲面",
                ("数据图层:", data), ("断层图层:", fault), ("边界图层:", outline),
                ("X 最小值:", xMin), ("Y 最小值:", yMin), ("X 最大值:", xMax), ("Y 最大值:", yMax),
                ("X 步长:", dx), ("Y 步长:", dy), ("输出倍数:", ratio), ("平滑系数:", smooth));
            // The lambda yields null while the input holds and the message text otherwise.
            DialogLayout.Validate(this, () => IsValid() ? null : "请选择数据图层，并使最大值大于最小值、步长大于0");
        }

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(data.Text) && dx.Value > 0 && dy.Value > 0
                && xMax.Value > xMin.Value && yMax.Value > yMin.Value;
        }

        public MeshParam GetParam()
        {
            return new MeshParam
            {
                DataLayer = data.Text, FaultLayer = fault.Text, OutlineLayer = outline.Text,
                XMin = (double)xMin.Value, YMin = (double)yMin.Value, XMax = (double)xMax.Value, YMax = (double)yMax.Value,
                Dx = (double)dx.Value, Dy = (double)dy.Value, OutPutRatio = (double)ratio.Value, Smooth = (double)smooth.Value,
                NumX = (int)Math.Ceiling((xMax.Value - xMin.Value) / dx.Value) + 1,
                NumY = (int)Math.Ceiling((yMax.Value - yMin.Value) / dy.Value) + 1
            };
        }
    }
}
