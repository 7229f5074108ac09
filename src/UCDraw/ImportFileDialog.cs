/*
 * Imports a delimited text file into the drawing object as XML. The user checks one data type in
 * the tree, picks a file, previews its rows in dgViewContent and maps each semantic field to a
 * 1-based column number in dgvProperty. The import button then checks that every required field is
 * mapped, turns each row from the start row onward into a field-to-value dictionary, serialises
 * the dictionaries to gb2312 XML and passes the text to the GeoObj method for that type. Three
 * fields link the handlers: lastGridData keeps the parsed file with empty columns removed, column
 * keeps the preview's column count, and nodeChecked keeps the ImportDataType name of the checked
 * node. The preview must be built before the mapping rows, because LoadPropertyClass reads column
 * and the preview table to fill and auto-match its combo cells, and GeoObj must be set before
 * importing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EltaVik.SigmaDrawerStyle;
using EltaVikDrawLib;
using SigmaDrawerUtil.LogLib;
using UCDraw.TreeViewEx.Control;

namespace UCDraw
{
	public partial class ImportFileDialog : Form, IRectangularCSGridPropertyChange
	{
        #region 表语义定义

        // 点类型与对应语义表
        private static readonly FieldRequirement[] PointClass =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(Z, false),
            new FieldRequirement(TheName, true)
        ];

        // 散点类型语义表
        private static readonly FieldRequirement[] ScatterPoint =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(Z, true)
        ];

        // 十字点语义表
        private static readonly FieldRequirement[] CrossPoint =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(FirstQuadrant, true),
            new FieldRequirement(SecondQuadrant, true),
            new FieldRequirement(ThirdQuadrant, true),
            new FieldRequirement(FourthQuadrant, true)
        ];

        // 分数点类型语义表
        private static readonly FieldRequirement[] FractionPoint =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(Numerator, true),
            new FieldRequirement(Denominator, true)
        ];

        // 线类型语义表
        private static readonly FieldRequirement[] LinesClass =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(Z, false),
            new FieldRequirement(L, false),
            new FieldRequirement(TheName, true)
        ];

        // 线类型语义表
        private static readonly FieldRequirement[] LineClass123 =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(Z, false),
            new FieldRequirement(L, false),
            new FieldRequirement(TheName, false),
            new FieldRequirement(Line123, false)
        ];

        // 偏移量法语义表
        private static readonly FieldRequirement[] OffsetMethod =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(TheName, true),
            new FieldRequirement(DX, true),
            new FieldRequirement(DY, true)
        ];

        // 平均角法一
        private static readonly FieldRequirement[] AverageFisrtMethod =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(TheName, true),
            new FieldRequirement(WellInclinedAngle, true),
            new FieldRequirement(AzimuthAngle, true),
            new FieldRequirement(InclinedDepth, true)
        ];

        // 平均角法二
        private static readonly FieldRequirement[] AverageSecondMethod =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(TheName, true),
            new FieldRequirement(WellInclinedAngle, true),
            new FieldRequirement(AzimuthAngle, true),
            new FieldRequirement(VerticalDepth, true)
        ];

        // 最小曲率法
        private static readonly FieldRequirement[] MinCurveMethod =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(TheName, true),
            new FieldRequirement(WellInclinedAngle, true),
            new FieldRequirement(AzimuthAngle, true),
            new FieldRequirement(InclinedDepth, true)
        ];

        // 井位坐标
        private static readonly FieldRequirement[] WellPosition =
        [
            new FieldRequirement(Layer, false),
            new FieldRequirement(X, true),
            new FieldRequirement(Y, true),
            new FieldRequirement(TheName, true),
            new FieldRequirement(WellEndX, true),
            new FieldRequirement(WellEndY, true)
        ];

        // 表语义字典映射
        private static readonly Dictionary<ImportDataType, FieldRequirement[]> Map = new()
        {
            { ImportDataType.PointClass, PointClass },
            { ImportDataType.ScatterPoint, ScatterPoint },
            { ImportDataType.CrossPoint, CrossPoint },
            { ImportDataType.FractionPoint, FractionPoint },
            { ImportDataType.LinesClass, LinesClass },
            { ImportDataType.LinesClass123, LineClass123 },
            { ImportDataType.OffsetMethod, OffsetMethod },
            { ImportDataType.AverageFisrtMethod, AverageFisrtMethod },
            { ImportDataType.MinCurveMethod, AverageFisrtMethod },
            { ImportDataType.AverageSecondMethod, AverageSecondMethod },
            { ImportDataType.WellPosition, WellPosition }
        };

        /// <summary>
        /// 语义表属性
        /// </summary>
        public class FieldRequirement
        {
            /// <summary>
            /// Required marks the fields that IsFormComplete refuses to leave at "无"; each table
            /// lists its fields in the order their rows appear in dgvProperty.
            /// </summary>
            public FieldRequirement(string field, bool required)
            {
                Field = field;
                Required = required;
            }
            /// <summary>
            /// Field is shown in column 0 of dgvProperty, read back by ParseColumnIndex as a
            /// dictionary key, compared with first-row cells by AutoMatchLineNumber and written as
            /// an XML element name by DataToXml, so its text has to be a valid XML name.
            /// </summary>
            public string Field { get; set; }
            /// <summary>
            /// 是否为必选项
            /// </summary>
            public bool Required { get; set; }
        }
        #endregion

        #region 变量定义
        /// <summary>
        /// These strings are both grid labels and XML element names, so editing one changes the
        /// elements the drawing object receives.
        /// </summary>
        private const string X = "X";
        private const string Y = "Y";
        private const string Z = "Z";
        private const string L = "L";
        private const string Layer = "图层";
        private const string Numerator = "分子";
        private const string Denominator = "分母";
        private const string FirstQuadrant = "第一象限";
        private const string SecondQuadrant = "第二象限";
        private const string ThirdQuadrant = "第三象限";
        private const string FourthQuadrant = "第四象限";
        private const string DX = "DX";
        private const string DY = "DY";
        private const string WellEndX = "井底X";
        private const string WellEndY = "井底Y";
        private const string WellInclinedAngle = "井斜角";
        private const string AzimuthAngle = "方位角";
        private const string InclinedDepth = "斜深";
        private const string VerticalDepth = "垂深";
        private const string Line123 = "123列";
        private const string TheName = "名称";
        /// <summary>
        /// Caps only the preview table; DataTableValue reads every row of lastGridData, although
        /// ImportData still limits columns to the preview table's width.
        /// </summary>
        private const int MaxRowOneTable = 20000;
        //gdi对象
        private EltaVikXY? geo;
        /// <summary>
        /// Receives the generated XML and supplies the current layer name; DataTableValue and every
        /// Import* method dereference it, so it has to be assigned before the import button is
        /// pressed.
        /// </summary>
        public EltaVikXY? GeoObj
        {
            get { return geo; }
            set
            {
                geo = value;
            }
        }
        /// <summary>
        /// Holds the Name of the node the check handlers saw last; child nodes carry an
        /// ImportDataType name, which LoadPropertyGrid and btnImport_Click parse with
        /// Enum.TryParse, ignoring any other text.
        /// </summary>
        string nodeChecked = string.Empty;
        // 列数
        int column = 0;
        // 保存上一次读取的文件数据
        private List<List<string>> lastGridData = [];
        #endregion
        #region 界面构造
        /// <summary>
        /// Configures dgvProperty as a fixed two-column mapping editor: headers hidden, no
        /// resizing, widths 47 + 146 + 146.
        /// </summary>
        public ImportFileDialog()
        {
            InitializeComponent();
            dgvProperty.ColumnHeadersVisible = false;
            // Without the blank new row, row i of dgvProperty stays paired with entry i of the
            // selected FieldRequirement table, which IsFormComplete relies on when it indexes both
            // together.
            dgvProperty.AllowUserToAddRows = false;
            dgvProperty.AllowUserToResizeColumns = false;
            dgvProperty.AllowUserToResizeRows = false;
            dgvProperty.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvProperty.RowHeadersWidth = 47;
            dgvProperty.Columns[0].Width = 146;
            dgvProperty.Columns[1].Width = 146;
            // LoadGirdData writes row numbers into the header cells, so the header column widens
            // to fit them.
            dgViewContent.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
        }

        /// <summary>
        /// Builds three group nodes whose child nodes have an ImportDataType string as Name; those
        /// names are what the check handlers copy into nodeChecked.
        /// </summary>
        private void LoadSingleSelectTreeView()
        {
            // Clearing first lets the tree be rebuilt without duplicate groups.
            chkaddtvPointCurve.Nodes.Clear();
            chkaddtvPointCurve.BeginUpdate();
            var addTreeDataArr = new[]
            {
                ("基础点类", new[] { ("点类信息", ImportDataType.PointClass.ToString()), ("散点信息", ImportDataType.ScatterPoint.ToString()), ("十字点",ImportDataType.CrossPoint.ToString()), ("分数点", ImportDataType.FractionPoint.ToString()) }),
                ("基础线类", new[] { ("线类信息", ImportDataType.LinesClass.ToString()), ("线类信息（123方式）", ImportDataType.LinesClass123.ToString()) }),
                ("斜井轨迹", new[] { ("偏移量法", ImportDataType.OffsetMethod.ToString()), ("平均角法一", ImportDataType.AverageFisrtMethod.ToString()), ("平均角法二", ImportDataType.AverageSecondMethod.ToString()), ("最小曲率法", ImportDataType.MinCurveMethod.ToString()), ("井位坐标", ImportDataType.WellPosition.ToString()) })
            };
            foreach (var (groupName, groupItems) in addTreeDataArr)
            {
                var parent = new CheckBoxNoVisiableTreeNode(groupName);
                foreach (var (itemName, itemValue) in groupItems)
                {
                    var child = new TreeNode(itemName)
                    {
                        Name = itemValue
                    };
                    parent.Nodes.Add(child);
                }
                chkaddtvPointCurve.Nodes.Add(parent);
            }
            // The first child, point data, is checked as the default type; this programmatic check
            // arrives with Action Unknown, so BeforeCheck records its name but skips its uncheck
            // loop and does not set Tag.
            chkaddtvPointCurve.Nodes[0].Nodes[0].Checked = true;
            chkaddtvPointCurve.ExpandAll();
            chkaddtvPointCurve.EndUpdate();
            chkaddtvPointCurve.Refresh();
        }

        #endregion
        #region 控件事件
        /// <summary>
        /// The tree is built first so nodeChecked is set, then LoadPropertyGrid fills the mapping
        /// rows; with no file loaded yet, column is 0 and every combo offers only "无".
        /// </summary>
        private void ImportFileDialog_Load(object sender, EventArgs e)
        {
            // 添加树形结构
            LoadSingleSelectTreeView();
            // 根据树子节点生成表格
            LoadPropertyGrid();
        }
        /// <summary>
        /// Keeps at most one child checked. Only user actions (Action other than Unknown) clear the
        /// others, and the Checked = false assignments below raise this event again with Action
        /// Unknown, so the nested calls only record a name and do not recurse.
        /// </summary>
        private void chkaddtvPointCurve_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Recorded even when the node is being unchecked; AfterCheck overwrites it again once
            // the check completes.
            nodeChecked = e.Node.Name;
            if (e.Action != TreeViewAction.Unknown)
            {
                // 取消上一个选中的节点
                if (chkaddtvPointCurve.Tag is TreeNode preSelectNode)
                {
                    // Skips the node being checked, so re-clicking the current node does not clear
                    // it through Tag.
                    if (preSelectNode != e.Node)
                    {
                        preSelectNode.Checked = false;
                    }
                }
                // 取消所有节点
                var rootNodes = chkaddtvPointCurve.Nodes;
                // Also walks every child, catching nodes checked programmatically, such as the
                // default at load, that Tag never recorded.
                foreach (TreeNode rootNode in rootNodes)
                {
                    foreach (TreeNode childNode in rootNode.Nodes)
                    {
                        if (childNode != e.Node)
                        {
                            childNode.Checked = false;
                        }
                    }
                }
                // 设置当前为选中状态
                chkaddtvPointCurve.Tag = e.Node;
            }
        }

        /// <summary>
        /// Opens a single-file picker, reads and parses the whole file, drops empty columns, then
        /// rebuilds the preview and the mapping rows; cancelling leaves the previous data
        /// untouched.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new()
            {
                Filter = "All file (*.*)|*.*||",
                Multiselect = false
            };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filePaths = string.Empty;
            // Multiselect is false, so this joins a single name and the trimmed text equals that
            // path.
            foreach (var file in dialog.FileNames)
            {
                filePaths += file + " ";
            }
            txtFilePath.Text = filePaths.TrimEnd();
            // Reads from the first line with no limit; the start row is applied later by
            // LoadGirdData and DataTableValue, so changing it never rereads the file.
            var gridDatas = ReadDataFromFile(dialog.FileNames[0]);           
            lastGridData = ClearEmptyColumn(gridDatas);
            // The preview must come first: it sets column and DataSource, which LoadPropertyGrid
            // uses for the combo items and for column auto-matching.
            LoadGirdData();
            LoadPropertyGrid();
        }

        /// <summary>
        /// 跳过的行数
        /// </summary>
        private int SkipRowCount {
            // Value is the 1-based start row, limited by the control to 1 through its Maximum;
            // readers skip SkipRowCount - 1 rows, so a value of 3 skips two rows.
            get { return (int)numUDStartRow.Value; }
            set {  
                // Values below 1 are raised to the control's Minimum of 1.
                if(value < 1)
                {
                    numUDStartRow.Value = 1;
                }
                else
                {
                    numUDStartRow.Value = value;
                }
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadGirdData()
        {
            // Takes rows from the start row on, at most 20000; the collection expression builds a
            // new outer list, so CreateDataTable removing a header row leaves lastGridData intact.
            var dt = CreateDataTable([.. lastGridData.Skip(SkipRowCount - 1).Take(MaxRowOneTable)]);
            // Shows the number of non-blank lines parsed from the file, not the number previewed.
            lbRows.Text = $"{lastGridData.Count}";
            // The column count comes from the widest previewed data row, after any header row is
            // removed.
            column = dt.Columns.Count;
            dgViewContent.DataSource = dt;
            dgViewContent.RowHeadersVisible = true;
            dgViewContent.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // Numbers are relative to the preview, so with start row 3 the file's third parsed row
            // is shown as 1.
            for (int i = 0; i < dgViewContent.Rows.Count; i++)
            {
                dgViewContent.Rows[i].HeaderCell.Value = (1 + i).ToString();
            }
        }

        /// <summary>
        /// 获取文件所有行数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private IEnumerable<string> ReadFile(string path)
        {
            using StreamReader sr = new(path, Encoding.GetEncoding("gb2312"));
            string? line;
            // Lines are decoded as gb2312 and yielded lazily; the reader opens on the first
            // enumeration and is disposed when enumeration ends.
            while ((line = sr.ReadLine()) != null)
            {
                yield return line;
            }
        }

        /// <summary>
        /// 统计非空白列
        /// </summary>
        /// <param name="gridData"></param>
        /// <returns></returns>
        private HashSet<int> CountNonEmptyColumn(List<List<string>> gridData)
        {
            // Collects the index of every column that has a non-whitespace cell in at least one
            // row; rows may differ in length. For rows ["a","","c"] and ["d",""] the result is {0,
            // 2}.
            var columns = new HashSet<int>();
            foreach (var singleLine in gridData)
            {
                for (int i = 0; i < singleLine.Count; i++)
                {
                    if (!string.IsNullOrWhiteSpace(singleLine[i]))
                    {
                        columns.Add(i);
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// 提取特定列
        /// </summary>
        /// <param name="gridData"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private List<List<string>> ExtractSpecificColumns(List<List<string>> gridData, ISet<int> columns)
        {
            List<List<string>> tempList = [];
            // 复制指定列整行数据
            foreach (var item in gridData)
            {
                var singleLineBuffer = new List<string>();
                for (int i = 0; i < item.Count; i++)
                {
                    // 如果列在指定的列号集合中，复制数据到新的列号及行数
                    if (columns.Contains(i))
                    {
                        // Cells keep their original order, so the kept columns close up: with {0,
                        // 2}, ["a","","c"] becomes ["a","c"], and a row shorter than a kept index
                        // simply yields fewer cells.
                        singleLineBuffer.Add(item[i]);
                    }
                }
                tempList.Add(singleLineBuffer);
            }
            return tempList;
        }
        /// <summary>
        /// 清除空白列
        /// </summary>
        /// <param name="gridData"></param>
        /// <returns></returns>
        private List<List<string>> ClearEmptyColumn(List<List<string>> gridData)
        {
            // The first row is left out of the count whether or not chkFirstRow is checked, so a
            // column that holds only a label in that row is removed, and the first row itself is
            // cut to the same columns. The guard avoids GetRange on an empty list; a file with one
            // parsed row yields no counted columns, so every row becomes empty.
            var columns = CountNonEmptyColumn(gridData.Count > 0 ? gridData.GetRange(1, gridData.Count - 1) : gridData);
            return ExtractSpecificColumns(gridData, columns);
        }

        /// <summary>
        /// 将规范空格的字符串返回。
        /// 如 12.001f    23.000     0
        /// 变为       12.001f 23.000 0
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private static string NormalizeSpaces(string line)
        {
            // Null or empty input is returned as is.
            if (string.IsNullOrEmpty(line))
            {
                return line;
            }
            var sb = new StringBuilder(line.Length);
            bool lastWasSpace = false;

            // Only runs of the space character collapse; tabs are kept, so "1\t\t2" still splits
            // into an empty middle field later.
            foreach (char c in line)
            {
                if (c == ' ')
                {
                    if (!lastWasSpace)
                    {
                        sb.Append(c);
                        lastWasSpace = true;
                    }
                }
                else
                {
                    sb.Append(c);
                    lastWasSpace = false;
                }
            }
            // Trim also strips leading and trailing tabs; for example "  1   2 " becomes "1 2".
            return sb.ToString().Trim();
        }

        /// <summary>
        /// 按指定字符分割文件数据返回List<List<string>>类型
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private List<List<string>> ReadDataFromFile(string path, int startRow = 0, int maxRow = -1)
        {
            // A negative maxRow means no limit.
            if (maxRow < 0)
            {
                maxRow = int.MaxValue;
            }
            // Comma, space and tab each separate fields, so "1, 2" becomes ["1", "", "2"]; such
            // empty fields disappear in ClearEmptyColumn only when their whole column is blank
            // after the first row.
            var caSplit = new[] { ',', ' ', '\t' };
            // Skip runs before the blank-line filter, so startRow counts raw lines, while Take
            // counts only non-blank ones.
            return ReadFile(path)
                // 跳过指定行
                .Skip(startRow)
                // 跳过空白行
                .Where(x => !string.IsNullOrWhiteSpace(x))
                // 每行产生按指定字符分隔
                .Select(x => NormalizeSpaces(x))
                .Select(x => x.Split(caSplit).ToList())
                // 读取最大行数
                .Take(maxRow)
                .ToList();
        }

        /// <summary>
        /// 创建DataTable类型数据
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        private DataTable CreateDataTable(List<List<string>> lines)
        {
            var dt = new DataTable();
            List<string> columnName = [];
            // 勾选了首行为标签，则使用第一行作为列名
            // 否则见从1开始的数字作为列名
            if (chkFirstRow.Checked && lines.Count != 0)
            {
                columnName = lines[0].ToList();
                // Removes the header from the caller's list, which LoadGirdData built as a copy.
                lines.RemoveAt(0);
            }
            // The width is that of the widest remaining row; an empty list gives zero columns, and
            // header labels past that width are dropped.
            int columnTotal = lines.Count == 0 ? 0 : lines.Max(s => s.Count);
            // 这里只考虑了标签名为空的情况，没有考虑重名
            // 省略的理由： 1、只用于判断类型的字符串，不会用于最终数据的标签名；2、某列的标签为空，应看作为该列对应的数据，无标签名是合理的；3、后续版本应该不再需要限制首行为spec
            if (chkFirstRow.Checked)
            {
                for (int i = 0; i < columnTotal; i++)
                {
                    if (i < columnName.Count)
                    {
                        // Labelled columns get their 1-based number as a prefix, so label "X" in
                        // the second column becomes "2-X"; blank labels keep just the number.
                        if (!string.IsNullOrWhiteSpace(columnName[i]))
                            dt.Columns.Add($"{i + 1}-{columnName[i]}");
                        else
                            dt.Columns.Add($"{i + 1}");
                    }
                    else
                    {
                        dt.Columns.Add($"{i + 1}");
                    }
                }
            }
            else
            {
                for (int i = 0; i < columnTotal; i++)
                {
                    dt.Columns.Add($"{i + 1}");
                }
            }
            foreach (var line in lines)
            {
                DataRow dataRow = dt.NewRow();
                // A row shorter than the table fills only its leading columns; the rest stay
                // unset.
                dataRow.ItemArray = [.. line];
                dt.Rows.Add(dataRow);
            }
            return dt;
        }

        void IRectangularCSGridPropertyChange.RCSGridPropertyChange()
        {
        }

        /// <summary>
        /// 属性表格是否填写完整
        /// </summary>
        /// <param name="tableDesc"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool IsFormComplete(FieldRequirement[] tableDesc, out string message)
        {
            // Walks the field table and the grid rows by the same index, which holds because
            // LoadPropertyClass adds one row per field in table order; the shorter of the two
            // bounds the loop.
            message = string.Empty;
            for (int i = 0; i < tableDesc.Length && i < dgvProperty.RowCount; i++)
            {
                if (tableDesc[i].Required)
                {
                    var row = dgvProperty.Rows[i];
                    // "无" means unmapped; the first required field found that way is reported, for
                    // example "X 为必选项".
                    if (row.Cells[1].Value.ToString() == "无")
                    {
                        message = tableDesc[i].Field + " 为必选项";
                        return false;
                    }
                }
            }
            return true;
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only the presence of a path is checked; the file is not read again here.
            if (txtFilePath.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请选择数据文件！");
                return;
            }
            // 通过树节点确定，数据类型
            if (!Enum.TryParse<ImportDataType>(nodeChecked, out var checkType))
            {
                return;
            }
            // 属性面板是否设置的完整
            var fieldMap = Map[checkType];
            if (!IsFormComplete(fieldMap, out string message))
            {
                MessageBox.Show(message);
                return;
            }
            // 分发不同数据类型
            if (checkType is ImportDataType.LinesClass or ImportDataType.LinesClass123)
            {
                ImportLines();
            }
            else if (checkType is ImportDataType.PointClass)
            {
                ImportNormalPoint();
            }
            else if (checkType is ImportDataType.ScatterPoint)
            {
                ImportScatterPoint();
            }
            else if (checkType is ImportDataType.CrossPoint)
            {
                ImportCorssPoint();
            }
            else if (checkType is ImportDataType.FractionPoint)
            {
                ImportFractionPoint();
            }
            else if (checkType is ImportDataType.OffsetMethod)
            {
                ImportOffestMethod();
            }
            else if (checkType is ImportDataType.AverageFisrtMethod or ImportDataType.MinCurveMethod)
            {
                ImportAverageFirstMethod();
            }
            else if (checkType is ImportDataType.AverageSecondMethod)
            {
                ImportAverageSecondMethod();
            }
            else if (checkType is ImportDataType.WellPosition)
            {
                ImportWellPosition();
            }
            // Closes with OK after the dispatched import returns.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 检查索引是否超出界限，将超出的索引删掉
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private Dictionary<string, int> RemoveIndexOutOfRange(Dictionary<string, int> indexDict, int maxColumn)
        {
            // Keeps indexes from 0 to maxColumn - 1; with maxColumn 5, {X:0, Y:4, Z:-1, L:7}
            // becomes {X:0, Y:4}, so unmapped fields (-1) and columns past the preview table
            // disappear.
            return indexDict.Where(pair => pair.Value >= 0 && pair.Value < maxColumn).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>
        /// 根据"名称：索引"读取数据
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        private List<Dictionary<string, string>> DataTableValue(Dictionary<string, int> indexDict, int maxColumn)
        {
            // The current layer fills in blank or unmapped layer values.
            string currentLayer = geo.GetCurrentLayer();
            // These fields must parse as double; a row with any unparsable one is dropped, which
            // also drops a label row when the start row includes it.
            List<string> necessaryValidate = [X, Y, Z, L, Numerator, Denominator, DX, DY, WellInclinedAngle, AzimuthAngle, InclinedDepth, VerticalDepth];
            var availabelIndex = RemoveIndexOutOfRange(indexDict, maxColumn);
            var output = new List<Dictionary<string, string>>();
            // Reads every row from the start row on, without the preview's 20000-row cap and
            // without removing a first-row header.
            foreach (var row in lastGridData.Skip(SkipRowCount - 1))
            {
                var single = new Dictionary<string, string>();
                bool ok = true;
                foreach (var (key, valueIndex) in availabelIndex)
                {
                    // A row too short for a mapped column omits that field instead of being
                    // rejected.
                    if (valueIndex >= row.Count)
                        continue;
                    var value = row[valueIndex].ToString();
                    if (key == Layer && string.IsNullOrWhiteSpace(value))
                    {
                        value = currentLayer;
                    }
                    if (necessaryValidate.Contains(key))
                    {
                        if (!double.TryParse(value, out _))
                        {
                            ok = false;
                        }
                    }
                    single.Add(key, value);
                }
                if (!ok)
                {
                    continue;
                }
                // When no column is mapped to the layer, each kept row still gets the current
                // layer, added last.
                if (!availabelIndex.ContainsKey(Layer))
                {
                    single.Add(Layer, currentLayer);
                }
                output.Add(single);
            }
            return output;
        }
        /// <summary>
        /// 导入ASCII数据
        /// </summary>
        /// <param name="fieldName">语义名称</param>
        /// <returns></returns>
        private string ImportData(params string[] names)
        {
            // Maps field names to 0-based columns, keeps those inside the preview table, gathers
            // one dictionary per usable row and serialises them to XML.
            var availabelIndex = ParseColumnIndex(names);
            var dt = (DataTable)dgViewContent.DataSource;
            // The preview table's width bounds the column indexes.
            int maxColumn = dt.Columns.Count;
            var availableValues = DataTableValue(availabelIndex, maxColumn);
            return DataToXml(availableValues);
        }
        /// <summary>
        /// 导入ASCII数据-十字点类
        /// 类型：十字点
        /// </summary>
        private void ImportCorssPoint()
        {
            //获取加载数据
            string xml = ImportData(X, Y, Z, Layer, FirstQuadrant, SecondQuadrant, ThirdQuadrant, FourthQuadrant);
            // Z is requested but the cross point table has no Z row, so ParseColumnIndex leaves it
            // at -1 and it is dropped; the same holds for any requested name without a grid row.
            geo.ImportCrossPoint(xml);
        }

        /// <summary>
        /// 导入ASCII数据-分数点类
        /// 类型：分数点
        /// </summary>
        private void ImportFractionPoint()
        {
            //获取加载数据
            string xml = ImportData(X, Y, Z, Layer, Numerator, Denominator);
            // Numerator and denominator are in the numeric check list, so rows where either is not
            // a number are left out of the XML.
            geo.ImportFractionPoint(xml);
        }

        /// <summary>
        /// 导入ASCII数据-散点类
        /// 点类型：散点信息
        /// </summary>
        private void ImportScatterPoint()
        {
            //获取加载数据
            string xml = ImportData(X, Y, Z, Layer);
            // All four names have rows in the scatter table, so each mapped column reaches the
            // XML.
            geo.ImportScatterPoint(xml);
        }

        /// <summary>
        /// 导入ASCII数据-点类
        /// 点类型：点类信息
        /// </summary>
        private void ImportNormalPoint()
        {
            //获取加载数据
            string xml = ImportData(TheName, X, Y, Z, Layer);
            // Name, X, Y, Z and layer all have rows in the point table; Z and layer may be left at
            // "无", while name, X and Y are required.
            geo.ImportNormalPoint(xml);
        }

        /// <summary>
        /// 导入ASCII数据-斜井轨迹-偏移量法
        /// 点类型：偏移量法
        /// </summary>
        private void ImportOffestMethod()
        {
            //获取加载数据
            string xml = ImportData(X, Y, Z, Layer, TheName, DX, DY);
            // The offset table adds DX and DY, which DataTableValue requires to be numeric.
            geo.ImportOffestMethod(xml);
        }

        /// <summary>
        /// 导入ASCII数据-斜井轨迹-平均角法一
        /// 点类型：平均角法一,最小曲率法
        /// </summary>
        private void ImportAverageFirstMethod()
        {
            //获取加载数据
            string xml = ImportData(X, Y, Z, Layer, TheName, WellInclinedAngle, AzimuthAngle, InclinedDepth);
            // Shared by the first averaging method and minimum curvature; the angle and
            // inclined-depth columns must be numeric for a row to be kept.
            geo.ImportAverageFristMethod(xml);
        }

        /// <summary>
        /// 导入ASCII数据-斜井轨迹-平均角法二
        /// 点类型：平均角法二
        /// </summary>
        private void ImportAverageSecondMethod()
        {
            //获取加载数据
            string xml = ImportData(X, Y, Z, Layer, TheName, WellInclinedAngle, AzimuthAngle, VerticalDepth);
            // Vertical depth takes the place of inclined depth here and is also checked as
            // numeric.
            geo.ImportAverageSecondMethod(xml);
        }

        /// <summary>
        /// 导入ASCII数据-斜井轨迹-井位坐标
        /// 点类型：井位坐标
        /// </summary>
        private void ImportWellPosition()
        {
            //获取加载数据
            string xml = ImportData(X, Y, Z, Layer, TheName, WellEndX, WellEndY);
            // WellEndX and WellEndY are not in the numeric check list, so their text passes
            // through without a parse check.
            geo.ImportWellPosition(xml);
        }

        /// <summary>
        /// XmlDocument转成gb2312相应的字符
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        private string XmlDocument2Gb2312(XmlDocument xmlDoc)
        {
            using MemoryStream stream = new();
            // The output is indented and encoded as gb2312.
            var settings = new XmlWriterSettings
            {
                Encoding = Encoding.GetEncoding("gb2312"),
                Indent = true
            };
            // The writer is disposed before ToArray so its buffered bytes reach the stream.
            // Mono's gb2312 encoder fails XmlWriter's final encoder flush; a StreamWriter encodes instead.
            using (XmlWriter xmlWriter = XmlWriter.Create(new StreamWriter(stream, settings.Encoding), settings))
            {
                xmlDoc.Save(xmlWriter);
            }
            // Decodes the gb2312 bytes back into a string; characters gb2312 cannot represent were
            // replaced during encoding.
            string xmlString = Encoding.GetEncoding("gb2312").GetString(stream.ToArray());
            return xmlString;
        }

        private void ImportLines()
        {
            // Line123 is not among the requested names, so ParseColumnIndex ignores that grid row.
            string xml = ImportData(X, Y, Z, L, Layer, TheName);
            // nodeChecked tells the receiver which line variant was chosen.
            geo.ImportCurve(xml, nodeChecked);
        }

        /// <summary>
        /// 解析下拉框中输入的列号，并转换为索引
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, int> ParseColumnIndex(params string[] names)
        {
            // Every requested name starts at 0, so names without a grid row end at -1 after the
            // shift below.
            var index = names.ToDictionary(key => key, value => 0);
            foreach (DataGridViewRow row in dgvProperty.Rows)
            {
                var key = row.Cells[0].Value.ToString();
                // The combo holds "无" or a 1-based column number as text.
                var keyValue = row.Cells[1].Value.ToString();
                var deciValue = keyValue == "无" ? 0 : Convert.ToInt32(keyValue);
                // Grid rows for fields that were not requested are ignored.
                if (names.Contains(key))
                {
                    index[key] = deciValue;
                }
            }
            // Converts to 0-based: "3" becomes 2 and "无" becomes -1, which RemoveIndexOutOfRange
            // then discards.
            index = index.ToDictionary(pair => pair.Key, pair => pair.Value - 1);
            return index;
        }

        private string DataToXml(List<Dictionary<string, string>> points)
        {
            // Produces Root with one Data element per row and one child per field; for example
            // {图层:"A", X:"10"} gives <Data><图层>A</图层><X>10</X></Data>. Child order follows
            // dictionary insertion.
            var xmlDoc = new XmlDocument();
            var root = xmlDoc.CreateElement("Root");
            xmlDoc.AppendChild(root);
            foreach (var point in points)
            {
                var data = xmlDoc.CreateElement("Data");
                foreach (var (key, val) in point)
                {
                    var item = xmlDoc.CreateElement(key);
                    item.InnerText = val;
                    data.AppendChild(item);
                }
                root.AppendChild(data);
            }
            return XmlDocument2Gb2312(xmlDoc);
        }

        private void chkFirstRow_CheckedChanged(object sender, EventArgs e)
        {
            // Without a loaded file there is nothing to rebuild.
            var filepath = txtFilePath.Text;
            if(string.IsNullOrEmpty(filepath))
            {
                return;
            }
            // Detached so that resetting the box in the catch block does not re-enter this
            // handler.
            chkFirstRow.CheckedChanged -= chkFirstRow_CheckedChanged;
            try
            {
                // Rebuilding the preview moves the first row between column names and data, and
                // rebuilding the mapping rows reruns auto-matching.
                LoadGirdData();
                LoadPropertyGrid();
            }
            catch (DuplicateNameException)
            {
                MessageBox.Show("首行有重复名称，不能作为标签");
                chkFirstRow.Checked = false;
            }
            // Reattached after either path.
            chkFirstRow.CheckedChanged += chkFirstRow_CheckedChanged;
        }

        private void numUDStartRow_ValueChanged(object sender, EventArgs e)
        {
            var filepath = txtFilePath.Text;
            if (string.IsNullOrEmpty(filepath))
            {
                return;
            }
            // Only the preview is rebuilt; the mapping rows and their chosen columns stay as they
            // are.
            LoadGirdData();
        }

        /// <summary>
        /// 禁用右侧属性设置
        /// </summary>
        /// <param name="enable"></param>
        private void EnableDgvProperty(bool enable)
        {
            // Disabled cells are shaded light gray.
            dgvProperty.Enabled = enable;
            Color enableColor = enable ? Color.White : Color.LightGray;
            dgvProperty.Columns[0].DefaultCellStyle.BackColor = enableColor;
            dgvProperty.Columns[1].DefaultCellStyle.BackColor = enableColor;
        }
        /// <summary>
        /// 更改数据类型响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkaddtvPointCurve_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a node first unchecks every child; these programmatic changes carry Action
            // Unknown, so BeforeCheck does not run its loop.
            foreach (TreeNode group in chkaddtvPointCurve.Nodes)
            {
                // 循环所有节点
                foreach (TreeNode node in group.Nodes)
                {
                    // 如果节点已经选中，取消选中操作
                    if (node.Checked)
                    {
                        node.Checked = false;
                    }
                }
            }
            // 判断节点类型是点还是属性
            var rootName = new[] { "基础点类", "基础线类", "斜井轨迹" };
            // 如果节点类型为属性，设置dgvProperty控件为不可用
            if (rootName.Contains(e.Node.Text))
            {
                // A group holds no data type, so the mapping grid is disabled.
                EnableDgvProperty(false);
                return;
            }
            // 如果节点类型为点，启用dgvProperty，反选选中该节点
            EnableDgvProperty(true);
            // All children were just unchecked, so this toggle always checks the selected child,
            // and AfterCheck then rebuilds the mapping grid for it.
            e.Node.Checked = !e.Node.Checked;
        }

        /// <summary>
        /// 自动匹配表格列号
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private string AutoMatchLineNumber(string columnName)
        {
            // Compares a field name, ignoring case, with the cells of the first preview data row
            // and returns the 1-based column of the first match, else "无"; a first row of "X Y Z"
            // maps Y to "2". When chkFirstRow is checked the labels have become column names, so
            // the row compared is the first data row.
            DataTable dt = (DataTable)dgViewContent.DataSource;
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    var cellValue = dt.Rows[0][i].ToString().Trim();
                    if (String.Compare(cellValue, columnName, true) == 0)
                    {
                        return $"{i + 1}";
                    }
                }
            }
            return "无";
        }
        /// <summary>
        /// 填充选中的类型数据
        /// </summary>
        /// <param name="typeDatas"></param>
        public void LoadPropertyClass(FieldRequirement[] gridDescs)
        {
            // Rebuilding clears any manual mapping whenever the type, the file or the header
            // option changes.
            dgvProperty.Rows.Clear();

            for (int j = 0; j < gridDescs.Length; j++)
            {
                var gridDesc = gridDescs[j];
                DataGridViewRow row = new DataGridViewRow();
                var rawIndex = j + 1;

                // Required fields get a star in the row header, for example "2*" for Y.
                row.HeaderCell.Value = $"{(gridDesc.Required ? $"{rawIndex}*" : $"{rawIndex}")}";

                // 指定列名
                DataGridViewTextBoxCell propertyName = new DataGridViewTextBoxCell();
                propertyName.Value = gridDesc.Field;
                row.Cells.Add(propertyName);

                // 指定列号
                DataGridViewComboBoxCell propertyValue = new DataGridViewComboBoxCell();
                // "无" is the first choice and the value when no column matches.
                propertyValue.Items.Add("无");
                // The drop-down button shows only while editing, which EditOnEnter starts as soon
                // as a cell is entered.
                propertyValue.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                propertyValue.Value = AutoMatchLineNumber(gridDesc.Field);
                row.Cells.Add(propertyValue);

                // Offers "1" up to the preview's column count, the same numbers
                // AutoMatchLineNumber returns.
                for (int i = 0; i < column; i++)
                {
                    var columIndex = $"{i + 1}";
                    propertyValue.DisplayMember = columIndex;
                    propertyValue.ValueMember = columIndex;
                    propertyValue.Items.Add(columIndex);
                }
                dgvProperty.Rows.Add(row);
            }
        }
        /// <summary>
        /// 确定当前选择的树形节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkaddtvPointCurve_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Nested unchecks in BeforeCheck raise this event for other nodes first and overwrite
            // nodeChecked; this call, for the node that was clicked, runs after them and sets it
            // back.
            nodeChecked = e.Node.Name;
            // Unchecking does not rebuild the grid.
            if (e.Node.Checked)
            {
                LoadPropertyGrid();
            }
        }

        /// <summary>
        /// 根据树形节点类型，加载PropertyGrid
        /// </summary>
        public void LoadPropertyGrid()
        {
            // 通过树节点确定，数据类型
            if (!Enum.TryParse<ImportDataType>(nodeChecked, out var checkType))
            {
                return;
            }
            if (Map.ContainsKey(checkType))
            {
                LoadPropertyClass(Map[checkType]);
            }
        }
        #endregion
    }
}

namespace UCDraw
{
    /// <summary>
    /// Lets the dialog's foreach loops take a dictionary entry apart as (key, value) on .NET Framework.
    /// </summary>
    internal static class KeyValuePairDeconstruction
    {
        /// <summary>
        /// Supplies the deconstruction used by the (key, valueIndex) loop in DataTableValue and the
        /// (key, val) loop in DataToXml.
        /// </summary>
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }
    }
}
