/*
 * Subclasses the WinForms TreeView so that a double-click on a node's state image is swallowed
 * before the default handler sees it. Double-clicks elsewhere pass through unchanged.
 */
namespace UCDraw
{
    /// <summary>
    /// 禁用 TreeView 控件状态图标区域的双击事件
    /// </summary>
    public class NoDoubleClickTreeView : System.Windows.Forms.TreeView
    {
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The hit test uses the live cursor position, not the coordinates carried in the
            // message.
            if (m.Msg == 0x0203)  // 雙擊事件
            {
                // 获取鼠标当前位置
                System.Drawing.Point pt = this.PointToClient(System.Windows.Forms.Cursor.Position);

                // 命中测试
                System.Windows.Forms.TreeViewHitTestInfo hitTest = this.HitTest(pt);

                // 如果在状态图标区域，就忽略
                if (hitTest.Location == System.Windows.Forms.TreeViewHitTestLocations.StateImage)
                {
                    // 忽略双击
                    return;
                }
            }

            // 调用默认处理
            base.WndProc(ref m);
        }
    }
}
