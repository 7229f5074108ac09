namespace UCDraw.Editor
{
    /// <summary>
    /// 坐标编辑: the coordinate list of a curve, one "x,y[,z]" node per line. Lines must hold two or
    /// three numbers separated by commas or spaces; blank lines are dropped.
    /// </summary>
    public class frmCoordinateEditor : DialogUIEditorFrom<string>
    {
        private readonly TextBox box = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Width = 360, Height = 260 };

        public frmCoordinateEditor()
        {
            EltaVikDrawLib.DialogLayout.Build(this, "坐标编辑", (null, box));
            AcceptButton = null;
            EltaVikDrawLib.DialogLayout.Validate(this, () =>
            {
                var text = Normalize(box.Text, out int badLine);
                if (badLine > 0)
                    return $"第 {badLine} 行不是有效坐标";
                Value = text;
                return null;
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            box.Text = Value ?? string.Empty;
        }

        /// <summary>Checked coordinate text, one node per line; badLine is the first bad line (1-based) or 0.</summary>
        private static string Normalize(string text, out int badLine)
        {
            badLine = 0;
            var lines = new List<string>();
            var rows = (text ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (int i = 0; i < rows.Length; i++)
            {
                var parts = rows[i].Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                if (parts.Length < 2 || parts.Length > 3 || parts.Any(p => !double.TryParse(p, out _)))
                {
                    badLine = i + 1;
                    return null;
                }
                lines.Add(string.Join(",", parts));
            }
            return string.Join("\r\n", lines);
        }
    }
}
