using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>查找文件: lists the files of a folder that match a pattern; OK returns the checked ones.</summary>
    public class FindFilesDialog : Form
    {
        private readonly CheckedListBox files = new CheckedListBox { Width = 420, Height = 220, CheckOnClick = true };

        public FindFilesDialog()
        {
            var folder = new TextBox { Width = 320 };
            var pattern = new TextBox { Text = "*.kev" };
            var sub = new CheckBox { Text = "包含子文件夹", AutoSize = true };
            var find = new Button { Text = "查找", AutoSize = true };
            find.Click += (s, e) =>
            {
                files.Items.Clear();
                if (!Directory.Exists(folder.Text))
                {
                    MessageBox.Show(this, "文件夹不存在", "提示");
                    return;
                }
                var option = sub.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (var part in pattern.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    foreach (var file in Directory.GetFiles(folder.Text, part.Trim(), option))
                        files.Items.Add(file, true);
            };
            DialogLayout.Build(this, "查找文件", ("文件夹:", DialogLayout.PathRow(folder)), ("文件类型:", pattern), (null, sub), (null, find), (null, files));
        }

        public List<string> GetFileNames()
        {
            return files.CheckedItems.Cast<string>().ToList();
        }
    }
}
