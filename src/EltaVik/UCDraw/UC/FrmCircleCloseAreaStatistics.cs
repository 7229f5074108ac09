/*
 * A dialog that reads items from an XML string, filters them by an area range typed into two text
 * boxes, and lists the matches in a read-only grid, largest CloseArea first. The constructor
 * builds the controls, sets up the columns and the threshold defaults, parses the XML into
 * _allData and binds the still-empty _displayData. The first filter pass runs on Load, and another
 * runs on every change to either box. _allData is filled once; _displayData is replaced on each
 * pass, and RefreshGrid rebinds the grid to it.
 */
using System.Linq;

namespace EltaVik.UCDraw.UC
{
    public class FrmCircleCloseAreaStatistics : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditMinThreshold;
        private DevExpress.XtraEditors.TextEdit textEditMaxThreshold;
        private DevExpress.XtraGrid.GridControl gridControlData;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewData;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblThresholdValue;

        /// <summary>
        /// Every item parsed from the XML; each filter pass starts from this full list.
        /// </summary>
        private System.Collections.Generic.List<TrapItem> _allData = new System.Collections.Generic.List<TrapItem>();
        /// <summary>
        /// Filtered, sorted subset bound to the grid; FilterAndRefresh assigns a new list instance
        /// each time.
        /// </summary>
        private System.Collections.Generic.List<TrapItem> _displayData = new System.Collections.Generic.List<TrapItem>();

        private System.ComponentModel.IContainer components = null;

        public FrmCircleCloseAreaStatistics(string xmlContent)
        {
            InitializeComponent();

            InitGridColumns();
            InitThresholdControls();

            // The RefreshGrid call after this binds an empty list, so rows appear only once Load
            // runs FilterAndRefresh.
            ParseXmlData(xmlContent);
            RefreshGrid();
        }

        private void InitThresholdControls()
        {
            // Text is set before the handler is attached, so these defaults do not start a filter
            // pass while the constructor runs.
            textEditMinThreshold.Text = "0";
            textEditMinThreshold.EditValueChanged += Threshold_EditValueChanged;

            textEditMaxThreshold.Text = "1";
            textEditMaxThreshold.EditValueChanged += Threshold_EditValueChanged;

            textEditMinThreshold.Refresh();
            textEditMaxThreshold.Refresh();

            UpdateThresholdLabel();
        }

        private void InitGridColumns()
        {
            var view = gridViewData;

            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowAutoFilterRow = false;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ColumnAutoWidth = true;
            // -1 lets BestFitColumns measure every row rather than a sample.
            view.BestFitMaxRowCount = -1;
            view.OptionsView.AllowCellMerge = false;

            view.Columns.Clear();

            var colRowIndex = view.Columns.AddField("RowIndex");
            colRowIndex.Caption = "序号";
            colRowIndex.VisibleIndex = 0;
            colRowIndex.Width = 50;
            colRowIndex.OptionsColumn.AllowEdit = false;
            // Attached once here; the handler replaces only the RowIndex text and leaves other
            // columns alone.
            view.CustomColumnDisplayText += GridView_CustomColumnDisplayText;

            var colName = view.Columns.AddField("Name");
            colName.Caption = "名称";
            colName.VisibleIndex = 1;
            colName.OptionsColumn.AllowEdit = false;

            var colLayer = view.Columns.AddField("Layer");
            colLayer.Caption = "类型";
            colLayer.VisibleIndex = 2;
            colLayer.OptionsColumn.AllowEdit = false;

            var colCloseArea = view.Columns.AddField("CloseArea");
            colCloseArea.Caption = "圈闭面积 (m²)";
            colCloseArea.VisibleIndex = 3;
            colCloseArea.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCloseArea.DisplayFormat.FormatString = "F2";
            colCloseArea.OptionsColumn.AllowEdit = false;
        }

        private void GridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "RowIndex")
            {
                // ListSourceRowIndex is the position in _displayData, so the first, largest item
                // shows 1, and numbers stay tied to list order if the user re-sorts the grid.
                e.DisplayText = (e.ListSourceRowIndex + 1).ToString();
            }
        }

        private void ParseXmlData(string xmlStr)
        {
            // On blank input _allData stays empty, and the form still opens with an empty grid.
            if (string.IsNullOrWhiteSpace(xmlStr))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("XML 数据为空", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            try
            {
                var doc = System.Xml.Linq.XDocument.Parse(xmlStr);
                var root = doc.Root;

                if (root == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("XML 格式错误：缺少根节点", "解析失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // Only direct children named Item are read; a missing child element becomes an
                // empty string or 0 rather than an error.
                var items = root.Elements("Item");

                foreach (var node in items)
                {
                    var item = new TrapItem
                    {
                        ID = GetSafeValue(node, "ID"),
                        Name = GetSafeValue(node, "Name"),
                        Layer = GetSafeValue(node, "Layer"),
                        Position = GetSafeValue(node, "Position"),
                    };

                    item.CloseArea = ParseDouble(node, "CloseArea");
                    item.HeightPointDepth = ParseDouble(node, "HeightPointDepth");
                    item.CloseLine = ParseDouble(node, "CloseLine");
                    item.CloseHeight = ParseDouble(node, "CloseHeight");
                    item.Volume = ParseDouble(node, "Volume");
                    item.CoordinateX = ParseDouble(node, "CoordinateX");
                    item.CoordinateY = ParseDouble(node, "CoordinateY");

                    _allData.Add(item);
                }

                System.Diagnostics.Debug.WriteLine($"[TrapStatistics] 已加载 {_allData.Count} 条圈闭数据");
            }
            catch (System.Exception ex)
            {
                // Items added before the exception stay in _allData and are still shown.
                DevExpress.XtraEditors.XtraMessageBox.Show("XML 解析失败：" + ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private string GetSafeValue(System.Xml.Linq.XElement parent, string elementName)
        {
            var ele = parent.Element(elementName);
            // Never returns null: a missing or empty element gives string.Empty, otherwise the
            // trimmed text.
            if (ele != null && !string.IsNullOrEmpty(ele.Value))
            {
                return ele.Value.Trim();
            }
            return string.Empty;
        }

        private double ParseDouble(System.Xml.Linq.XElement parent, string elementName)
        {
            string str = GetSafeValue(parent, elementName);
            double res = 0;
            if (!string.IsNullOrEmpty(str))
            {
                // TryParse uses the current culture and sets res to 0 on failure, so "abc" gives
                // 0, just like a missing element.
                double.TryParse(str, out res);
            }
            return res;
        }

        /// <summary>
        /// Yields an inclusive range. An unparseable min becomes 0 and an unparseable max becomes
        /// double.MaxValue, so a blank max box means no upper limit, and either failure clears
        /// isValid. A negative min is raised to 0 before the swap check: min "-3", max "-5" gives
        /// min 0, then swaps to the range -5 to 0.
        /// </summary>
        private void GetThresholdValues(out double minVal, out double maxVal, out bool isValid)
        {
            minVal = 0;
            maxVal = 1;
            isValid = true;

            if (!double.TryParse(textEditMinThreshold.Text, out minVal))
            {
                minVal = 0;
                isValid = false;
            }

            if (!double.TryParse(textEditMaxThreshold.Text, out maxVal))
            {
                maxVal = double.MaxValue;
                isValid = false;
            }

            if (minVal < 0)
                minVal = 0;

            if (minVal > maxVal)
            {
                var temp = minVal;
                minVal = maxVal;
                maxVal = temp;
            }
        }

        private void UpdateThresholdLabel()
        {
            GetThresholdValues(out double minVal, out double maxVal, out bool isValid);

            if (isValid)
            {
                // The unit shown is km² because the filter compares CloseAreaKm2, not the m²
                // CloseArea column.
                lblThresholdValue.Text = $"范围：{minVal} - {maxVal} km²";
            }
            else
            {
                // Shown when either box fails to parse, even if only the min box is bad.
                lblThresholdValue.Text = $"范围：{minVal} - 全部 (输入无效)";
            }
        }

        /// <summary>
        /// Reads the thresholds, refreshes the label (which reads them again), keeps items in
        /// range, sorts by CloseArea descending, rebinds the grid and writes the row count into the
        /// title.
        /// </summary>
        private void FilterAndRefresh()
        {
            GetThresholdValues(out double minThreshold, out double maxThreshold, out bool isValid);

            UpdateThresholdLabel();

            _displayData = _allData
                .Where(x =>
                {
                    double closeAreaKm2 = x.CloseAreaKm2;
                    // Both ends are inclusive: with range 0 to 1, an item of exactly 1 km² is
                    // kept.
                    return closeAreaKm2 >= minThreshold && closeAreaKm2 <= maxThreshold;
                })
                .OrderByDescending(x => x.CloseArea)
                .ToList();

            RefreshGrid();

            // The title uses "全部" whenever either input is invalid.
            string validStr = isValid ? "有效" : "全部";
            this.Text = $"圈闭规模统计 ({_displayData.Count}条，{validStr})";
        }

        private void RefreshGrid()
        {
            // Clearing the source first makes the grid rebind even if the same list instance is
            // assigned again.
            gridControlData.DataSource = null;
            gridControlData.DataSource = _displayData;

            // Best-fit runs only when there are rows to measure.
            if (_displayData.Count > 0)
            {
                gridViewData.BestFitColumns();
            }

            // Caps every column except the row number at 150 pixels, so long names do not widen
            // the fixed-size dialog's columns.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewData.Columns)
            {
                if (col.FieldName != "RowIndex" && col.Width > 150)
                {
                    col.Width = 150;
                }
            }
        }

        /// <summary>
        /// Each value change in either box runs a full filter pass and rebinds the grid.
        /// </summary>
        private void Threshold_EditValueChanged(object sender, System.EventArgs e)
        {
            FilterAndRefresh();
        }

        /// <summary>
        /// Wired in InitializeComponent; this is the first filter pass that fills the grid.
        /// </summary>
        private void FrmCircleCloseAreaStatistics_Load(object sender, System.EventArgs e)
        {
            FilterAndRefresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top panel with the two threshold boxes and their labels and a grid filling
        /// the rest; the label text and box values set here are overwritten by
        /// InitThresholdControls.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            lblThresholdValue = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            textEditMaxThreshold = new DevExpress.XtraEditors.TextEdit();
            textEditMinThreshold = new DevExpress.XtraEditors.TextEdit();
            gridControlData = new DevExpress.XtraGrid.GridControl();
            gridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditMaxThreshold.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMinThreshold.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewData).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(lblThresholdValue);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(textEditMaxThreshold);
            panelControl1.Controls.Add(textEditMinThreshold);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(450, 50);
            panelControl1.TabIndex = 0;
            // 
            // lblThresholdValue
            // 
            lblThresholdValue.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold);
            lblThresholdValue.Appearance.Options.UseFont = true;
            lblThresholdValue.Location = new System.Drawing.Point(10, 28);
            lblThresholdValue.Name = "lblThresholdValue";
            lblThresholdValue.Size = new System.Drawing.Size(35, 16);
            lblThresholdValue.TabIndex = 5;
            lblThresholdValue.Text = "范围：0.00 - 3.00 km²";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 8F);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(155, 8);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(35, 15);
            labelControl2.TabIndex = 3;
            labelControl2.Text = "最大值";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 8F);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(10, 8);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(35, 15);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "最小值";
            // 
            // textEditMaxThreshold
            // 
            textEditMaxThreshold.EditValue = "1";
            textEditMaxThreshold.Location = new System.Drawing.Point(190, 5);
            textEditMaxThreshold.Name = "textEditMaxThreshold";
            textEditMaxThreshold.Size = new System.Drawing.Size(60, 20);
            textEditMaxThreshold.TabIndex = 1;
            textEditMaxThreshold.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEditMaxThreshold.Properties.Mask.EditMask = "";
            textEditMaxThreshold.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            textEditMaxThreshold.Properties.MaxLength = 10;
            // 
            // textEditMinThreshold
            // 
            textEditMinThreshold.EditValue = "0";
            textEditMinThreshold.Location = new System.Drawing.Point(45, 5);
            textEditMinThreshold.Name = "textEditMinThreshold";
            textEditMinThreshold.Size = new System.Drawing.Size(60, 20);
            textEditMinThreshold.TabIndex = 0;
            textEditMinThreshold.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEditMinThreshold.Properties.Mask.EditMask = "";
            textEditMinThreshold.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            textEditMinThreshold.Properties.MaxLength = 10;
            // 
            // gridControlData
            // 
            gridControlData.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControlData.Location = new System.Drawing.Point(0, 50);
            gridControlData.MainView = gridViewData;
            gridControlData.Name = "gridControlData";
            gridControlData.Size = new System.Drawing.Size(450, 110);
            gridControlData.TabIndex = 1;
            gridControlData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewData });
            // 
            // gridViewData
            // 
            gridViewData.GridControl = gridControlData;
            gridViewData.Name = "gridViewData";
            gridViewData.OptionsBehavior.Editable = false;
            gridViewData.OptionsView.ShowAutoFilterRow = false;
            gridViewData.OptionsView.ShowGroupPanel = false;
            gridViewData.OptionsView.ColumnAutoWidth = true;
            // 
            // FrmCircleCloseAreaStatistics
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(450, 160);
            Controls.Add(gridControlData);
            Controls.Add(panelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCircleCloseAreaStatistics";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "圈闭规模统计";
            Load += FrmCircleCloseAreaStatistics_Load;
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEditMaxThreshold.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMinThreshold.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlData).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewData).EndInit();
            ResumeLayout(false);
        }
    }
}
