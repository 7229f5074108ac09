// Stand-in for DevExpress XtraBars, XtraLayout and XtraVerticalGrid (not available here): on WinForms components, members the program calls only.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }

        /// <summary>
        /// BeginInit and EndInit are empty in this stub, so nothing is deferred until EndInit as
        /// the DevExpress BarManager does.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    // An empty edge of the form where bars would dock.
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu(IContainer container) : base(container) { }

        public BarManager Manager { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraLayout
{
    // Keeps its controls where the designer put them.
    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlGroup : Component, ISupportInitialize
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public string Name { get; set; }
        public Size Size { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    // Rows are named "row" + property name.
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        public event EventHandler<CellValueChangedEventArgs> CellValueChanged;

        // Edits happen inside the PropertyGrid's own cells, which post their values themselves.
        public TextEdit ActiveEditor => null;

        /// <summary>
        /// PostEditor does nothing in this stub, while the DevExpress grid saves the active
        /// editor's pending value to the bound property.
        /// </summary>
        public void PostEditor() { }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            base.OnPropertyValueChanged(e);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(new BaseRow("row" + e.ChangedItem.PropertyDescriptor?.Name)));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row) { Row = row; }

        public BaseRow Row { get; }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        public BaseRow(string name) { Name = name; }

        public string Name { get; }
    }
}
