/*
 * Edits a two-level table of rock samples and returns the result as JSON; each rock sample has a
 * depth range and its own list of sample measurements. SetRockSampleData deserializes the caller's
 * JSON and binds the list to the upper grid. Whenever the upper grid's selection moves, the lower
 * grid is rebound to that row's samples list, so edits in either grid change the same objects. OK
 * commits pending cell edits and serializes the whole list into mStrDataJson for the caller to
 * read. A right-click records which grid was clicked, and the shared context menu's copy, paste,
 * delete and clear actions then work on that grid.
 */
using DevExpress.Utils;
using EltaVik;
using Krypton.Toolkit;
using Newtonsoft.Json;
using SigmaDrawerUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static System.Collections.Specialized.BitVector32;

namespace EltaVik.UCDraw.WellAndSection
{
    public partial class FrmRockSampleDataEdit : Form
    {
        /// <summary>
        /// One row of the upper grid, which shows only name, top and bottom; samples is the list
        /// the lower grid binds to when this row is selected.
        /// </summary>
        class CRockSample
        {
            public string name { get; set; }

            public string top { get; set; }
            public string bottom { get; set; }
            public BindingList<CSampleData> samples;
            
        }
        /// <summary>
        /// One row of the lower grid; every value is kept as the text typed or pasted, with no
        /// numeric parsing.
        /// </summary>
        class CSampleData
        {
            public string position { get; set; }
            public string sampleNo { get; set; }
            public string porosity { get; set; }
            public string permeability { get; set; }

            public string saturation { get; set; }

            public string caco3 { get; set; }
        }

        /// <summary>
        /// Replaced by the deserialized list in SetRockSampleData; the add, paste and clear actions
        /// change this list directly and the bound grid follows.
        /// </summary>
        BindingList<CRockSample> mRockSampes = new BindingList<CRockSample>();

        /// <summary>
        /// Output of the dialog, filled only by the OK button.
        /// </summary>
        public string mStrDataJson = "";

        public FrmRockSampleDataEdit()
        {
            InitializeComponent();

            dataGridRockSample.AutoGenerateColumns = false;
            // AutoGenerateColumns is off, so only these columns appear; each DataPropertyName must
            // match a property name of CRockSample exactly.
            dataGridRockSample.Columns.AddRange(new DataGridViewColumn[]
            {
            new DataGridViewTextBoxColumn{DataPropertyName="name",HeaderText="名称"},
            new DataGridViewTextBoxColumn{DataPropertyName="top",HeaderText="顶深"},
            new DataGridViewTextBoxColumn{DataPropertyName="bottom",HeaderText="底深"}, 
            });

            dataGridSamples.AutoGenerateColumns = false;
            dataGridSamples.Columns.AddRange(new DataGridViewColumn[]
            {
            new DataGridViewTextBoxColumn{DataPropertyName="position",HeaderText="位置"},
            new DataGridViewTextBoxColumn{DataPropertyName="sampleNo",HeaderText="样品号"},
            new DataGridViewTextBoxColumn{DataPropertyName="porosity",HeaderText="孔隙度"}, 
            new DataGridViewTextBoxColumn{DataPropertyName="permeability",HeaderText="渗透率"}, 
            new DataGridViewTextBoxColumn{DataPropertyName="saturation",HeaderText="饱和度"}, 
            new DataGridViewTextBoxColumn{DataPropertyName="caco3",HeaderText="碳酸钙"}, 
            });

            // 当岩样选中时刷新样品
            dataGridRockSample.SelectionChanged += (s, e) => RefreshSamplesGrid();

        }

        /// <summary>
        /// btnOK carries DialogResult.OK, so the form closes after this handler returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
          
            // Commits a cell still being edited so its typed value reaches the bound object before
            // serialization.
            dataGridRockSample.EndEdit();
            dataGridSamples.EndEdit();

            mStrDataJson  = Newtonsoft.Json.JsonConvert.SerializeObject(mRockSampes);

        }

        private void FrmRockSampleDataEdit_Shown(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// The grid shows the deserialized list itself, not a copy, so later edits in the grid land
        /// in this list.
        /// </summary>
        public void SetRockSampleData( string strJsonData)
        {
            mRockSampes = Newtonsoft.Json.JsonConvert.DeserializeObject<BindingList<CRockSample>>(strJsonData);
      
            dataGridRockSample.DataSource = mRockSampes;

            // Selecting the first row fires the selection handlers, which bind the lower grid to
            // that rock sample's samples.
            if (mRockSampes.Count > 0)
            {
                dataGridRockSample.Rows[0].Selected = true;
            }


        }

        /// <summary>
        /// Gives the new row an empty samples list so adding or pasting samples into it has a list
        /// to work with.
        /// </summary>
        private void btnAddRockSample_Click(object sender, EventArgs e)
        {
            var sample = new CRockSample
            {
         
                samples = new BindingList<CSampleData>()
            };

            mRockSampes.Add(sample);
        }

        private void btnDelRockSample_Click(object sender, EventArgs e)
        {
            if (dataGridRockSample.CurrentRow == null ||
                dataGridRockSample.CurrentRow.IsNewRow)
                return;

            // The row is bound to a list item, so removing the row removes that item from the list
            // that gets serialized.
            dataGridRockSample.Rows.Remove(dataGridRockSample.CurrentRow);
        }

        /// <summary>
        /// Any exception raised while adding is shown in a message box.
        /// </summary>
        private void btnAddSample_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridRockSample.CurrentRow == null ||
            dataGridRockSample.CurrentRow.IsNewRow)
                    return;

                var row = dataGridRockSample.CurrentRow;
                var rockSample = row.DataBoundItem as CRockSample;
                if (rockSample != null)
                {
                    var newSample = new CSampleData();
                    // The lower grid is bound to this same list object, so the new empty sample
                    // appears there without rebinding.
                    rockSample.samples.Add(newSample);
                }
                  

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void btnDelSample_Click(object sender, EventArgs e)
        {
            if (dataGridSamples.CurrentRow == null ||
                dataGridSamples.CurrentRow.IsNewRow)
                return;

            dataGridSamples.Rows.Remove(dataGridSamples.CurrentRow);
        }
        /// <summary>
        /// Bound to SelectionChanged in the constructor; it follows CurrentRow, while
        /// dataGridRockSample_SelectionChanged follows SelectedRows, and both run on each selection
        /// change.
        /// </summary>
        private void RefreshSamplesGrid()
        {
            if (dataGridRockSample.CurrentRow == null)
            {
                dataGridSamples.DataSource = null;
                return;
            }
            // The placeholder new row has no rock sample behind it, so the sample grid is emptied
            // instead of bound.
            if (dataGridRockSample.CurrentRow.IsNewRow ||
                dataGridRockSample.CurrentRow.DataBoundItem == null)
            {
                dataGridSamples.DataSource = null;   // 清空子表
                return;
            }

            var current = (CRockSample)dataGridRockSample.CurrentRow.DataBoundItem;
            dataGridSamples.DataSource = current.samples;
            dataGridSamples.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Designer-wired selection handler; unlike RefreshSamplesGrid it leaves the lower grid as
        /// it is when no bound row is selected.
        /// </summary>
        private void dataGridRockSample_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridRockSample.SelectedRows.Count > 0
                && dataGridRockSample.SelectedRows[0].DataBoundItem != null)
            {
                var rocksample = dataGridRockSample.SelectedRows[0].DataBoundItem as CRockSample;
                if( rocksample != null )
                {
                    dataGridSamples.DataSource = rocksample.samples;
                }
            }
        }

        /// <summary>
        /// Set only by the two right-click handlers; the menu handlers use it to tell which grid
        /// they act on.
        /// </summary>
        DataGridView mSelectdDataGrid = null;
        private void CopyMenuItem_Click(object sender, EventArgs e)
        {
            if (mSelectdDataGrid.SelectedRows == null || mSelectdDataGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择数据行");
                return;
            }
            try
            {
                // GetClipboardContent puts the selected cells on the clipboard as tab-separated
                // text, one row per line.
                Clipboard.SetDataObject(mSelectdDataGrid.GetClipboardContent());
            }
            catch (Exception  )
            {
               
            }

        }

        /// <summary>
        /// Returns the largest row index among selected rows and selected cells, or -1 if nothing
        /// is selected; for example, rows 2 and 5 selected plus a cell in row 7 gives 7.
        /// </summary>
        public int GetMaxSelectedRowIndex(DataGridView dgv)
        {
            // 1. 同时提供行 & 单元格选区支持
            if (dgv.SelectedRows.Count == 0 && dgv.SelectedCells.Count == 0)
                return -1;

            // 2. 把行和单元格的索引都收进来
            int rowIdx = dgv.SelectedRows.Count > 0
                         ? dgv.SelectedRows.Cast<DataGridViewRow>()
                                           .Select(r => r.Index)
                                           .Max()          // 取最大
                         : -1;

            int cellIdx = dgv.SelectedCells.Count > 0
                          ? dgv.SelectedCells.Cast<DataGridViewCell>()
                                            .Select(c => c.RowIndex)
                                            .Max()
                          : -1;

            // 3. 两者取更大的那个
            return Math.Max(rowIdx, cellIdx);
        }


        /// <summary>
        /// Any exception in parsing or inserting ends the paste with no message.
        /// </summary>
        private void PasteMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string clip = Clipboard.GetText();
                if (string.IsNullOrEmpty(clip))
                    return;

                // Empty lines are dropped, so a trailing newline adds no blank row.
                string[] lines = clip.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                if( mSelectdDataGrid == dataGridRockSample )
                {
                    //插入的行号，选中最大的1个
                    int insertIdx = GetMaxSelectedRowIndex(dataGridRockSample);
                   for ( int i = 0; i < lines.Length; i ++)
                    {

                        string lineData = lines[i];

                        // Leading blanks are trimmed so the first field is not empty.
                        lineData = lineData.TrimStart();
                        // Each tab, space, comma or semicolon splits a field, and empty fields are
                        // kept, so "A, 100" gives "A", "", "100": top is empty and bottom is 100.
                        string[] mets = lineData.Split(new[] { "\t", " ", ",", ";" }, StringSplitOptions.None);

                        // A line with fewer than three fields leaves the remaining properties
                        // null.
                        int min = 3;
                        if (min > mets.Length)
                            min = mets.Length;

                        CRockSample point = new CRockSample();
                        point.samples = new BindingList<CSampleData>();

                        if (min > 0)
                            point.name = mets[0];
                        if (min > 1)
                            point.top = mets[1];
                        if (min > 2)
                            point.bottom = mets[2];

                        // Each line is inserted at the same index, so lines pasted in order A, B
                        // end up as B above A.
                        mRockSampes.Insert(insertIdx, point);


                    }

                }
                else
                {
                    //插入的行号，选中最大的1个
                    int insertIdx = GetMaxSelectedRowIndex(dataGridSamples);


                    // Pasted samples need a rock sample that owns them and a selected row in the
                    // sample grid marking where to insert.
                    if (dataGridRockSample.CurrentRow == null ||
                               dataGridRockSample.CurrentRow.IsNewRow)
                        return;

                    if (insertIdx < 0){
                        MessageBox.Show("选择样品表中插入位置");
                        return;
                    }
                           

                   var rock = dataGridRockSample.CurrentRow.DataBoundItem as CRockSample;
                    if( rock == null ) return;

       
                    for (int i = 0; i < lines.Length; i++)
                    {

                        string lineData = lines[i];

                        lineData = lineData.TrimStart();
                        string[] mets = lineData.Split(new[] { "\t", " ", ",", ";" }, StringSplitOptions.None);

                        // Extra fields after the sixth are ignored.
                        int min = 6;
                        if (min > mets.Length)
                            min = mets.Length;

                        CSampleData point = new CSampleData();
                        
                        if (min > 0)
                            point.position = mets[0];
                        if (min > 1)
                            point.sampleNo = mets[1];
                        // Pasted fields go into permeability, saturation, porosity and caco3 in
                        // that order, which is not the grid's column order (porosity,
                        // permeability, saturation, caco3).
                        if (min > 2)
                            point.permeability = mets[2];
                        if (min > 3)
                            point.saturation = mets[3];
                        if (min > 4)
                            point.porosity = mets[4];
                        if (min > 5)
                            point.caco3 = mets[5];

                        rock.samples.Insert(insertIdx, point);

                    }
                    // Rebinding makes the grid show the rock sample's list after the inserts.
                    dataGridSamples.DataSource = rock.samples;
                }

             
            }

            catch (Exception exp)
            {

            }
            //渗透率、饱和度、孔隙度、CaCo3。
        }

        /// <summary>
        /// Dispatches to the delete button of whichever grid was last right-clicked.
        /// </summary>
        private void DelMenuItem_Click(object sender, EventArgs e)
        {
            if (mSelectdDataGrid == dataGridRockSample)
            {
                btnDelRockSample_Click(sender, e);
            }
            else
            {
                btnDelSample_Click(sender, e);
            }
        }

        private void ClearMenuItem_Click(object sender, EventArgs e)
        {
            if (mSelectdDataGrid == dataGridRockSample)
            {
                mRockSampes.Clear();
                dataGridSamples.DataSource = null;
            }
            else if (dataGridSamples.DataSource is BindingList<CSampleData> boundSamples)
            {
                // This is the current rock sample's own list, so the rock sample loses all its
                // samples.
                boundSamples.Clear();
            }
            else
            {
                // Reached when the sample grid has no BindingList bound.
                dataGridSamples.Rows.Clear();
            }


        }

        private void dataGridRockSample_MouseDown(object sender, MouseEventArgs e)
        {
            if( e.Button == MouseButtons.Right )
            {
                mSelectdDataGrid = dataGridRockSample;

                // The shared menu is attached on right mouse down, so it opens for the grid just
                // recorded in mSelectdDataGrid.
                dataGridRockSample.ContextMenuStrip = ctmRockSampleDlg;
            }
        }

        private void dataGridSamples_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mSelectdDataGrid = dataGridSamples;

                dataGridSamples.ContextMenuStrip = ctmRockSampleDlg;
            }
        }
    }
}
