namespace EltaVikDrawLib
{
    /// <summary>
    /// Lays out the plain dialogs: one row per label and input, then 确定/取消.
    /// A row with a null label spans both columns.
    /// </summary>
    internal static class DialogLayout
    {
        public static TableLayoutPanel Build(Form form, string title, params (string Label, Control Input)[] rows)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            foreach (var row in rows)
            {
                if (row.Label == null)
                {
                    table.Controls.Add(row.Input);
                    table.SetColumnSpan(row.Input, 2);
                    continue;
                }
                table.Controls.Add(new Label { Text = row.Label, AutoSize = true, Anchor = AnchorStyles.Left });
                if (!(row.Input is CheckBox) && row.Input.Width < 180)
                    row.Input.Width = 180;
                table.Controls.Add(row.Input);
            }
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            table.Controls.Add(buttons);
            table.SetColumnSpan(buttons, 2);
            form.Controls.Add(table);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return table;
        }

        public static NumericUpDown Number(decimal value, int decimals, decimal min = -1000000000m, decimal max = 1000000000m)
        {
            return new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Value = Math.Max(min, Math.Min(max, value)) };
        }

        public static ComboBox Choice(params string[] items)
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            box.Items.AddRange(items);
            if (items.Length > 0)
                box.SelectedIndex = 0;
            return box;
        }

        /// <summary>Layer names the engine lists, one per line.</summary>
        public static string[] LayerNames(EltaVikXY geo)
        {
            return LayerNames(geo.GetLayers(false));
        }

        /// <summary>Names of a layer list ("status|Layer:\A\B" lines), without status and "Layer:\".</summary>
        public static string[] LayerNames(string layers)
        {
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
                if (form.DialogResult != DialogResult.OK)
                    return;
                var message = check();
                if (message == null)
                    return;
                MessageBox.Show(form, message, "提示");
                e.Cancel = true;
            };
        }
    }
}
