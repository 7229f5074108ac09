// Stand-in for the ObjectListView library (not available here): ObjectListView on a WinForms ListView with aspect-named columns and cell editing, members the program calls only.
// Its delegates, enums and interfaces are the project's own src/BrightIdeasSoftware/VirtualObjectListView.cs.
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace BrightIdeasSoftware
{
    public class OLVGroup { }

    public class GroupingParameters { }

    public class HeaderStateStyle { }

    public class OlvListViewHitTestInfo { }

    public class OLVListItem : ListViewItem { }

    public class OLVListSubItem : ListViewItem.ListViewSubItem { }

    public class CellEditEventArgs : EventArgs { }

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public string AspectToStringFormat { get; set; }
        public bool IsEditable { get; set; } = true;
        // Header clicks do not sort rows here; every column of the program turns this off.
        public bool Sortable { get; set; }

        // The AspectName property of the row.
        internal PropertyInfo Aspect(object rowObject)
        {
            // This stub looks up only a public property named exactly AspectName. ObjectListView's
            // own aspect names can also reach fields and parameterless methods, and can follow
            // dotted chains such as Owner.Name.
            return string.IsNullOrEmpty(AspectName) ? null : rowObject?.GetType().GetProperty(AspectName);
        }

        internal string GetText(object rowObject)
        {
            var value = Aspect(rowObject)?.GetValue(rowObject, null);
            if (value == null)
                return string.Empty;
            return string.IsNullOrEmpty(AspectToStringFormat) ? value.ToString() : string.Format(AspectToStringFormat, value);
        }

        // Writes edited text back, converted to the aspect's type.
        internal void PutText(object rowObject, string text)
        {
            var property = Aspect(rowObject);
            property?.SetValue(rowObject, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(text), null);
        }
    }

    public class BaseRenderer : IRenderer
    {
        public Font Font => Control.DefaultFont;

        // False leaves the drawing to the list view.
        public virtual bool RenderItem(DrawListViewItemEventArgs e, Graphics g, Rectangle r, object x)
        {
            return false;
        }

        public bool RenderSubItem(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, object rowObject)
        {
            return false;
        }

        public void HitTest(OlvListViewHitTestInfo hti, int x, int y) { }

        public Rectangle GetEditRectangle(Graphics g, Rectangle cellBounds, OLVListItem item, int subItemIndex, Size preferredSize)
        {
            return cellBounds;
        }
    }

    // Each item's Tag is its row object.
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode { None, DoubleClick }

        private IEnumerable objects;
        private TextBox editor;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public CellEditActivateMode CellEditActivation { get; set; }
        public bool CellEditUseWholeCell { get; set; }

        public IEnumerable Objects
        {
            get => objects;
            set
            {
                objects = value;
                BeginUpdate();
                Items.Clear();
                if (value != null)
                {
                    foreach (var row in value)
                    {
                        var item = new ListViewItem { Tag = row };
                        for (int i = 1; i < Columns.Count; i++)
                            item.SubItems.Add(string.Empty);
                        Fill(item);
                        Items.Add(item);
                    }
                }
                EndUpdate();
            }
        }

        public object SelectedObject => SelectedIndices.Count > 0 ? Items[SelectedIndices[0]].Tag : null;

        // -1 when nothing is selected; an index outside the rows selects nothing.
        public int SelectedIndex
        {
            get => SelectedIndices.Count > 0 ? SelectedIndices[0] : -1;
            set
            {
                SelectedIndices.Clear();
                if (value >= 0 && value < Items.Count)
                {
                    Items[value].Selected = true;
                    Items[value].Focused = true;
                }
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        private void Fill(ListViewItem item)
        {
            for (int i = 0; i < Columns.Count && i < item.SubItems.Count; i++)
                item.SubItems[i].Text = (Columns[i] as OLVColumn)?.GetText(item.Tag) ?? string.Empty;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (CellEditActivation != CellEditActivateMode.DoubleClick)
                return;
            var hit = HitTest(e.Location);
            if (hit.Item != null && hit.SubItem != null)
                StartCellEdit(hit.Item, hit.Item.SubItems.IndexOf(hit.SubItem));
        }

        // Puts a text box over the cell; Enter or leaving it writes the value back, Escape drops it.
        private void StartCellEdit(ListViewItem item, int subItemIndex)
        {
            if (!(Columns[subItemIndex] is OLVColumn column) || !column.IsEditable)
                return;
            var bounds = subItemIndex == 0 && !CellEditUseWholeCell ? item.GetBounds(ItemBoundsPortion.Label) : item.SubItems[subItemIndex].Bounds;
            // The editor here is always a TextBox, whatever the aspect's type. ObjectListView
            // instead picks the editor from its registry by the value's type, for example a
            // NumericUpDown for integers or a check box for booleans.
            var box = new TextBox { Bounds = bounds, Text = column.Aspect(item.Tag)?.GetValue(item.Tag, null)?.ToString() ?? string.Empty };
            editor = box;
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                    FinishCellEdit(box, column, item, e.KeyCode == Keys.Escape);
            };
            box.Leave += (s, e) => FinishCellEdit(box, column, item, false);
            Controls.Add(box);
            box.BringToFront();
            box.Focus();
        }

        private void FinishCellEdit(TextBox box, OLVColumn column, ListViewItem item, bool cancel)
        {
            if (editor != box)
                return;
            editor = null;
            if (!cancel)
            {
                try
                {
                    column.PutText(item.Tag, box.Text);
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex.InnerException is FormatException)
                {
                    // Text that does not convert to the aspect's type leaves the value as it was.
                }
                Fill(item);
            }
            Controls.Remove(box);
            box.Dispose();
        }
    }
}
