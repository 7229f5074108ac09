/*
 * Lists style groups from the library folder's sub-folders and, for the selected group, the style
 * files inside it; 应用 or a double-click reports the pair through ApplyStyle while the window stays
 * open.
 */
namespace EltaVikDrawLib
{
    /// <summary>
    /// 样式库: each sub-folder of the library folder is a group, each file in it a style.
    /// 应用 raises ApplyStyle with group and style names; the dialog stays open.
    /// </summary>
    public class FrmStyleMain : Form
    {
        public event ApplyStyleHandler ApplyStyle;

        public FrmStyleMain(string path)
        {
            Text = "样式库";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 360);
            var groups = new ListBox { Dock = DockStyle.Left, Width = 160 };
            var styles = new ListBox { Dock = DockStyle.Fill };
            foreach (var dir in Directory.GetDirectories(path))
                groups.Items.Add(Path.GetFileName(dir));
            // Styles are reloaded each time the group changes, from file names without extensions.
            groups.SelectedIndexChanged += (s, e) =>
            {
                styles.Items.Clear();
                if (groups.SelectedItem is string group)
                    styles.Items.AddRange(Directory.GetFiles(Path.Combine(path, group)).Select(Path.GetFileNameWithoutExtension).ToArray());
            };
            var apply = new Button { Text = "应用", AutoSize = true };
            var close = new Button { Text = "关闭", AutoSize = true, DialogResult = DialogResult.Cancel };
            apply.Click += (s, e) =>
            {
                // Needs both a group and a style selected; otherwise the click does nothing.
                if (groups.SelectedItem is string group && styles.SelectedItem is string style)
                    ApplyStyle?.Invoke(group, style);
            };
            styles.DoubleClick += (s, e) => apply.PerformClick();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(close);
            buttons.Controls.Add(apply);
            // Docked controls lay out in reverse order of adding, so adding the filling list first
            // leaves it the space left by the group list and button bar.
            Controls.Add(styles);
            Controls.Add(groups);
            Controls.Add(buttons);
            CancelButton = close;
            // Set last, once the handler is attached, so the first group's styles load at start.
            if (groups.Items.Count > 0)
                groups.SelectedIndex = 0;
        }
    }
}
