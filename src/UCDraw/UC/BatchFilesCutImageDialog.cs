/*
 * Lists the chosen map files. When the check passed to DialogLayout.Validate runs, it opens each
 * file in a new EltaVikXY and draws it into an image in the output folder, named after the file
 * with the chosen extension, then reports how many succeeded.
 */
using EltaVikDrawLib;

namespace UCDraw.UC
{
    /// <summary>批量截图: draws each chosen map file whole into an image file in the output folder.</summary>
    public class BatchFilesCutImageDialog : Form
    {
        private readonly ListBox files = new ListBox { Width = 420, Height = 180, HorizontalScrollbar = true };
        private readonly TextBox folder = new TextBox { Width = 320 };
        private readonly ComboBox format = DialogLayout.Choice(".png", ".jpg", ".bmp");

        public BatchFilesCutImageDialog(EltaVikXY geo)
        {
            var add = new Button { Text = "添加文件...", AutoSize = true };
            add.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog { Multiselect = true, Filter = "图件文件 (*.kev;*.pcg;*.dfd)|*.kev;*.pcg;*.dfd|所有文件 (*.*)|*.*" })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        files.Items.AddRange(dlg.FileNames.Where(f => !files.Items.Contains(f)).ToArray());
            };
            DialogLayout.Build(this, "批量截图", (null, add), (null, files), ("输出目录:", DialogLayout.PathRow(folder)), ("图片格式:", format));
            DialogLayout.Validate(this, () =>
            {
                if (files.Items.Count == 0 || !Directory.Exists(folder.Text))
                    return "请添加文件并选择已存在的输出目录";
                int done = 0;
                foreach (string file in files.Items)
                {
                    // A null document from OpenFile counts as not done, as does a false result
                    // from Draw2Image.
                    var doc = new EltaVikXY().OpenFile(file, EltaVikXY.eViewType.Default);
                    // Files with the same base name share one image path, and the later file is
                    // written last.
                    var image = Path.Combine(folder.Text, Path.GetFileNameWithoutExtension(file) + format.Text);
                    if (doc != null && doc.Draw2Image(image, 0, 0, 0, 0))
                        done++;
                }
                MessageBox.Show(this, $"完成 {done} / {files.Items.Count} 个文件", "批量截图");
                return null;
            });
        }
    }
}
