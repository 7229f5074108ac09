using EltaVikDrawLib;

namespace EltaVik.UCDraw.Tool;

/// <summary>
/// Check status of layer tree nodes (a CheckStatus value, kept as the node's check mark) and
/// traversal of a node's descendants.
/// </summary>
public static class TreeNodeExtensions
{
    public static int GetCheckStatus(this TreeNode node)
    {
        return (int)(node.Checked ? CheckStatus.Selected : CheckStatus.Disable);
    }

    public static void SetCheckStatus(this TreeNode node, int status)
    {
        node.Checked = status == (int)CheckStatus.Selected;
    }

    /// <summary>
    /// Descendants only, parents before children.
    /// </summary>
    public static IEnumerable<TreeNode> TraverseTreeNode(this TreeNode node)
    {
        return TreeViewHelper.TraverseTreeNode(node);
    }
}
