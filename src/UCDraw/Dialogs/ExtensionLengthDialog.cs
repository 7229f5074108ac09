using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>设置延伸长度: the length to add to a curve end. No caller reads it; the dialog shows the last one confirmed.</summary>
    public class ExtensionLengthDialog : Form
    {
        private static double lastLength = 100;

        public ExtensionLengthDialog(Drawer drawer)
        {
            var length = DialogLayout.Number((decimal)lastLength, 3, 0);
            DialogLayout.Build(this, "设置延伸长度", ("延伸长度:", length));
            DialogLayout.Validate(this, () => length.Value > 0 ? null : "延伸长度必须大于0");
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    lastLength = (double)length.Value;
            };
        }
    }
}
