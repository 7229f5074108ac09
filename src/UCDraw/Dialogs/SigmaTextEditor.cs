using SigmaDrawerElement;

namespace UCDraw
{
    /// <summary>
    /// 文字编辑: edits the lines of the selected text element in a box over the drawer and writes
    /// them back to the engine on 确定.
    /// </summary>
    public class SigmaTextEditor
    {
        private readonly Drawer drawer;
        private readonly bool readOnly;
        private Form form;

        public SigmaTextEditor(Drawer drawer, bool readOnly)
        {
            this.drawer = drawer;
            this.readOnly = readOnly;
        }

        public void DisplayForEdit()
        {
            string json = string.Empty;
            long position = 0;
            if (!drawer.Geo.SelectGetElement(ref json, ref position))
                return;
            var prop = DrawerElementHelp.Deserialize(json);
            if (!(prop?.Element is DrawerText text))
                return;
            var box = new TextBox
            {
                Multiline = true, ReadOnly = readOnly, ScrollBars = ScrollBars.Vertical, Width = 320, Height = 120,
                Text = string.Join("\r\n", text.String.Items.Select(i => i.Value))
            };
            form = new Form();
            EltaVikDrawLib.DialogLayout.Build(form, "编辑文字", (null, box));
            var shown = form; // modeless: a DialogResult button alone does not close it
            foreach (var b in new[] { (Button)form.AcceptButton, (Button)form.CancelButton }) b.Click += (s, e) => shown.Close();
            form.AcceptButton = null;
            form.FormClosed += (s, e) =>
            {
                if (form.DialogResult != DialogResult.OK || readOnly)
                    return;
                text.String.Items = box.Lines.Select(l => new DrawerText.TxString.TxsItem { Value = l }).ToList();
                if (drawer.Geo.SelectSetElement(DrawerElementHelp.Serialize(prop), position, false, 0, 0))
                    drawer.ReDraw();
            };
            form.Show(drawer);
        }

        public void Release()
        {
            form?.Close();
            form = null;
        }
    }
}
