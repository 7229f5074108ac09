using EltaVik.SigmaDrawerStyle;
using UCDraw.Editor;

namespace EltaVikDrawLib
{
    /// <summary>
    /// 选择符号: the document's symbols and the library files the engine lists. Picking a library
    /// file reports its path by GetNodeTextEvent and lists the symbols of Mark\{path}.kev.
    /// </summary>
    public class frmSymbolEditor : DialogUIEditorFrom<SymbolNameWrapper>
    {
        public event MarkEditNode GetNodeTextEvent;

        public EltaVikXY DrawerGeo { get; set; }

        private SymbolNameWrapper chosen;
        /// <summary>The edited wrapper, or a new one for the chosen symbol: not written into the property here, so the
        /// property grid that gets it back from MarkEditor sees a changed value, sets it and reports PropertyValueChanged.</summary>
        public new SymbolNameWrapper Value => chosen ?? base.Value;

        private readonly TreeView nodes = new TreeView { Dock = DockStyle.Left, Width = 180, HideSelection = false };
        private readonly ListBox symbols = new ListBox { Dock = DockStyle.Fill };

        public frmSymbolEditor()
        {
            Text = "选择符号";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 360);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(symbols);
            Controls.Add(nodes);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            nodes.AfterSelect += (s, e) => ListSymbols(e.Node);
            symbols.DoubleClick += (s, e) => ok.PerformClick();
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK && symbols.SelectedItem is string name && Value != null)
                    chosen = new SymbolNameWrapper { SymbolName = name, DrawerGeo = Value.DrawerGeo };
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            nodes.Nodes.Add(new TreeNode("当前文件符号") { Tag = DrawerGeo });
            foreach (var item in MarkLibrary.GetDefaultLibrary().Items)
                nodes.Nodes.Add(new TreeNode(item.Path) { Tag = item.Path });
            nodes.SelectedNode = nodes.Nodes[0];
        }

        private void ListSymbols(TreeNode node)
        {
            var geo = node.Tag as EltaVikXY;
            if (node.Tag is string path)
            {
                GetNodeTextEvent?.Invoke(path);
                var file = Directory.GetParent(Application.StartupPath)?.ToString() + "\\Mark\\" + path + ".kev";
                geo = File.Exists(file) ? new EltaVikXY().OpenFile(file, EltaVikXY.eViewType.esDraft) : null;
            }
            symbols.Items.Clear();
            symbols.Items.AddRange(MarkLibrary.GetDocumentMarks(geo).Select(m => (object)m.Name).ToArray());
            var current = Value?.SymbolName;
            if (current != null && symbols.Items.Contains(current))
                symbols.SelectedItem = current;
        }
    }
}
