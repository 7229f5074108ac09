namespace UCDraw.TreeViewEx.Control
{
    /// <summary>
    /// A group node whose check box the tree does not show.
    /// </summary>
    public class CheckBoxNoVisiableTreeNode : TreeNode
    {
        public CheckBoxNoVisiableTreeNode(string text) : base(text)
        {
        }
    }
}
