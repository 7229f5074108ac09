/*
 * Lazily yields every node of a TreeView in depth-first pre-order, with each parent before its
 * descendants.
 */
namespace EltaVik.UCDraw.Tool;

public class TreeViewHelper
{
    public static IEnumerable<TreeNode> TraverseTreeView(TreeView treeView)
    {
        foreach (TreeNode node in treeView.Nodes)
        {
            yield return node;

            foreach (var childNode in TraverseTreeNode(node))
            {
                yield return childNode;
            }
        }
    }

    /// <summary>
    /// Yields only the descendants of node, not node itself; TraverseTreeView yields the roots.
    /// </summary>
    public static IEnumerable<TreeNode> TraverseTreeNode(TreeNode node)
    {
        foreach (TreeNode childNode in node.Nodes)
        {
            yield return childNode;

            foreach (var grandchildNode in TraverseTreeNode(childNode))
            {
                yield return grandchildNode;
            }
        }
    }
}
