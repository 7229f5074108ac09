/*
 * Lets a user edit a table of string values in a grid and hands the result back as JSON. A caller
 * fills it through SetData before showing the form, and the Shown handler binds the grid to the
 * table's default view, so every add, delete, paste and clear on mDatas reaches the grid through
 * that binding. Rows are changed from the buttons and from the grid's context menu, and pasting
 * splits clipboard text into rows and cells. Pressing OK writes the column names and every row
 * into strJsonData, which the caller reads once the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EltaVik.UCDraw.WellAndSection
{
    public partial class FrmWellDataEdit : Form
    {
        /// <summary>
        /// Column names written to the JSON "columnName" array, matched to the table's columns by
        /// position rather than by name.
        /// </summary>
        public string[] mEnColNames;
        public string[] mColsName;
        /// <summary>
        /// Holds the edited data; its columns carry the display names and are all typed string, so
        /// every cell is either a string or DBNull.
        /// </summary>
        public DataTable mDatas;

        /// <summary>
        /// Stays empty until OK is clicked, so a cancelled dialog leaves it as it was.
        /// </summary>
        public string strJsonData = "";

        public FrmWellDataEdit()
        {
            InitializeComponent();
            mColsName = new string[0];
            mDatas = new DataTable();

            //全局
            WellDataGridView.EnableHeadersVisualStyles = false;
            //列头
            WellDataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.AliceBlue;
            //行头
            WellDataGridView.RowHeadersDefaultCellStyle.BackColor = Color.Azure;

            // Right-clicking the grid opens the paste, copy, delete and clear menu.
            this.WellDataGridView.ContextMenuStrip = this.ctmMenuWellTrackData;
        }

        /// <summary>
        /// 给定列名，数据源
        /// </summary>
        /// <param name="colNames"></param>
        /// <param name="datas"></param>
        public void SetData(string[] colNames,string[] colNamesCH, string[,] datas)
        {
            // Clear removes rows only; the columns already in the table are kept.
            mDatas.Clear();
            mEnColNames = new string[colNames.Length];
            for (int i = 0; i < colNames.Length; i++)
            {
                mEnColNames[i] = colNames[i];
            }
            for (int i = 0; i < colNamesCH.Length; i++)
            {
                DataColumn column = new DataColumn(colNamesCH[i], typeof(string));
                mDatas.Columns.Add(column);
            }
            // Dimension 0 of datas is the row and dimension 1 the column, so datas[2,0] becomes
            // the first cell of the third row.
            for (int r = 0; r < datas.GetLength(0); r++)
            {
                DataRow row = mDatas.NewRow();
                for (int c = 0; c < datas.GetLength(1); c++)
                {
                    row[c] = datas[r, c];
                }
                mDatas.Rows.Add(row);
            }
        }
        private void FrmWellDataEdit_Shown(object sender, EventArgs e)
        {
            // The binding is made here rather than in SetData, so SetData must run before the form
            // is shown for the grid to start with the data.
            WellDataGridView.DataSource = mDatas.DefaultView;
        }

        private void FrmWellDataEdit_Load(object sender, EventArgs e)
        {
        }

        private void FrmWellDataEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void FrmWellDataEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void BtnAddRow_Click(object sender, EventArgs e)
        {
            // The new row has every cell DBNull and is appended after all existing rows.
            DataRow row = mDatas.NewRow();
            mDatas.Rows.Add(row);
            WellDataGridView.Refresh();

            // RowCount includes the grid's blank entry row at the bottom, so this scrolls to the
            // very end, where the added row sits just above it.
            int curRow = WellDataGridView.RowCount - 1;
            WellDataGridView.FirstDisplayedScrollingRowIndex = curRow;
        }

        private void BtnDelRow_Click(object sender, EventArgs e)
        {
            if (WellDataGridView.SelectedRows == null || WellDataGridView.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择需要删除的数据行");
                return;
            }

            // Rows are gathered first and removed afterwards, because removing from mDatas inside
            // the loop would change SelectedRows while it is being walked.
            List<DataRow> delRows = new List<DataRow>();
            foreach (DataGridViewRow dgvRow in WellDataGridView.SelectedRows)
            {
                // The blank entry row is not a row of mDatas, so it is left out.
                if (dgvRow.IsNewRow)
                    continue;
                //DataGridViewRow转为DataRow
                DataRowView drv = (DataRowView)dgvRow.DataBoundItem;
                delRows.Add(drv.Row);
            }
            foreach (var dr in delRows)
            {
                mDatas.Rows.Remove(dr);
            }
            WellDataGridView.Refresh();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            JObject oWellTrackData = new JObject();

            JArray ColNameHeaderArray = new JArray();
            for (int i = 0; i < mEnColNames.Length; i++)
            {
                ColNameHeaderArray.Add(mEnColNames[i]);
            }
            // The output has the shape {"columnName":[...],"data":[[...],...]}, with one inner
            // array of strings per row.
            oWellTrackData["columnName"] = ColNameHeaderArray;

            JArray dataArray = new JArray();
            for (int r = 0; r < mDatas.Rows.Count; r++)
            {
                DataRow row = mDatas.Rows[r];
                JArray array = new JArray();
                for (int c = 0; c < mEnColNames.Length; c++)
                {
                    // A DBNull cell, such as one left by the Add button, gives an empty string
                    // here.
                    array.Add(row[c].ToString());
                }
                dataArray.Add(array);
            }
            oWellTrackData["data"] = dataArray;
            strJsonData = JsonConvert.SerializeObject(oWellTrackData);
        }

        private void PasteMenuItemWellDataDlg_Click(object sender, EventArgs e)
        {
            try
            {
                string clipBoardText = Clipboard.GetText();
                if (string.IsNullOrEmpty(clipBoardText))
                {
                    return;
                }
                // With no selection the index becomes the row count, so the pasted lines are
                // appended at the end.
                int maxSelectedIndex = GetMaxSelectedRowIndex(this.WellDataGridView);
                if (maxSelectedIndex < 0)
                {
                    maxSelectedIndex = this.mDatas.Rows.Count;
                }
                // Blank lines are dropped, so a trailing newline adds no empty row.
                string[] rowsData = clipBoardText.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < rowsData.Length; i++)
                {
                    string rowData = rowsData[i];
                    rowData = rowData.TrimStart();
                    // A run of spaces, or spaces beside a tab, comma or semicolon, is one separator,
                    // so "1  2" and "1, 2" yield "1", "2"; an empty part between two tabs, commas or
                    // semicolons is kept as a blank cell. The TrimStart above stops leading blanks
                    // from shifting every value one column right.
                    string[] colsData = System.Text.RegularExpressions.Regex.Split(rowData, " *[\t,;] *| +");
                    // Extra values beyond the table's columns are ignored, and a short line leaves
                    // its remaining cells DBNull; with three columns, "1 2" fills two cells and "1
                    // 2 3 4" drops the 4.
                    int colsCount = this.mDatas.Columns.Count;
                    if (colsCount > colsData.Length)
                    {
                        colsCount = colsData.Length;
                    }
                    DataRow row = this.mDatas.NewRow();
                    for (int c = 0; c < colsCount; c++)
                    {
                        row[c] = colsData[c];
                    }
                    // Each line goes in just after the one pasted before it, so the pasted lines keep
                    // their order, all above the highest selected row.
                    this.mDatas.Rows.InsertAt(row, maxSelectedIndex + i);
                }
                WellDataGridView.Refresh();
            }
            catch (Exception err)
            {
                // Any failure in reading, splitting or inserting is reported here, and lines
                // already inserted before the failure stay in the table.
                MessageBox.Show("粘贴失败:" + err.Message);
            }
        }

        private void CopyMenuItemWellDataDlg_Click(object sender, EventArgs e)
        {
            if (WellDataGridView.SelectedRows == null || WellDataGridView.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择数据行");
                return;
            }
            try
            {
                // The copied text uses tabs between cells, which the paste split reads back as one
                // separator each.
                Clipboard.SetDataObject(this.WellDataGridView.GetClipboardContent());
                //复制时的分割符号为“制表符（\t）”
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 获取选中行的最大index
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public int GetMaxSelectedRowIndex(DataGridView dgv)
        {
            // With nothing selected, -1 is returned, which the paste handler turns into an append.
            if (dgv.SelectedRows.Count == 0 && dgv.SelectedCells.Count == 0)
                return -1;

            // 对多选行取最大 index，单选时兼容 SelectedCells
            int rowMax = dgv.SelectedRows.Count > 0
                ? dgv.SelectedRows.Cast<DataGridViewRow>().Max(r => r.Index)
                : -1;

            int cellMax = dgv.SelectedCells.Count > 0
                ? dgv.SelectedCells.Cast<DataGridViewCell>().Max(c => c.RowIndex)
                : -1;

            // Taking the larger of the two covers both whole-row and cell selections; with rows 2
            // and 5 selected and a cell in row 7, the result is 7.
            return Math.Max(rowMax, cellMax);
        }

        private void DelMenuItemWellDataDlg_Click(object sender, EventArgs e)
        {
            if (WellDataGridView.SelectedRows == null || WellDataGridView.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择需要删除的数据行");
                return;
            }

            // The same two-pass removal as the Delete button, for the same reason.
            List<DataRow> delRows = new List<DataRow>();
            foreach (DataGridViewRow dgvRow in WellDataGridView.SelectedRows)
            {
                if (dgvRow.IsNewRow)
                    continue;
                //DataGridViewRow转为DataRow
                DataRowView drv = (DataRowView)dgvRow.DataBoundItem;
                delRows.Add(drv.Row);
            }
            foreach (var dr in delRows)
            {
                mDatas.Rows.Remove(dr);
            }
            WellDataGridView.Refresh();
        }

        private void ClearMenuItemWellDataDlg_Click(object sender, EventArgs e)
        {
            // The columns stay, so the grid keeps its headers and new rows or pastes can follow.
            mDatas.Clear();
            WellDataGridView.Refresh();
        }

        private void WellDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
            }
        }
    }
}
