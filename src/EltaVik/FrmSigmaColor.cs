/*
 * A modal colour picker. Clicking a swatch, or accepting the system ColorDialog, passes the colour
 * to Choose, which stores it in SelectedColor and closes the form with OK. 取消 and Esc close it
 * with Cancel and leave SelectedColor at its last value, which is Black unless a colour was
 * chosen.
 */
namespace EltaVik
{
    /// <summary>选择颜色: a palette of common colours; 其他颜色 opens the system colour dialog.</summary>
    public class FrmSigmaColor : Form
    {
        public Color SelectedColor { get; private set; } = Color.Black;

        public FrmSigmaColor()
        {
            Text = "选择颜色";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The width is 8 cells of 28 pixels, each cell being a 22-pixel swatch with a 3-pixel
            // margin on every side.
            var palette = new FlowLayoutPanel { AutoSize = true, MaximumSize = new Size(8 * 28, 0), Padding = new Padding(6) };
            Color[] colors =
            {
                Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.White, Color.Maroon, Color.Red, Color.Pink,
                Color.Brown, Color.OrangeRed, Color.Orange, Color.Gold, Color.Yellow, Color.Olive, Color.YellowGreen, Color.Lime,
                Color.Green, Color.SeaGreen, Color.Teal, Color.Cyan, Color.SkyBlue, Color.Blue, Color.Navy, Color.SteelBlue,
                Color.Purple, Color.Magenta, Color.Violet, Color.Indigo, Color.Chocolate, Color.Tan, Color.Khaki, Color.Beige
            };
            foreach (var color in colors)
            {
                var swatch = new Button { BackColor = color, Size = new Size(22, 22), FlatStyle = FlatStyle.Flat, Margin = new Padding(3) };
                // Each foreach iteration has its own variable, so every swatch captures its own
                // colour.
                swatch.Click += (s, e) => Choose(color);
                palette.Controls.Add(swatch);
            }
            var more = new Button { Text = "其他颜色...", AutoSize = true };
            more.Click += (s, e) =>
            {
                // The system dialog opens on the current colour and is disposed after use.
                using (var dlg = new ColorDialog { Color = SelectedColor, FullOpen = true })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        Choose(dlg.Color);
            };
            var cancel = new Button { Text = "取消", AutoSize = true, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom };
            buttons.Controls.Add(more);
            buttons.Controls.Add(cancel);
            var layout = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
            layout.Controls.Add(palette);
            layout.Controls.Add(buttons);
            Controls.Add(layout);
            // Lets Esc close the form with Cancel.
            CancelButton = cancel;
        }

        private void Choose(Color color)
        {
            SelectedColor = color;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
