/*
 * Lists every node of a tree view in a combo box by full path, so the user can pick a parent and
 * type child names. The combo box and a node list are filled in the same depth-first order, so a
 * combo index is also the node's index in the list. When the form closes with OK, each new name
 * becomes a child node. The LayerTree that contains the tree view is then asked to add the
 * matching layer. TreeView must be set before the form closes.
 */
using EltaVikDrawLib;

namespace UCDraw.Drawtool
{
    /// <summary>选择增加: adds the named layers (one per line) under the layer picked in the tree.</summary>
    public class SelectAddLayer : Form
    {
        private readonly ComboBox parent = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly TextBox names = new TextBox { Multiline = true, Width = 260, Height = 120 };
        /// <summary>
        /// Same order as parent.Items, so parent.SelectedIndex indexes this list directly.
        /// </summary>
        private readonly List<TreeNode> nodes = new List<TreeNode>();
        private TreeView treeView;

        public SelectAddLayer()
        {
            DialogLayout.Build(this, "选择增加", ("上级图层:", parent), ("图层名称:", names));
            DialogLayout.Validate(this, () => parent.SelectedIndex < 0 || names.Lines.All(string.IsNullOrWhiteSpace) ? "请选择上级图层并输入图层名称" : null);
            FormClosed += (s, e) =>
            {
                if (DialogResult != DialogResult.OK)
                    return;
                // The index is used directly, with no range check.
                var target = nodes[parent.SelectedIndex];
                Control owner = treeView;
                // Walks up the parents of the tree view to the enclosing LayerTree. If there is
                // none, nodes are still added but no layer is created.
                while (owner != null && !(owner is LayerTree))
                    owner = owner.Parent;
                // Each line is trimmed, blank lines are dropped and repeated names are kept once,
                // so the lines "a", " a " and "" add a single node "a".
                foreach (var name in names.Lines.Select(n => n.Trim()).Where(n => n.Length > 0).Distinct())
                {
                    // Nodes are added with the name as key, so an existing child of the same name
                    // is skipped rather than duplicated.
                    if (target.Nodes.ContainsKey(name))
                        continue;
                    var node = target.Nodes.Add(name, name);
                    node.ImageIndex = node.SelectedImageIndex = 0;
                    // The layer name is the node path below the root node "图层".
                    var layerName = string.Join("\\", node.FullPath.Split('\\').Skip(1));
                    (owner as LayerTree)?.DrawViewer?.FindAddLayer(layerName, false);
                }
                target.Expand();
            };
        }

        public TreeView TreeView
        {
            get => treeView;
            set
            {
                treeView = value;
                nodes.Clear();
                parent.Items.Clear();
                Collect(value.Nodes);
                // IndexOf gives -1 when nothing is selected, which leaves the combo box empty.
                parent.SelectedIndex = nodes.IndexOf(value.SelectedNode);
            }
        }

        /// <summary>
        /// Pre-order recursion: a node is listed before its children.
        /// </summary>
        private void Collect(TreeNodeCollection collection)
        {
            foreach (TreeNode node in collection)
            {
                nodes.Add(node);
                parent.Items.Add(node.FullPath);
                Collect(node.Nodes);
            }
        }
    }
}
