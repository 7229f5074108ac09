using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>设置延伸长度: the length the curve extension tool adds to a curve end.</summary>
    public class ExtensionLengthDialog : Form
    {
        /// <summary>Last length confirmed; read by the extension tool.</summary>
        public static double Length { get; private set; } = 100;

        public ExtensionLengthDialog(Drawer drawer)
        {
            var length = DialogLayout.Number((decimal)Length, 3, 0);
            DialogLayout.Build(this, "设置延伸长度", ("延伸长度:", length));
            DialogLayout.Validate(this, () => length.Value > 0 ? null : "延伸长度必须大于0");
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    Length = (double)length.Value;
            };
        }
    }
}
