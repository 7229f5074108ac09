/*
 * Collects the PDF export settings in a dialog laid out by DialogLayout and hands them back
 * through read-only properties once the dialog has closed. Paper size and direction are enabled
 * only while the fit mode is index 1, so they matter only when fitting to paper. The margins are
 * converted from the decimal spin-box values to doubles. The dialog cannot be confirmed while the
 * file box is empty or only whitespace.
 */
using EltaVikDrawLib;

namespace BELVOLOR.Construction.NewLook.Result
{
    /// <summary>
    /// 导出PDF: target file, paper size (0 A0 .. 4 A4), fit mode (0 按图幅, 1 按纸张), paper direction
    /// (0 纵向, 1 横向) and the page margins in millimetres.
    /// </summary>
    public class FrmPdfExport : Form
    {
        private readonly TextBox path = new TextBox { Width = 300 };
        private readonly ComboBox paper = DialogLayout.Choice("A0", "A1", "A2", "A3", "A4");
        private readonly ComboBox fit = DialogLayout.Choice("按图幅大小", "按纸张大小");
        private readonly ComboBox direction = DialogLayout.Choice("纵向", "横向");
        private readonly NumericUpDown left = DialogLayout.Number(10, 1, 0, 500);
        private readonly NumericUpDown right = DialogLayout.Number(10, 1, 0, 500);
        private readonly NumericUpDown top = DialogLayout.Number(10, 1, 0, 500);
        private readonly NumericUpDown bottom = DialogLayout.Number(10, 1, 0, 500);

        public FrmPdfExport(string filePath)
        {
            path.Text = filePath;
            // Index 4 is A4 in the A0..A4 list, so A4 is the default paper.
            paper.SelectedIndex = 4;
            // Both combos follow the fit choice: enabled only for index 1, and disabled for index
            // 0.
            fit.SelectedIndexChanged += (s, e) => paper.Enabled = direction.Enabled = fit.SelectedIndex == 1;
            // The handler runs only when the fit selection changes, so the starting state is set
            // here by hand.
            paper.Enabled = direction.Enabled = false;
            DialogLayout.Build(this, "导出PDF", ("文件:", DialogLayout.PathRow(path, "PDF 文件 (*.pdf)|*.pdf")), ("输出方式:", fit), ("纸张:", paper), ("方向:", direction),
                ("左边距(mm):", left), ("右边距(mm):", right), ("上边距(mm):", top), ("下边距(mm):", bottom));
            // Only emptiness is checked; the path is not checked for a folder or a .pdf extension.
            DialogLayout.Validate(this, () => string.IsNullOrWhiteSpace(path.Text) ? "请输入文件名" : null);
        }

        /// <summary>
        /// Trimmed here, which matches the whitespace test in the validator.
        /// </summary>
        public string FilePath => path.Text.Trim();

        public int PaperType => paper.SelectedIndex;

        public int RgpAHIndex => fit.SelectedIndex;

        public int RgpPaperIndex => direction.SelectedIndex;

        /// <summary>
        /// Each margin is converted from the spin box's decimal Value to a double in millimetres.
        /// </summary>
        public double LeftMargin => (double)left.Value;

        public double RightMargin => (double)right.Value;

        public double TopMargin => (double)top.Value;

        public double BottomMargin => (double)bottom.Value;
    }
}
