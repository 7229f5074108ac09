/*
 * Shared builders for the plain dialogs: Build arranges label/input rows and the 确定/取消 buttons,
 * Number, Choice and PathRow make inputs, LayerNames and ListElements fill lists from the engine,
 * and Validate blocks OK on bad input. Build must run before anything reads the form's
 * AcceptButton or CancelButton, which it sets.
 */
using SigmaDrawerElement;

namespace EltaVikDrawLib
{
    /// <summary>
    /// Lays out the plain dialogs: label/input rows in a two-column table, a row with a null label
    /// on its own at full width, then 确定/取消.
    /// </summary>
    internal static class DialogLayout
    {
        public static void Build(Form form, string title, params (string Label, Control Input)[] rows)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var flow = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Padding = new Padding(8) };
            TableLayoutPanel table = null;
            foreach (var row in rows)
            {
                // A full-width row ends the current table, so labelled rows after it start a new
                // table below.
                if (row.Label == null)
                {
                    table = null;
                    flow.Controls.Add(row.Input);
                    continue;
                }
                if (table == null)
                {
                    table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Margin = Padding.Empty };
                    flow.Controls.Add(table);
                }
                table.Controls.Add(new Label { Text = row.Label, AutoSize = true, Anchor = AnchorStyles.Left });
                // Inputs narrower than 180 pixels are widened so columns line up; check boxes keep
                // their own size.
                if (!(row.Input is CheckBox) && row.Input.Width < 180)
                    row.Input.Width = 180;
                table.Controls.Add(row.Input);
            }
            // In a modal dialog these buttons close the form through their DialogResult, which
            // also triggers any Validate check.
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            flow.Controls.Add(buttons);
            form.Controls.Add(flow);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
        }

        public static NumericUpDown Number(decimal value, int decimals, decimal min = -1000000000m, decimal max = 1000000000m)
        {
            // NumericUpDown rejects a Value outside its range, so the start value is clamped
            // first; Number(5000, 0, 0, 1000) starts at 1000.
            return new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Value = Math.Max(min, Math.Min(max, value)) };
        }

        public static ComboBox Choice(params string[] items)
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            box.Items.AddRange(items);
            // With no items nothing is selected and Text stays empty.
            if (items.Length > 0)
                box.SelectedIndex = 0;
            return box;
        }

        /// <summary>The path box with a 浏览... button: picks a folder, or a file to save when a filter is given.</summary>
        public static FlowLayoutPanel PathRow(TextBox box, string saveFilter = null)
        {
            var browse = new Button { Text = "浏览...", AutoSize = true };
            browse.Click += (s, e) =>
            {
                // Both pickers start from the box's current text and change it only on OK.
                if (saveFilter == null)
                {
                    using (var dlg = new FolderBrowserDialog { SelectedPath = box.Text })
                        if (dlg.ShowDialog(box.FindForm()) == DialogResult.OK)
                            box.Text = dlg.SelectedPath;
                }
                else
                {
                    using (var dlg = new SaveFileDialog { Filter = saveFilter, FileName = box.Text })
                        if (dlg.ShowDialog(box.FindForm()) == DialogResult.OK)
                            box.Text = dlg.FileName;
                }
            };
            var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            row.Controls.Add(box);
            row.Controls.Add(browse);
            return row;
        }

        /// <summary>Lists the elements found at the positions as "type  name  [layer]"; returns the positions listed.</summary>
        public static List<long> ListElements(EltaVikXY geo, IEnumerable<long> found, ListBox list)
        {
            var positions = new List<long>();
            foreach (var pos in found)
            {
                // Positions whose element cannot be read back are skipped, so the returned list
                // matches the items added here index for index when list was empty before.
                var prop = DrawerElementHelp.Deserialize(geo.GetElementByPosition(pos, false));
                if (prop == null)
                    continue;
                positions.Add(pos);
                list.Items.Add($"{prop.ElementType}  {(prop.Element as ElementBase)?.Name}  [{(prop.Element as ElementBase)?.Layer}]");
            }
            return positions;
        }

        /// <summary>Layer names the engine lists, one per line.</summary>
        public static string[] LayerNames(EltaVikXY geo)
        {
            return LayerNames(geo.GetLayers(false));
        }

        /// <summary>Names of a layer list ("status|Layer:\A\B" lines), without status and "Layer:\".</summary>
        public static string[] LayerNames(string layers)
        {
            // For example "1|Layer:\A\B" gives "A\B"; a line with no '|' is kept whole, and lines
            // that end up empty are dropped. Null input gives an empty array.
            return (layers ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Substring(l.IndexOf('|') + 1))
                .Select(l => l.StartsWith("Layer:\\") ? l.Substring(7) : l)
                .Where(l => l.Length > 0).ToArray();
        }

        /// <summary>Keeps the dialog open on OK while check returns a message.</summary>
        public static void Validate(Form form, Func<string> check)
        {
            form.FormClosing += (s, e) =>
            {
                // Only OK is checked, so Cancel and the close box are not blocked by this handler.
                if (form.DialogResult != DialogResult.OK)
                    return;
                // check may do more than test input; FormColorScaleEditor applies its change here
                // when the values pass.
                var message = check();
                if (message == null)
                    return;
                MessageBox.Show(form, message, "提示");
                form.DialogResult = DialogResult.None; // else a later close (X) would check again
                e.Cancel = true;
            };
        }
    }
}
