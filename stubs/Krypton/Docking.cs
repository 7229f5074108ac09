// Stand-in for Krypton Docking (not available here): the docking manager lays out pages in tab panels (with splitters) on the edges of the managed control, the workspace filling the centre; members the program calls only.
using System.ComponentModel;
using Krypton.Navigator;
using Krypton.Toolkit;
using Krypton.Workspace;

namespace Krypton.Docking
{
    public enum DockingEdge { Top, Bottom, Left, Right }

    public class KryptonDockableWorkspace : Panel, ISupportInitialize
    {
        public KryptonDockableWorkspace()
        {
            Root = new KryptonWorkspaceSequence(this);
        }

        public KryptonWorkspaceSequence Root { get; }
        public bool AutoHiddenHost { get; set; }
        public CompactFlags CompactFlags { get; set; }
        public PaletteBackStyle ContainerBackStyle { get; set; }
        public bool ShowMaximizeButton { get; set; }

        internal IEnumerable<KryptonWorkspaceCell> Cells => Controls.OfType<KryptonWorkspaceCell>();

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class KryptonDockingWorkspace
    {
        internal KryptonDockingWorkspace(KryptonDockableWorkspace workspace)
        {
            Workspace = workspace;
        }

        internal KryptonDockableWorkspace Workspace { get; }
    }

    public class KryptonDockingManager : Component
    {
        private readonly Dictionary<string, Control> controls = new Dictionary<string, Control>();
        private readonly List<DockCell> cells = new List<DockCell>();
        private KryptonDockingWorkspace workspace;

        public KryptonPage[] Pages =>
            cells.SelectMany(c => c.Navigator.Pages)
                .Concat(workspace == null ? Enumerable.Empty<KryptonPage>() : workspace.Workspace.Cells.SelectMany(c => c.Pages))
                .ToArray();

        public KryptonDockingWorkspace ManageWorkspace(KryptonDockableWorkspace dockableWorkspace)
        {
            workspace = new KryptonDockingWorkspace(dockableWorkspace);
            return workspace;
        }

        // The control is the "Control" element that dockspaces and auto-hidden groups are added to.
        public void ManageControl(Control control, KryptonDockingWorkspace dockingWorkspace)
        {
            controls["Control"] = control;
            workspace = dockingWorkspace;
        }

        // Pages here are never floated, so there is nothing to manage for floating windows.
        public void ManageFloating(Form owner) { }

        public void AddDockspace(string path, DockingEdge edge, KryptonPage[] pages)
        {
            cells.Add(new DockCell(controls[path], workspace?.Workspace, edge, pages, false));
        }

        public void AddAutoHiddenGroup(string path, DockingEdge edge, KryptonPage[] pages)
        {
            cells.Add(new DockCell(controls[path], workspace?.Workspace, edge, pages, true));
        }

        public bool IsPageShowing(string uniqueName)
        {
            return Pages.Any(p => p.UniqueName == uniqueName && p.LastVisibleSet);
        }

        public void ShowPages(params string[] uniqueNames)
        {
            SetShown(uniqueNames, true);
        }

        public void HidePages(params string[] uniqueNames)
        {
            SetShown(uniqueNames, false);
        }

        public void MakeDockedRequest(string uniqueName)
        {
            SwitchAutoHiddenGroupToDockedCellRequest(uniqueName);
        }

        // An auto-hidden group holding the page becomes a docked tab panel on its edge.
        public void SwitchAutoHiddenGroupToDockedCellRequest(string uniqueName)
        {
            foreach (var cell in cells.Where(c => c.AutoHidden && c.Navigator.Pages.Any(p => p.UniqueName == uniqueName)))
            {
                cell.AutoHidden = false;
                cell.UpdateView();
            }
        }

        public void Clear()
        {
            foreach (var cell in cells)
                cell.Remove();
            cells.Clear();
            if (workspace != null)
            {
                foreach (var cell in workspace.Workspace.Cells)
                    cell.Pages.Clear();
            }
        }

        private void SetShown(string[] uniqueNames, bool shown)
        {
            foreach (var page in Pages.Where(p => uniqueNames.Contains(p.UniqueName)))
                page.LastVisibleSet = shown;
            foreach (var cell in cells)
                cell.UpdateView();
        }
    }

    // One dockspace or auto-hidden group: a tab panel and its splitter on an edge; an auto-hidden group
    // adds a strip with a button per page that opens or closes the panel.
    internal class DockCell
    {
        private readonly Control host;
        private readonly Splitter splitter = new Splitter();
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { WrapContents = false };
        private bool expanded;

        internal DockCell(Control host, Control fill, DockingEdge edge, KryptonPage[] pages, bool autoHidden)
        {
            this.host = host;
            AutoHidden = autoHidden;
            var dock = edge == DockingEdge.Left ? DockStyle.Left : edge == DockingEdge.Right ? DockStyle.Right
                : edge == DockingEdge.Top ? DockStyle.Top : DockStyle.Bottom;
            bool side = dock == DockStyle.Left || dock == DockStyle.Right;
            Navigator.Dock = splitter.Dock = strip.Dock = dock;
            int size = pages.Length == 0 ? 200 : pages.Max(p => side ? Math.Max(p.Width, p.AutoHiddenSlideSize.Width) : Math.Max(p.Height, p.AutoHiddenSlideSize.Height));
            Navigator.Pages.AddRange(pages);
            strip.FlowDirection = side ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            int across = 0;
            foreach (var page in pages)
            {
                var text = side ? string.Join("\n", page.Text.ToCharArray()) : page.Text;
                var button = new Button { Text = text, Tag = page, Margin = new Padding(1) };
                button.Size = TextRenderer.MeasureText(text, button.Font) + new Size(12, 12);
                across = Math.Max(across, side ? button.Width : button.Height);
                button.Click += (s, e) => Toggle(page);
                strip.Controls.Add(button);
            }
            if (side)
            {
                Navigator.Width = size;
                strip.Width = across + 2;
            }
            else
            {
                Navigator.Height = size;
                strip.Height = across + 2;
            }

            // Docking goes from the last child to the first: older edges outside, this strip, panel,
            // splitter, then the workspace filling the rest.
            host.Controls.AddRange(new Control[] { strip, Navigator, splitter });
            strip.BringToFront();
            Navigator.BringToFront();
            splitter.BringToFront();
            fill?.BringToFront();
            UpdateView();
        }

        internal KryptonNavigator Navigator { get; } = new KryptonNavigator();

        internal bool AutoHidden { get; set; }

        internal void UpdateView()
        {
            bool any = Navigator.Pages.Any(p => p.LastVisibleSet);
            foreach (Control button in strip.Controls)
                button.Visible = ((KryptonPage)button.Tag).LastVisibleSet;
            strip.Visible = any && AutoHidden;
            Navigator.Visible = splitter.Visible = any && (!AutoHidden || expanded);
            Navigator.UpdateView();
        }

        internal void Remove()
        {
            Navigator.Pages.Clear();
            host.Controls.Remove(strip);
            host.Controls.Remove(Navigator);
            host.Controls.Remove(splitter);
        }

        // A strip button opens the group on its page, or closes it when that page is already open.
        private void Toggle(KryptonPage page)
        {
            expanded = !(expanded && Navigator.SelectedPage == page);
            Navigator.SelectedPage = page;
            UpdateView();
        }
    }
}
