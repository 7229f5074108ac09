// Stand-in for Krypton Workspace (not available here): a workspace cell is a tabbed KryptonNavigator filling its workspace control, members the program calls only.
using System.ComponentModel;
using Krypton.Navigator;

namespace Krypton.Workspace
{
    public enum CompactFlags { RemoveEmptyCells }

    public class KryptonWorkspaceCell : KryptonNavigator
    {
        public bool AllowPageDrag { get; set; }
        public bool AllowTabFocus { get; set; }
        public string UniqueName { get; set; }
    }

    public class KryptonWorkspaceSequence
    {
        internal KryptonWorkspaceSequence(Control owner)
        {
            Children = new KryptonWorkspaceCollection(owner);
        }

        public KryptonWorkspaceCollection Children { get; }
        public string UniqueName { get; set; }
        public Control WorkspaceControl { get; set; }
    }

    public class KryptonWorkspaceCollection
    {
        private readonly Control owner;

        internal KryptonWorkspaceCollection(Control owner)
        {
            this.owner = owner;
        }

        // Cells fill the workspace control.
        public void AddRange(Component[] children)
        {
            foreach (var cell in children.OfType<Control>())
            {
                cell.Dock = DockStyle.Fill;
                owner.Controls.Add(cell);
            }
        }
    }
}
