using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>设置延伸长度: the length 延伸曲线 adds to a curve end, handed on through the drawer to its engine.</summary>
    public class ExtensionLengthDialog : Form
    {
        public ExtensionLengthDialog(Drawer drawer)
        {
            var length = DialogLayout.Number((decimal)(drawer?.Geo?.GetCurveExtendLength() ?? 100), 3, 0);
            DialogLayout.Build(this, "设置延伸长度", ("延伸长度:", length));
            DialogLayout.Validate(this, () => length.Value > 0 ? null : "延伸长度必须大于0");
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    drawer?.Geo?.SetCurveExtendLength((double)length.Value);
            };
        }
    }
}
