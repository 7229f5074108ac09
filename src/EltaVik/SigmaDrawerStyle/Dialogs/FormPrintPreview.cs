/*
 * A print preview window that connects a PrintPreviewControl to a PrinterStatus, which holds the
 * paper and orientation, and to a PrinterDrawer, which draws the map. Each toolbar combo updates
 * the status first and then notifies the drawer. The buttons forward zoom, pan, paging and
 * printing to the drawer. The first drawing waits until the form is shown, and it happens only
 * when a printer is installed.
 */
using UCDraw;
using UCDraw.Print;
using EltaVikDrawLib;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>打印预览: the map on the chosen paper, with zoom, pan, tiling pages and print.</summary>
    public class FormPrintPreview : Form
    {
        public FormPrintPreview(EltaVikXY geo)
        {
            Text = "打印预览";
            ClientSize = new Size(900, 680);
            var preview = new PrintPreviewControl { Dock = DockStyle.Fill, AutoZoom = true };
            var status = new PrinterStatus();
            // The status is initialised from the map before the drawer is built on it.
            status.Init(geo);
            var drawer = new PrinterDrawer(status, preview);
            drawer.Init(geo);

            var bar = new ToolStrip();
            var paper = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            paper.Items.AddRange(status.GetPaperNames().ToArray());
            // Set before the handler is attached, so the initial selection does not trigger a
            // change.
            paper.SelectedItem = status.PaperName;
            paper.SelectedIndexChanged += (s, e) =>
            {
                // The status changes before the drawer is told, so the drawer reads the new paper.
                status.ChangePaperName(paper.Text);
                drawer.OnPaperNameChanged(paper.Text);
            };
            var direction = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            direction.Items.AddRange(new object[] { "纵向", "横向" });
            // Mirrors the current orientation; anything other than Horizontal shows as 纵向.
            direction.SelectedIndex = status.Orientation == PaperOrientation.Horizontal ? 1 : 0;
            direction.SelectedIndexChanged += (s, e) =>
            {
                var po = direction.SelectedIndex == 1 ? PaperOrientation.Horizontal : PaperOrientation.Vertical;
                status.ChangeOrientation(po);
                drawer.OnPaperOrientationChange(po);
            };
            var partition = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            partition.Items.AddRange(new object[] { "不分幅", "全部分幅", "横向分幅", "纵向分幅" });
            partition.SelectedIndex = 0;
            // The drawer receives the caption text itself, so these four captions are the values
            // it sees.
            partition.SelectedIndexChanged += (s, e) => drawer.OnParitionChanged(partition.Text);
            bar.Items.Add(new ToolStripLabel("纸张:"));
            bar.Items.Add(paper);
            bar.Items.Add(direction);
            bar.Items.Add(partition);
            bar.Items.Add(new ToolStripSeparator());
            // Adds a text button that runs the given action when clicked.
            void Add(string text, Action action) => bar.Items.Add(text, null, (s, e) => action());
            Add("放大", () => drawer.OnViewChanged(ViewKind.ZoonIn));
            Add("缩小", () => drawer.OnViewChanged(ViewKind.ZoomOut));
            Add("平移", () => drawer.OnViewChanged(ViewKind.Pan));
            Add("全图", () => drawer.OnViewChanged(ViewKind.ViewAll));
            Add("上一页", drawer.OnPreviewBackPage);
            Add("下一页", drawer.OnPreviewNextPage);
            Add("打印", drawer.Print);
            Add("关闭", Close);
            // The preview is added before the bar, so the docked toolbar takes its strip first and
            // the Fill control takes the rest.
            Controls.Add(preview);
            Controls.Add(bar);
            Shown += (s, e) =>
            {
                // The preview renders through the printer's settings, so it needs an installed printer.
                if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
                {
                    foreach (ToolStripItem item in bar.Items)
                        item.Enabled = item.Text == "关闭";
                    MessageBox.Show(this, "未找到已安装的打印机，无法预览。", "打印预览");
                }
                else
                    drawer.Redraw();
            };
        }
    }
}
