/*
 * Paints each row itself and reads the same layout back for clicks: OnDrawNode places the mark,
 * box, images and text from Level * Indent + 4, and OnMouseDown recomputes those offsets, so the
 * two must change together. Checks live only in node.Checked, and the partial look is worked out
 * again on each paint. A drag runs through OnMouseDown, which remembers the pressed node, then
 * OnItemDrag, which starts the drag, then OnDragDrop, which raises TreeNodeDragEvent and then
 * moves the node when it can.
 */
namespace UCDraw
{
    /// <summary>
    /// 图层树：每个节点前画一个勾选框（node.Checked）。NeedTriState 时勾选父节点带动子节点，部分子节点
    /// 勾选的父节点画成半选。有子节点的节点在勾选框前画展开/折叠标记，点击它展开或折叠（本控件自画自管，不用系统的加减号）。
    /// 节点可拖放：落在节点中部成为其子节点，否则放在它前面（TreeNodeDragEvent）。
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        /// <summary>
        /// Read by both drawing and hit-testing, so the drawn parts and their click zones stay
        /// matched.
        /// </summary>
        private const int BoxSize = 13, MarkSize = 9;
        /// <summary>
        /// Node under the last left press, null after any other button.
        /// </summary>
        private TreeNode pressedNode;

        public int ID { get; set; }
        public bool NeedTriState { get; set; }
        /// <summary>
        /// Arguments are the target, the dragged node and whether it becomes a child. It is raised
        /// before the tree moves the node, and also for drops the tree then leaves in place.
        /// </summary>
        public event Action<TreeNode, TreeNode, bool> TreeNodeDragEvent;

        public TriStateTreeView()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            ShowPlusMinus = false;
            AllowDrop = true;
        }

        public IEnumerable<TreeNode> TraverseTreeView() => EltaVik.UCDraw.Tool.TreeViewHelper.TraverseTreeView(this);

        public void SelectAll() => SetAll(n => true);
        public void UnselectAll() => SetAll(n => false);
        public void AntiSelect() => SetAll(n => !n.Checked);
        public void UpdateView() => Invalidate();

        private void SetAll(Func<TreeNode, bool> check)
        {
            // The nodes are copied to a list first, so setting Checked, which raises the check
            // events, never runs inside an open enumeration.
            foreach (var node in TraverseTreeView().ToList())
                node.Checked = check(node);
            Invalidate();
        }

        /// <summary>0 unchecked, 1 checked, 2 some descendants checked.</summary>
        private int BoxState(TreeNode node)
        {
            if (node.Checked)
                return 1;
            // Reached only when the node is unchecked, so any checked node in the scan makes it
            // partial. For example, an unchecked layer with one checked node below it gives 2.
            if (NeedTriState && EltaVik.UCDraw.Tool.TreeViewHelper.TraverseTreeNode(node).Any(n => n.Checked))
                return 2;
            return 0;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            TreeNode node = e.Node;
            if (node == null || e.Bounds.IsEmpty)
                return;
            Graphics g = e.Graphics;
            bool selected = node == SelectedNode;
            // For example, with Level 2 and Indent 19 the mark is at x 42, the box at 54, and
            // images or text start at 70.
            int x = node.Level * Indent + 4, cy = e.Bounds.Top + e.Bounds.Height / 2;
            if (node.Nodes.Count > 0)
            {
                // One pixel under MarkSize because DrawRectangle covers width + 1 pixels. The bar
                // across is the minus, and the upright bar added when the node is collapsed makes
                // it a plus.
                var mark = new Rectangle(x, cy - MarkSize / 2, MarkSize - 1, MarkSize - 1);
                g.DrawRectangle(SystemPens.ControlDark, mark);
                g.DrawLine(SystemPens.ControlText, mark.Left + 2, cy, mark.Right - 2, cy);
                if (!node.IsExpanded)
                    g.DrawLine(SystemPens.ControlText, x + MarkSize / 2, mark.Top + 2, x + MarkSize / 2, mark.Bottom - 2);
            }
            x += MarkSize + 3;
            var box = new Rectangle(x, cy - BoxSize / 2, BoxSize, BoxSize);
            int state = BoxState(node);
            ControlPaint.DrawCheckBox(g, box, state == 1 ? ButtonState.Checked : ButtonState.Normal);
            // A partial box is a normal box with a grey square inset 4 pixels.
            if (state == 2)
                g.FillRectangle(Brushes.Gray, Rectangle.Inflate(box, -4, -4));
            x += BoxSize + 3;
            if (StateImageList != null && node.StateImageIndex >= 0 && node.StateImageIndex < StateImageList.Images.Count)
            {
                g.DrawImage(StateImageList.Images[node.StateImageIndex], x, cy - 8, 16, 16);
                x += 18;
            }
            int imageIndex = selected ? node.SelectedImageIndex : node.ImageIndex;
            if (ImageList != null && imageIndex >= 0 && imageIndex < ImageList.Images.Count)
            {
                g.DrawImage(ImageList.Images[imageIndex], x, cy - 8, 16, 16);
                x += 18;
            }
            Font font = node.NodeFont ?? Font;
            var textRect = new Rectangle(x, e.Bounds.Top, Math.Max(1, e.Bounds.Right - x), e.Bounds.Height);
            if (selected)
                g.FillRectangle(SystemBrushes.Highlight, textRect);
            TextRenderer.DrawText(g, node.Text, font, textRect, selected ? SystemColors.HighlightText : node.ForeColor.IsEmpty ? ForeColor : node.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeNode node = GetNodeAt(e.Location);
            // Mono raises ItemDrag with the node under the mouse once it has moved: the node dragged is the one pressed
            pressedNode = e.Button == MouseButtons.Left ? node : null;
            bool onMark = false, onBox = false;
            if (e.Button == MouseButtons.Left && node != null)
            {
                int x = node.Level * Indent + 4;
                // The mark counts only on nodes with children. The box zone, tested next, includes
                // its right edge.
                onMark = node.Nodes.Count > 0 && e.X >= x && e.X < x + MarkSize;
                if (onMark)
                    node.Toggle();
                x += MarkSize + 3;
                onBox = e.X >= x && e.X <= x + BoxSize;
                if (onBox)
                {
                    // A partial or unchecked box becomes checked, and only a checked one unchecks.
                    // With NeedTriState the traversed nodes below take the same value.
                    bool check = BoxState(node) != 1;
                    node.Checked = check;
                    if (NeedTriState)
                        foreach (var child in EltaVik.UCDraw.Tool.TreeViewHelper.TraverseTreeNode(node))
                            child.Checked = check;
                    Invalidate();
                }
            }
            base.OnMouseDown(e);
            // Mono begins a rename at a press on the selected node: a mark click only expands or collapses, a tick box
            // click only ticks or unticks
            if (onMark || onBox)
                node.EndEdit(true);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (e.Button == MouseButtons.Left && (pressedNode ?? e.Item) is TreeNode node)
            {
                node.EndEdit(true); // the press that began the drag may have begun a rename
                DoDragDrop(node, DragDropEffects.Move);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var dragNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            Point pt = PointToClient(new Point(e.X, e.Y));
            TreeNode target = GetNodeAt(pt);
            // Dropping a node on itself or on a node below it is refused, since the node would
            // become its own ancestor.
            if (dragNode == null || target == null || target == dragNode || IsAncestor(dragNode, target))
                return;
            Rectangle b = target.Bounds;
            // The middle half of the row makes a child: with Top 100 and Height 20, y 106 to 114
            // makes a child, and y 103 places the node before the target.
            bool beChild = pt.Y > b.Top + b.Height / 4 && pt.Y < b.Bottom - b.Height / 4;
            TreeNodeDragEvent?.Invoke(target, dragNode, beChild);
            // The tree follows the engine: a child of the target, or just above it among the same siblings.
            if (!beChild && dragNode.Parent != target.Parent)
                return;
            // The node is removed first, so target.Index is read afterwards: a sibling dragged
            // from above lands right above the target.
            dragNode.Remove();
            if (beChild)
                target.Nodes.Insert(0, dragNode);
            else
                (target.Parent?.Nodes ?? Nodes).Insert(target.Index, dragNode);
        }

        /// <summary>
        /// True when node is a strict ancestor of of.
        /// </summary>
        private static bool IsAncestor(TreeNode node, TreeNode of)
        {
            for (TreeNode p = of.Parent; p != null; p = p.Parent)
                if (p == node)
                    return true;
            return false;
        }
    }
}
