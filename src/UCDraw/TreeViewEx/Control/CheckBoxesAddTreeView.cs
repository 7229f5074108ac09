namespace UCDraw.TreeViewEx.Control
{
    /// <summary>
    /// Check-box tree whose group nodes (CheckBoxNoVisiableTreeNode) take no check: the user's
    /// clicks on their boxes are refused.
    /// </summary>
    public class CheckBoxesAddTreeView : System.Windows.Forms.TreeView
    {
        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            if (e.Node is CheckBoxNoVisiableTreeNode && e.Action != TreeViewAction.Unknown)
            {
                e.Cancel = true;
                return;
            }
            base.OnBeforeCheck(e);
        }
    }
}
