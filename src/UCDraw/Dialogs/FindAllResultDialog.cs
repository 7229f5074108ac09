/*
 * Lists the elements the last find-all returned and, on a double click, activates the chosen one
 * in the drawer and redraws. The drawer comes only from the owner passed to Show, so the list is
 * inert until then.
 */
using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>查找结果: the elements the last find-all found; a double click activates one.</summary>
    public class FindAllResultDialog : Form
    {
        private Drawer drawer;

        public FindAllResultDialog(EltaVikXY geo)
        {
            Text = "查找结果";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 300);
            var list = new ListBox { Dock = DockStyle.Fill };
            // The returned positions are indexed by the list's selected index to find the element.
            var positions = DialogLayout.ListElements(geo, geo.FindReplacement_GetFound(), list);
            list.DoubleClick += (s, e) =>
            {
                if (list.SelectedIndex < 0 || drawer == null)
                    return;
                drawer.ActiveElement(positions[list.SelectedIndex]);
                drawer.ReDraw();
            };
            Controls.Add(list);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 22, Text = $"共找到 {positions.Count} 个图元" });
        }

        /// <summary>Shown by the drawer, which then activates the picked element.</summary>
        public new void Show(IWin32Window owner)
        {
            // Because this hides Form.Show with new, a call made through a Form reference skips it
            // and leaves drawer null.
            drawer = owner as Drawer;
            base.Show(owner);
        }
    }
}
