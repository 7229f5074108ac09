using EltaVikDrawLib;

namespace UCDraw.UC
{
    /// <summary>
    /// 坐标变换: new X, Y, Z and L of every node as expressions of x, y, z and l, applied to all
    /// elements (kind 0) or to the selected ones (kind 1).
    /// </summary>
    public class CoordinateChangeDialog : Form
    {
        private readonly ComboBox kind = DialogLayout.Choice("全部图元", "选中图元");
        private readonly TextBox x = new TextBox { Text = "x" };
        private readonly TextBox y = new TextBox { Text = "y" };
        private readonly TextBox z = new TextBox { Text = "z" };
        private readonly TextBox l = new TextBox { Text = "l" };

        public CoordinateChangeDialog()
        {
            DialogLayout.Build(this, "坐标变换", ("操作对象:", kind), ("X =", x), ("Y =", y), ("Z =", z), ("L =", l));
            DialogLayout.Validate(this, () => new[] { x, y, z, l }.Any(t => string.IsNullOrWhiteSpace(t.Text)) ? "表达式不能为空" : null);
        }

        public int GetOperationObjectKind() => kind.SelectedIndex;

        public string GetXExpression() => x.Text.Trim();

        public string GetYExpression() => y.Text.Trim();

        public string GetZExpression() => z.Text.Trim();

        public string GetLExpression() => l.Text.Trim();
    }
}
