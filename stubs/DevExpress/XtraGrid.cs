// Stand-in for DevExpress XtraGrid (not available here): GridControl shows its DataSource through its GridView on a DataGridView, members the program calls only.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = SystemColors.Window,
        };
        private BaseView mainView;
        private object dataSource;
        private ButtonEdit editor;

        public GridControl()
        {
            Controls.Add(Grid);
            Grid.KeyDown += (s, e) => View?.OnKeyDown(e);
            Grid.DoubleClick += (s, e) => View?.OnDoubleClick(e);
            Grid.CellFormatting += (s, e) => View?.FormatCell(e);
            Grid.CellContentClick += (s, e) => View?.CellButtonClick(e);
        }

        private GridView View => mainView as GridView;

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                View?.Bind();
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public event EventHandler DataSourceChanged;

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                View?.Bind();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // The editor a button column raises its click with; its Parent is this grid.
        internal ButtonEdit Editor
        {
            get
            {
                if (editor == null) Controls.Add(editor = new ButtonEdit { Visible = false });
                return editor;
            }
        }

        /// <summary>
        /// Does nothing here, and each MainView or DataSource set rebinds at once; in XtraGrid,
        /// BeginInit and EndInit hold back layout and view updates until initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        private int visibleIndex = -1;
        private string caption;
        internal int width = 75;
        internal GridView View;

        public string FieldName { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public string Caption { get => caption; set { caption = value; View?.Bind(); } }
        public int Width { get => width; set { width = value; View?.Bind(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; View?.Bind(); } }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set { if (value != Visible) VisibleIndex = value ? View?.Columns.Count(c => c.Visible) ?? 0 : -1; }
        }

        internal DataGridViewColumn CreateColumn()
        {
            // A button editor becomes one DataGridView button with fixed text, chosen only by
            // whether it has a Delete button, and ShowButtonMode is not read; XtraGrid draws each
            // of the editor's buttons.
            DataGridViewColumn column = ColumnEdit is RepositoryItemButtonEdit buttons
                ? new DataGridViewButtonColumn { UseColumnTextForButtonValue = true, Text = buttons.Buttons.Any(b => b.Kind == ButtonPredefines.Delete) ? "删除" : "…" }
                : new DataGridViewTextBoxColumn();
            column.Name = FieldName;
            column.DataPropertyName = FieldName;
            column.HeaderText = caption ?? FieldName;
            column.Tag = this;
            column.ReadOnly = !OptionsColumn.AllowEdit || OptionsColumn.ReadOnly;
            column.DefaultCellStyle.Format = DisplayFormat.FormatString;
            if (ColumnEdit is RepositoryItemMemoEdit) column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            column.FillWeight = Math.Max(1, width);
            column.Width = MaxWidth > 0 ? Math.Min(width, MaxWidth) : width;
            if (MaxWidth > 0) column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            return column;
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        // Added hidden, as the designer does; setting VisibleIndex shows it.
        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var column = AddField(fieldName);
            column.Caption = caption;
            column.Visible = true;
            return column;
        }

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.Bind();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); view.Bind(); }
        protected override void ClearItems() { base.ClearItems(); view.Bind(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always }

    public enum ShowButtonModeEnum { Default, ShowAlways }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, string displayText)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo(int rowHandle) { RowHandle = rowHandle; }

        // -1 when the point is on no data row.
        public int RowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Bind reads only ColumnAutoWidth from these. ShowGroupPanel, ShowAutoFilterRow,
    /// AllowCellMerge and RowAutoHeight are stored but change nothing, unlike in XtraGrid.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridOptionsSelection { public bool MultiSelect { get; set; } }

    /// <summary>
    /// Neither flag is read here, unlike XtraGrid, where false turns off column filtering or
    /// sorting.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    /// <summary>
    /// Not read; there is no column menu in this stub.
    /// </summary>
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }

    /// <summary>
    /// Neither appearance is applied to the DataGridView, and neither is a column's AppearanceCell.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    // Row handles are the DataGridView's row indexes.
    public class GridView : BaseView
    {
        private bool binding;

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// Not read; the DataGridView shows its scroll bar only as needed.
        /// </summary>
        public ScrollVisibility VertScrollVisibility { get; set; }
        /// <summary>
        /// BestFitColumns ignores this and measures all cells, while in XtraGrid it caps the number
        /// of rows measured.
        /// </summary>
        public int BestFitMaxRowCount { get; set; } = -1;
        public int RowHeight { get; set; } = -1;

        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;
        public event EventHandler<CustomColumnDisplayTextEventArgs> CustomColumnDisplayText;

        private DataGridView Grid => GridControl?.Grid;

        public int RowCount => Grid?.Rows.Count ?? 0;

        /// <summary>
        /// Gives -1 when no cell is current, and CalcHitInfo also gives -1 off the rows; XtraGrid
        /// reports GridControl.InvalidRowHandle in these cases.
        /// </summary>
        public int FocusedRowHandle => Grid?.CurrentCell?.RowIndex ?? -1;

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            return row == null ? null : TypeDescriptor.GetProperties(row).Find(fieldName, true)?.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column.FieldName);

        public int[] GetSelectedRows() =>
            Grid?.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(i => i).ToArray() ?? new int[0];

        public void SelectAll() => Grid?.SelectAll();

        public GridHitInfo CalcHitInfo(Point point) => new GridHitInfo(Grid?.HitTest(point.X, point.Y).RowIndex ?? -1);

        // Removes the row's item from the data source.
        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null || !(ListBindingHelper.GetList(GridControl.DataSource) is IList list)) return;
            list.Remove(row);
            if (!(list is IBindingList)) Bind();
        }

        public void RefreshData() => Bind();

        // One visible column per field of the data source.
        public void PopulateColumns()
        {
            bool wasBinding = binding;
            binding = true;
            Columns.Clear();
            if (GridControl?.DataSource != null)
                foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(GridControl.DataSource))
                    Columns.AddVisible(field.Name, field.DisplayName);
            binding = wasBinding;
            Bind();
        }

        public void BestFitColumns()
        {
            if (Grid == null) return;
            foreach (DataGridViewColumn column in Grid.Columns)
                ((GridColumn)column.Tag).width = column.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
            Bind();
        }

        // Rebuilds the DataGridView's columns from Columns and rebinds the data source.
        internal void Bind()
        {
            var grid = Grid;
            if (grid == null || binding) return;
            binding = true;
            try
            {
                var source = GridControl.DataSource;
                if (Columns.Count == 0 && source != null) PopulateColumns();
                grid.DataSource = null;
                grid.Columns.Clear();
                grid.ReadOnly = !OptionsBehavior.Editable;
                grid.MultiSelect = OptionsSelection.MultiSelect;
                grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (RowHeight > 0) grid.RowTemplate.Height = RowHeight;
                foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                    grid.Columns.Add(column.CreateColumn());
                grid.DataSource = source;
            }
            finally { binding = false; }
        }

        internal void OnKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

        internal void OnDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        internal void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            if (CustomColumnDisplayText == null || e.RowIndex < 0) return;
            var column = (GridColumn)Grid.Columns[e.ColumnIndex].Tag;
            string format = column.DisplayFormat.FormatString;
            string text = e.Value is IFormattable value && !string.IsNullOrEmpty(format) ? value.ToString(format, null) : Convert.ToString(e.Value);
            // For a DataTable the index in its Rows; other lists are shown in their own order.
            int listIndex = GetRow(e.RowIndex) is DataRowView view ? view.Row.Table.Rows.IndexOf(view.Row) : e.RowIndex;
            var args = new CustomColumnDisplayTextEventArgs(column, listIndex, text);
            CustomColumnDisplayText(this, args);
            e.Value = args.DisplayText;
            e.FormattingApplied = true;
        }

        // A click on a button column focuses its row and raises the button editor's click.
        internal void CellButtonClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (!(((GridColumn)Grid.Columns[e.ColumnIndex].Tag).ColumnEdit is RepositoryItemButtonEdit buttons)) return;
            Grid.CurrentCell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            buttons.RaiseButtonClick(GridControl.Editor);
        }

        private object GetRow(int rowHandle) =>
            Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count ? Grid.Rows[rowHandle].DataBoundItem : null;
    }
}
