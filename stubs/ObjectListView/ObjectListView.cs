// Stand-in for the ObjectListView library (not available here): ObjectListView on a WinForms ListView with aspect-driven columns, cell editing and renderers, members the program calls only.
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

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }
    }

    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
        public object ModelValue { get; set; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(OLVColumn column, Control control, OLVListItem item, int subItemIndex)
        {
            Column = column;
            Control = control;
            ListViewItem = item;
            SubItemIndex = subItemIndex;
        }

        public bool Cancel { get; set; }
        public OLVColumn Column { get; }
        public Control Control { get; set; }
        public OLVListItem ListViewItem { get; }
        public int SubItemIndex { get; }
        public object RowObject => ListViewItem.RowObject;
        public object Value { get; set; }
        public object NewValue { get; set; }
    }

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectPutterDelegate AspectPutter { get; set; }
        public string AspectToStringFormat { get; set; }
        public IRenderer Renderer { get; set; }
        public bool IsEditable { get; set; } = true;
        // Header clicks do not sort rows here; every column of the program turns this off.
        public bool Sortable { get; set; }

        // The cell value: the getter's, else the (dotted) AspectName property or field of the row.
        public object GetValue(object rowObject)
        {
            if (AspectGetter != null)
                return AspectGetter(rowObject);
            if (string.IsNullOrEmpty(AspectName))
                return null;
            object value = rowObject;
            foreach (var name in AspectName.Split('.'))
            {
                if (value == null)
                    return null;
                value = Member(value.GetType(), name) is PropertyInfo p ? p.GetValue(value, null) : ((FieldInfo)Member(value.GetType(), name))?.GetValue(value);
            }
            return value;
        }

        public string GetStringValue(object rowObject)
        {
            var value = GetValue(rowObject);
            if (value == null)
                return string.Empty;
            return string.IsNullOrEmpty(AspectToStringFormat) ? value.ToString() : string.Format(AspectToStringFormat, value);
        }

        // Writes an edited value back through the putter, else into the AspectName member.
        public void PutValue(object rowObject, object newValue)
        {
            if (AspectPutter != null)
            {
                AspectPutter(rowObject, newValue);
                return;
            }
            if (string.IsNullOrEmpty(AspectName))
                return;
            int dot = AspectName.LastIndexOf('.');
            object target = rowObject;
            if (dot > 0)
                target = new OLVColumn { AspectName = AspectName.Substring(0, dot) }.GetValue(rowObject);
            if (target == null)
                return;
            var member = Member(target.GetType(), AspectName.Substring(dot + 1));
            if (member is PropertyInfo property)
                property.SetValue(target, Convert(newValue, property.PropertyType), null);
            else if (member is FieldInfo field)
                field.SetValue(target, Convert(newValue, field.FieldType));
        }

        private static MemberInfo Member(Type type, string name)
        {
            return (MemberInfo)type.GetProperty(name) ?? type.GetField(name);
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            var converter = TypeDescriptor.GetConverter(type);
            return value is string text && converter.CanConvertFrom(typeof(string)) ? converter.ConvertFromString(text) : System.Convert.ChangeType(value, type);
        }
    }

    public class BaseRenderer : IRenderer
    {
        public ObjectListView ListView { get; set; }

        public Font Font => ListView?.Font ?? Control.DefaultFont;

        // False leaves the drawing to the list view.
        public virtual bool RenderItem(DrawListViewItemEventArgs e, Graphics g, Rectangle r, object x)
        {
            return false;
        }

        public virtual bool RenderSubItem(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, object rowObject)
        {
            return false;
        }

        public virtual void HitTest(OlvListViewHitTestInfo hti, int x, int y) { }

        public virtual Rectangle GetEditRectangle(Graphics g, Rectangle cellBounds, OLVListItem item, int subItemIndex, Size preferredSize)
        {
            return cellBounds;
        }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode { None, DoubleClick }

        private IEnumerable objects;
        private TextBox editor;
        private CellEditEventArgs editing;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public CellEditActivateMode CellEditActivation { get; set; }
        public bool CellEditUseWholeCell { get; set; }

        public event CellEditEventHandler CellEditStarting;
        public event CellEditEventHandler CellEditFinishing;

        public IEnumerable Objects
        {
            get => objects;
            set => SetObjects(value);
        }

        public object SelectedObject
        {
            get => SelectedIndices.Count > 0 ? ((OLVListItem)Items[SelectedIndices[0]]).RowObject : null;
            set => SelectedObjects = value == null ? new object[0] : new[] { value };
        }

        public IList SelectedObjects
        {
            get => SelectedIndices.Cast<int>().Select(i => ((OLVListItem)Items[i]).RowObject).ToList();
            set
            {
                foreach (OLVListItem item in Items)
                    item.Selected = value.Contains(item.RowObject);
            }
        }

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

        public void SetObjects(IEnumerable list)
        {
            objects = list;
            OwnerDraw = Columns.OfType<OLVColumn>().Any(c => c.Renderer != null);
            BeginUpdate();
            Items.Clear();
            if (list != null)
            {
                foreach (var row in list)
                {
                    var item = new OLVListItem(row);
                    for (int i = 1; i < Columns.Count; i++)
                        item.SubItems.Add(new OLVListSubItem());
                    Fill(item);
                    Items.Add(item);
                }
            }
            EndUpdate();
        }

        public void RefreshObject(object rowObject)
        {
            foreach (OLVListItem item in Items)
            {
                if (Equals(item.RowObject, rowObject))
                    Fill(item);
            }
        }

        public void RefreshObjects(IList rowObjects)
        {
            foreach (var row in rowObjects)
                RefreshObject(row);
        }

        private void Fill(OLVListItem item)
        {
            for (int i = 0; i < Columns.Count && i < item.SubItems.Count; i++)
            {
                var column = Columns[i] as OLVColumn;
                item.SubItems[i].Text = column?.GetStringValue(item.RowObject) ?? string.Empty;
                if (item.SubItems[i] is OLVListSubItem sub)
                    sub.ModelValue = column?.GetValue(item.RowObject);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (CellEditActivation != CellEditActivateMode.DoubleClick)
                return;
            var hit = HitTest(e.Location);
            if (hit.Item is OLVListItem item && hit.SubItem != null)
                StartCellEdit(item, item.SubItems.IndexOf(hit.SubItem));
        }

        // Puts a text box over the cell; Enter or leaving it writes the value back, Escape drops it.
        private void StartCellEdit(OLVListItem item, int subItemIndex)
        {
            if (!(Columns[subItemIndex] is OLVColumn column) || !column.IsEditable)
                return;
            var value = column.GetValue(item.RowObject);
            var bounds = subItemIndex == 0 && !CellEditUseWholeCell ? item.GetBounds(ItemBoundsPortion.Label) : item.SubItems[subItemIndex].Bounds;
            editor = new TextBox { Bounds = bounds, Text = value == null ? string.Empty : value.ToString() };
            editing = new CellEditEventArgs(column, editor, item, subItemIndex) { Value = value };
            CellEditStarting?.Invoke(this, editing);
            if (editing.Cancel)
                return;
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                    FinishCellEdit(e.KeyCode == Keys.Escape);
            };
            editor.Leave += (s, e) => FinishCellEdit(false);
            Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
        }

        private void FinishCellEdit(bool cancel)
        {
            if (editing == null)
                return;
            var args = editing;
            var box = editor;
            editing = null;
            editor = null;
            args.NewValue = box.Text;
            args.Cancel = cancel;
            CellEditFinishing?.Invoke(this, args);
            if (!args.Cancel)
            {
                try
                {
                    args.Column.PutValue(args.RowObject, args.NewValue);
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex.InnerException is FormatException)
                {
                    // Text that does not convert to the aspect's type leaves the value as it was.
                }
                RefreshObject(args.RowObject);
            }
            Controls.Remove(box);
            box.Dispose();
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (View == View.Details)
                return;
            var renderer = Columns.Count > 0 ? (Columns[0] as OLVColumn)?.Renderer : null;
            e.DrawDefault = !Render(renderer, r => r.RenderItem(e, e.Graphics, e.Bounds, (e.Item as OLVListItem)?.RowObject));
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            var renderer = (Columns[e.ColumnIndex] as OLVColumn)?.Renderer;
            e.DrawDefault = !Render(renderer, r => r.RenderSubItem(e, e.Graphics, e.Bounds, (e.Item as OLVListItem)?.RowObject));
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            base.OnDrawColumnHeader(e);
            e.DrawDefault = true;
        }

        private bool Render(IRenderer renderer, Func<IRenderer, bool> draw)
        {
            if (renderer == null)
                return false;
            if (renderer is BaseRenderer baseRenderer)
                baseRenderer.ListView = this;
            return draw(renderer);
        }
    }
}
