/*
 * Builds the statistics tables shown in the dgvStatics grid and passes drawing commands on to the
 * viewer. A loader makes a DataTable with a fixed set of columns and fills it from XML, in which
 * each child of the root element is one row. LoadFaultDataNew reads a comma-separated file
 * instead. The loader then binds the table to the grid and, in most paths, raises
 * ShowStatisticResult with a title and sets StatisticVisble. Most loaders map the n-th child
 * element of a row to the n-th column by position, so the producer must emit fields in column
 * order; LoadResourcComment and LoadRangeRation match by element name, and LoadLayerData lets
 * DataSet infer the columns. The other methods hand work to viewer.Drawer.Geo or the viewer's
 * EltaVik object and then redraw, or they select the active drawing tool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Krypton.Docking;
using SigmaDrawerUtil;
using UCDraw;
using UCDraw.Tool;

namespace EltaVik.UCDraw
{
    public partial class MainView : Form
    {
        /// <summary>
        /// 元素统计
        /// </summary>
        public void LoadElementData(string xml)
        {
            // The grid is unbound first, so if LoadXml or a conversion below throws, the grid is
            // left empty rather than showing the previous statistics.
            this.dgvStatics.DataSource = null;
            if (!string.IsNullOrEmpty(xml))
            {
                // These running sums feed the 合计 row added after all items. Length and area come
                // from columns 5 and 6; the curve and point counts come from the type text in
                // column 2.
                double lengthTotal = 0;
                double areaTotal = 0;
                int curveTotal = 0;
                int pointTotal = 0;

                // Column order matters: the loop below writes dr[i] by position, so the i-th child
                // of each item element fills the i-th column declared here.
                DataTable dt = new DataTable("ROOT");
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new DataColumn("类型", System.Type.GetType("System.String")) ,
                    new  DataColumn("层位", System.Type.GetType("System.String")),
                    new  DataColumn("所用符号", System.Type.GetType("System.String")),
                    new  DataColumn("实际长度", System.Type.GetType("System.Double")),
                    new  DataColumn("面积", System.Type.GetType("System.Double")),
                    new  DataColumn("方位角", System.Type.GetType("System.Double")),
                    new   DataColumn("Position", System.Type.GetType("System.String")),
                    new  DataColumn("X", System.Type.GetType("System.Double")),
                    new  DataColumn("Y", System.Type.GetType("System.Double")),
                    new  DataColumn("Z", System.Type.GetType("System.Double"))
                    });

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // Each child of the root element is one item. Walking FirstChild and then
                // NextSibling visits the items in document order; a root with no children yields
                // no item rows.
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    // An item with more children than the 12 columns makes dr[i] throw on the
                    // first index past the last column.
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {

                        string val = node.ChildNodes[i].InnerText;
                        // Empty text leaves the cell DBNull instead of reaching a conversion, and
                        // that field adds nothing to the totals.
                        if (string.IsNullOrEmpty(val))
                        {
                            continue;
                        }
                        if (i == 0)
                        {
                            // Convert.ToInt32 throws FormatException on non-integer text, which
                            // aborts the whole load.
                            dr[i] = System.Convert.ToInt32(val);
                        }
                        else if (i == 2)
                        {
                            dr[i] = val;

                            // This is an exact string comparison. Only the type texts 曲线 and 点 are
                            // counted; any other type is shown in the row but adds to neither
                            // count.
                            if (val.Equals("曲线"))
                            {
                                curveTotal++;
                            }
                            else if (val.Equals("点"))
                            {
                                pointTotal++;
                            }
                        }
                        else if (i == 5)
                        {
                            double temp;
                            // TryParse is used instead of Convert, so an unparsable length becomes
                            // DBNull and is left out of lengthTotal instead of aborting. For
                            // example, the lengths "10", "20.5" and "abc" give lengthTotal 30.5.
                            bool success = double.TryParse(val, out temp);
                            if (success)
                            {
                                dr[i] = temp;
                                lengthTotal += temp;
                            }
                            else
                            {
                                dr[i] = DBNull.Value;
                            }
                        }
                        else if (i == 6)
                        {
                            double temp;
                            // This works like the length column: a parsable area is stored and
                            // added to areaTotal, and an unparsable one becomes DBNull and is not
                            // summed.
                            bool success = double.TryParse(val, out temp);
                            if (success)
                            {
                                dr[i] = temp;
                                areaTotal += temp;
                            }
                            else
                            {
                                dr[i] = DBNull.Value;
                            }
                        }
                        else if (i == 7)
                        {
                            double temp;
                            bool success = double.TryParse(val, out temp);
                            // The azimuth is parsed the same way but has no total, because summing
                            // angles gives no meaningful figure for the 合计 row.
                            if (success)
                            {
                                dr[i] = temp;
                            }
                            else
                            {
                                dr[i] = DBNull.Value;
                            }
                        }
                        else
                        {
                            // The name, layer, symbol, Position and the X, Y and Z coordinates are
                            // assigned as raw text. The table converts the text to the column's
                            // declared type when it is stored.
                            dr[i] = val;
                        }
                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }
                // Read-only columns stop users editing the computed values in the grid.
                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }

                // The grid is bound before the total row is added. The total row still appears,
                // because the grid follows changes to the bound table.
                this.dgvStatics.DataSource = dt;

                DataRow total = dt.NewRow();
                // The total row continues the numbering: after 3 item rows it gets 4.
                total[0] = dt.Rows.Count + 1;
                total[1] = "合计";
                // For example, 2 curves and 1 point give "曲线:2点:1". Columns 7 to 11 of the total
                // row stay empty.
                total[2] = "曲线:" + curveTotal + "点:" + pointTotal;
                total[5] = lengthTotal;
                total[6] = areaTotal;
                dt.Rows.Add(total);
            }
            // This runs even when xml is empty, so the host shows the panel with an empty grid.
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("元素统计"));
            }
            StatisticVisble = true;
        }

        private string TruncateLongString(string str, int maxLength)
        {
            // Only strings longer than maxLength are cut, and "..." is appended. With maxLength
            // 1000, a 1500-character string becomes 1003 characters, and a string of exactly 1000
            // is returned unchanged. A null str throws at str.Length.
            if (str.Length > maxLength)
            {
                return str.Substring(0, maxLength) + "...";
            }
            return str;
        }
        /// <summary>
        /// 上下颠倒曲度
        /// </summary>
        public void ReverseCurveAndMeshZValue()
        {
            // The EltaVik object changes the Z values; the redraw and the property refresh then
            // bring the canvas and the property panel up to date.
            this.viewer.GetEltaVik().ReverseCurveAndMeshZValue();
            viewer.Redraw();
            viewer.RefreshProperty();
        }
        /// <summary>
        /// 二维图像曲线名称翻转（测网）
        ///  oldName = "JJ" + curveName;
        ///  int newValue = curveID * 10 + 1;
        ///  newName = "奖励测网" + newValue;
        /// </summary>
        public void ReverseCurveName()
        {
            // Only a redraw follows here; the property panel is not refreshed, unlike
            // ReverseCurveAndMeshZValue.
            this.viewer.GetEltaVik().ReverseCurveName();
            viewer.Redraw();
        }

        /// <summary>
        /// 删除重复元素
        /// </summary>
        public void DeleteDuplicationElements()
        {
            UC.DeduplicationDialog deDiag = new UC.DeduplicationDialog();
            // Nothing is changed unless the user confirms the dialog with OK.
            if (deDiag.ShowDialog() == DialogResult.OK)
            {
                // The chosen settings reach XyDeleteDupElements as an XML string, made by
                // serializing the dialog's DeduplicationConfig object with XmlSerializer.
                XmlSerializer pSerializer = new XmlSerializer(typeof(UC.DeduplicationConfig));
                StringWriter pXMLStream = new StringWriter();//xml字符串流
                pSerializer.Serialize(pXMLStream, deDiag.DeduplicationConfig);
                string xmlString = pXMLStream.ToString();

                this.viewer.GetEltaVik().XyDeleteDupElements(xmlString);
                // The redraw makes the removed elements disappear from the canvas.
                viewer.Redraw();
            }
        }

        /// <summary>
        /// 资源统计
        /// </summary>
        /// <param name="xml"></param>
        public void LoadResourcComment(string xml)
        {
            // This loader builds its table even when xml is blank, so the grid then shows the
            // column headers with no rows.
            dgvStatics.DataSource = null;
            DataTable dt = new DataTable("ROOT");
            dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("FID", typeof(string)) ,
                    new DataColumn("图元名称", typeof(string)) ,
                    new  DataColumn("AU_评价单元", typeof(string)),
                    new  DataColumn("资源类型", typeof(string)),
                    new  DataColumn("评价层位", typeof(string)),
                    new  DataColumn("盆地", typeof(string)),
                    new  DataColumn("评价单位", typeof(string)),
                    new  DataColumn("WKT", typeof(string)),
                    new   DataColumn("Position", typeof(string))
                    });
            // IsNullOrWhiteSpace is used here, so xml made only of spaces also skips parsing.
            if (!string.IsNullOrWhiteSpace(xml))
            {

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        XmlNode attrNod = node.ChildNodes[i];
                        // Children are matched to columns by element name, not by position.
                        // Element order does not matter, elements with no matching column are
                        // ignored, and missing ones leave the cell DBNull.
                        if (dr.Table.Columns.Contains(attrNod.Name))
                        {
                            dr[attrNod.Name] = attrNod.InnerText;
                        }

                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }
            }

            // StaticsDataTable keeps a full copy that includes the untruncated WKT; only the table
            // bound to the grid is shortened below.
            StaticsDataTable = dt.Copy();

            // 获取去"WKT"列的索引
            int wktColumnIndex = dt.Columns.IndexOf("WKT");

            // 遍历每一行并截断"WKT"列的值
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // WKT longer than 1000 characters is cut for display; for example, 1500 characters
                // become the first 1000 plus "...". An empty (DBNull) cell becomes an empty string
                // through ToString.
                dt.Rows[i][wktColumnIndex] = TruncateLongString(dt.Rows[i][wktColumnIndex].ToString(), 1000);
            }


            dgvStatics.DataSource = dt;
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult?.Invoke(this, new DataControlArgs("资源分析统计"));
            }
            StatisticVisble = true;

        }
        public void LoadRangeRation(string xml)
        {
            dgvStatics.DataSource = null;
            DataTable dt = new DataTable("ROOT");
            // Every column is typed as string, so area values are shown exactly as they appear in
            // the XML and no parsing can fail.
            dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("ID", typeof(string)) ,
                    new DataColumn("区块名称", typeof(string)) ,
                    new  DataColumn("关联区块", typeof(string)),
                    new  DataColumn("相交面积", typeof(string)),
                    new  DataColumn("不相交面积", typeof(string)),
                    new  DataColumn("合并面积", typeof(string)),
                    new  DataColumn("区块面积", typeof(string)),
                    new  DataColumn("无关联区块", typeof(string)),
                    new   DataColumn("Position", typeof(string))
                    });
            // Only the caption changes. The column keeps the name ID, so the by-name match against
            // the ID element below still works.
            dt.Columns["ID"].Caption = "序号";
            if (!string.IsNullOrWhiteSpace(xml))
            {

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        XmlNode attrNod = node.ChildNodes[i];
                        // As in LoadResourcComment, values are placed by element name; unknown
                        // elements are skipped and absent ones stay DBNull.
                        if (dr.Table.Columns.Contains(attrNod.Name))
                        {
                            dr[attrNod.Name] = attrNod.InnerText;
                        }

                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }
            }
            // The table is bound even when xml was blank, giving a grid with headers and no rows.
            dgvStatics.DataSource = dt;
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("范围关系统计"));
            }
            StatisticVisble = true;
        }

        /// <summary>
        /// 测线统计
        /// </summary>
        /// <param name="xml"></param>
        public void LoadSurveyData(string xml)
        {
            this.dgvStatics.DataSource = null;
            if (!string.IsNullOrEmpty(xml))
            {
                DataTable dt = new DataTable("ROOT");
                // Columns are filled by position; 首桩号 through 方位角 (indices 3 to 7) are numeric.
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new DataColumn("类型", System.Type.GetType("System.String")) ,
                    new  DataColumn("首桩号", System.Type.GetType("System.Double")),
                    new  DataColumn("尾桩号", System.Type.GetType("System.Double")),
                    new  DataColumn("桩号长度", System.Type.GetType("System.Double")),
                    new  DataColumn("实际长度", System.Type.GetType("System.Double")),
                    new  DataColumn("方位角", System.Type.GetType("System.Double")),
                    new  DataColumn("Position", System.Type.GetType("System.String"))
                    });

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        string val = node.ChildNodes[i].InnerText;
                        if (string.IsNullOrEmpty(val))
                        {
                            continue;
                        }
                        if (i == 0)
                        {
                            // The 序号 text must be an integer, or Convert.ToInt32 throws and the
                            // load aborts.
                            dr[i] = System.Convert.ToInt32(val);
                        }
                        else if (3 <= i && i <= 7)
                        {
                            dr[i] = System.Convert.ToDouble(val);
                        }
                        else
                        {
                            // The name, the type and Position (index 8) stay as text.
                            dr[i] = val;
                        }
                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }

                // As elsewhere, the columns are locked only after all rows are added.
                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }

                this.dgvStatics.DataSource = dt;
            }
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("测线统计"));
            }
            StatisticVisble = true;
        }
        /// <summary>
        /// 圈闭统计
        /// </summary>
        /// <param name="xml"></param>
        public void LoadTrapsData(string xml)
        {
            this.dgvStatics.DataSource = null;
            if (!string.IsNullOrEmpty(xml))
            {
                DataTable dt = new DataTable("ROOT");
                // Indices 3 to 9, from 高点埋深 to the high-point Y coordinate, are numeric; Position
                // at index 10 stays text.
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new DataColumn("类型", System.Type.GetType("System.String")) ,
                    new  DataColumn("高点埋深", System.Type.GetType("System.Double")),
                    new  DataColumn("闭合线", System.Type.GetType("System.Double")),
                    new  DataColumn("闭合高度", System.Type.GetType("System.Double")),
                    new  DataColumn("圈闭面积", System.Type.GetType("System.Double")),
                    new  DataColumn("体积", System.Type.GetType("System.Double")),
                    new  DataColumn("高点坐标X", System.Type.GetType("System.Double")),
                    new  DataColumn("高点坐标Y", System.Type.GetType("System.Double")),
                    new  DataColumn("Position", System.Type.GetType("System.String"))
                    });

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        string val = node.ChildNodes[i].InnerText;
                        if (string.IsNullOrEmpty(val))
                        {
                            continue;
                        }
                        if (i == 0)
                        {
                            dr[i] = System.Convert.ToInt32(val);
                        }
                        else if (3 <= i && i <= 9)
                        {
                            dr[i] = System.Convert.ToDouble(val);
                        }
                        else
                        {
                            dr[i] = val;
                        }
                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }

                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }

                // Binding, the event and the visibility flag are all inside the non-empty branch,
                // so an empty xml only unbinds the grid.
                this.dgvStatics.DataSource = dt;
                if (ShowStatisticResult != null)
                {
                    ShowStatisticResult(this, new DataControlArgs("圈闭统计"));
                }
                StatisticVisble = true;
            }
        }

        public void LoadFaultDataNew(string strFileOut)
        {
            // A null path is rejected before the grid is touched.
            if (strFileOut == null)
            {
                throw new ArgumentNullException(nameof(strFileOut));
            }

            dgvStatics.DataSource = null;
            // If the file does not exist, the grid stays unbound but the 断层统计 event still fires.
            if (File.Exists(strFileOut))
            {
                //序号,名称,图层,断层性质,延伸长度,断层走向,倾向,倾角,最大水平断距,平均水平断距,最大垂直断距,平均垂直断距,Position
                DataTable dt = new DataTable("ROOT");
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new DataColumn("图层", System.Type.GetType("System.String")) ,
                    new  DataColumn("断层性质", System.Type.GetType("System.String")),
                    new  DataColumn("延伸长度", System.Type.GetType("System.Double")),
                    new  DataColumn("断层走向", System.Type.GetType("System.Double")),
                    new  DataColumn("倾向", System.Type.GetType("System.Double")),
                    new  DataColumn("倾角", System.Type.GetType("System.Double")),
                    new  DataColumn("最大水平断距", System.Type.GetType("System.Double")),
                    new  DataColumn("平均水平断距", System.Type.GetType("System.Double")),
                    new  DataColumn("最大垂直断距", System.Type.GetType("System.Double")),
                    new  DataColumn("平均垂直断距", System.Type.GetType("System.Double")),
                    new  DataColumn("Position", System.Type.GetType("System.String"))
                    });

                // The whole file is read as GB2312-encoded text.
                string[] datas = System.IO.File.ReadAllLines(strFileOut, System.Text.Encoding.GetEncoding("gb2312"));
                // The loop starts at 1 to skip the header line. The line index i also becomes the
                // row's 序号, so the first data line is numbered 1.
                for (int i = 1; i < datas.Length; ++i)
                {

                    // Fields are split on plain commas. Each field goes one column to the right (j
                    // + 1), because column 0 holds the line number rather than a file field.
                    string[] cols = datas[i].Split(',');

                    DataRow dr = dt.NewRow();
                    for (int j = 0; j < cols.Length; ++j)
                    {
                        dr[0] = i;
                        if (j == 1)
                        {
                            // cols[1] fills 图层 with the "Layer:\" prefix removed; for example,
                            // "Layer:\T2" becomes "T2".
                            dr[j + 1] = cols[j].Replace(@"Layer:\", string.Empty);
                        }
                        else if (3 <= j && j <= 10)
                        {
                            dr[j + 1] = System.Convert.ToDouble(cols[j]);
                        }
                        else
                        {
                            // cols[0] goes to 名称, cols[2] to 断层性质 and cols[11] to Position. A line
                            // with more than 12 fields throws when it reaches dr[13].
                            dr[j + 1] = cols[j];
                        }
                    }
                    dt.Rows.Add(dr);
                }

                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }

                this.dgvStatics.DataSource = dt;
                // The file is deleted only after every line has been parsed and bound; if parsing
                // throws, the file remains on disk.
                System.IO.File.Delete(strFileOut);
            }
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("断层统计"));
            }
            StatisticVisble = true;
        }

        /// <summary>
        /// 断层统计
        /// </summary>
        /// <param name="xml"></param>
        public void LoadFaultData(string xml)
        {
            this.dgvStatics.DataSource = null;
            if (!string.IsNullOrEmpty(xml))
            {
                // The columns are the same as in LoadFaultDataNew, but here they are filled from
                // XML by position, with 序号 taken from the data instead of the line index.
                DataTable dt = new DataTable("ROOT");
                //新增加需要统计的项目： 断层性质、延伸长度、断层走向、倾角、最大垂直断距、最大水平断距、平均垂直断距、平均水平断距。
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new DataColumn("图层", System.Type.GetType("System.String")) ,
                    new  DataColumn("断层性质", System.Type.GetType("System.String")),
                    new  DataColumn("延伸长度", System.Type.GetType("System.Double")),
                    new  DataColumn("断层走向", System.Type.GetType("System.Double")),
                    new  DataColumn("倾向", System.Type.GetType("System.Double")),
                    new  DataColumn("倾角", System.Type.GetType("System.Double")),
                    new  DataColumn("最大水平断距", System.Type.GetType("System.Double")),
                    new  DataColumn("平均水平断距", System.Type.GetType("System.Double")),
                    new  DataColumn("最大垂直断距", System.Type.GetType("System.Double")),
                    new  DataColumn("平均垂直断距", System.Type.GetType("System.Double")),
                    new  DataColumn("Position", System.Type.GetType("System.String"))
                    });

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        string val = node.ChildNodes[i].InnerText;
                        if (string.IsNullOrEmpty(val))
                        {
                            continue;
                        }
                        if (i == 0)
                        {
                            // The 序号 text must be an integer, or Convert.ToInt32 throws.
                            dr[i] = System.Convert.ToInt32(val);
                        }
                        else if (4 <= i && i <= 11)
                        {
                            // Indices 4 to 11 are numeric. 断层性质 at index 3 stays text, so values
                            // such as the fault type name do not need to parse.
                            dr[i] = System.Convert.ToDouble(val);
                        }
                        else
                        {
                            dr[i] = val;
                        }
                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }

                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }

                this.dgvStatics.DataSource = dt;
            }
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("断层统计"));
            }
            StatisticVisble = true;

        }

        public bool GetGridPointValue(double x, double y, ref double dZValue)
        {
            // This passes straight through. The success flag is the return value and the sampled
            // value comes back in dZValue.
            return viewer.Geo.GetGridPointValue(x, y, ref dZValue);
        }

        /// <summary>
        /// 层位统计
        /// </summary>
        /// <param name="xml"></param>
        public void LoadLayerData(string xml)
        {
            this.dgvStatics.DataSource = null;
            if (!string.IsNullOrEmpty(xml))
            {
                /*
                 * <ROOT><Item><ID>1</ID><Layer>数字化层位0</Layer><Point>点修饰</Point><Curve>曲线修饰</Curve></Item></ROOT>
                 */
                DataSet ds = new DataSet();
                // DataSet.ReadXml infers the schema: the repeated Item elements become a table
                // with one text column per child element. DtdProcessing.Prohibit makes a document
                // with a DOCTYPE throw instead of being parsed.
                ds.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Prohibit });
                // No table is inferred when the root has no item elements, and then nothing is
                // bound.
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    // Each rename looks up the inferred name. If ID, Layer, Point or Curve is
                    // absent from every item, Columns[...] returns null and the rename throws
                    // NullReferenceException.
                    dt.Columns["ID"].ColumnName = "序号";
                    dt.Columns["Layer"].ColumnName = "层位";
                    dt.Columns["Point"].ColumnName = "点修饰";
                    dt.Columns["Curve"].ColumnName = "曲线修饰";
                    this.dgvStatics.DataSource = dt;
                }
            }
            else
            {
                this.dgvStatics.DataSource = null;
            }
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("层位统计"));
            }
            StatisticVisble = true;
        }
        /// <summary>
        /// 区块元素统计
        /// </summary>
        /// <param name="xml"></param>
        public void LoadWellsData(string xml)
        {
            // This loader does not unbind the grid before parsing, so if parsing throws, the
            // previous table stays on screen.
            if (!string.IsNullOrEmpty(xml))
            {
                DataTable dt = new DataTable("ROOT");
                // Position sits at index 7, between Z and 图-Z, which is why the numeric indices
                // below are split into 4–6 and 8–9.
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new DataColumn("类型", System.Type.GetType("System.String")) ,
                    new  DataColumn("井别", System.Type.GetType("System.String")),
                    new  DataColumn("X", System.Type.GetType("System.Double")),
                    new  DataColumn("Y", System.Type.GetType("System.Double")),
                    new  DataColumn("Z", System.Type.GetType("System.Double")),
                    new  DataColumn("Position", System.Type.GetType("System.String")),
                    new  DataColumn("图-Z", System.Type.GetType("System.Double")),
                    new  DataColumn("误差", System.Type.GetType("System.Double")),
                    });

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        string val = node.ChildNodes[i].InnerText;
                        if (string.IsNullOrEmpty(val))
                        {
                            continue;
                        }
                        if (i == 0)
                        {
                            dr[i] = System.Convert.ToInt32(val);
                        }
                        else if (4 <= i && i <= 6)
                        {
                            dr[i] = System.Convert.ToDouble(val);
                        }
                        else if (i == 8 || i == 9)
                        {
                            // 图-Z and 误差 are numeric too; only index 7 (Position) and indices 1–3
                            // fall through to text.
                            dr[i] = System.Convert.ToDouble(val);
                        }
                        else
                        {
                            dr[i] = val;
                        }
                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }

                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }
                this.dgvStatics.DataSource = dt;
            }
            else
            {
                this.dgvStatics.DataSource = null;
            }
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("区块元素统计"));
            }
            StatisticVisble = true;
        }


        /// <summary>
        /// 层体积统计
        /// </summary>
        /// <param name="xml"></param>
        public void LoadVolumnData(string xml)
        {
            if (!string.IsNullOrEmpty(xml))
            {
                DataTable dt = new DataTable("ROOT");
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new DataColumn("层位", System.Type.GetType("System.String")) ,
                    new  DataColumn("面积", System.Type.GetType("System.Double")),
                    new  DataColumn("体积", System.Type.GetType("System.Double")),
                    new  DataColumn("体积/面积", System.Type.GetType("System.Double")),
                    new  DataColumn("Position", System.Type.GetType("System.String"))
                    });

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode node = doc.DocumentElement.FirstChild;
                // These totals add up only parsed area and volume values; empty fields add
                // nothing.
                double areaTotal = 0;
                double volumeTotal = 0;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        string val = node.ChildNodes[i].InnerText;
                        if (string.IsNullOrEmpty(val))
                        {
                            continue;
                        }
                        if (i == 0)
                        {
                            dr[i] = System.Convert.ToInt32(val);
                        }
                        else if (i == 3)
                        {
                            double tmp = System.Convert.ToDouble(val);
                            areaTotal += tmp;
                            dr[i] = tmp;
                        }
                        else if (i == 4)
                        {
                            double tmp = System.Convert.ToDouble(val);
                            volumeTotal += tmp;
                            dr[i] = tmp;
                        }
                        else if (i == 5)
                        {
                            // 体积/面积 comes from the data for each item and is not computed here.
                            dr[i] = System.Convert.ToDouble(val);
                        }
                        else
                        {
                            dr[i] = val;
                        }
                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }

                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }
                // The total row is added only when at least one item row exists, so an empty
                // result shows no 合计 line.
                if (dt.Rows.Count > 0)
                {
                    DataRow total = dt.NewRow();
                    // The total row continues the numbering, so with 2 items it is numbered 3.
                    total[0] = dt.Rows.Count + 1;
                    total[1] = "合计";
                    total[3] = areaTotal;
                    total[4] = volumeTotal;
                    // The total ratio is the ratio of the sums, not the sum of the row ratios. For
                    // areas 100 and 300 with volumes 2000 and 4500, the totals are 400 and 6500
                    // and the ratio is 16.25, not 20 + 15. With an area total near zero, the cell
                    // stays DBNull.
                    if (Math.Abs(areaTotal) > 0.000001)
                    {
                        total[5] = volumeTotal / areaTotal;
                    }
                    dt.Rows.Add(total);
                }
                this.dgvStatics.DataSource = dt;
            }
            else
            {
                this.dgvStatics.DataSource = null;
            }
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("体积统计"));
            }
            StatisticVisble = true;
        }
        /// <summary>
        /// 统计区块元素
        /// </summary>
        /// <param name="xml"></param>
        public void StatiscBlockElements(string xml)
        {
            if (!string.IsNullOrEmpty(xml))
            {
                DataTable dt = new DataTable("ROOT");
                // Row fields are placed by position; indices 5 to 7 are the numeric X, Y and Z,
                // and the block and element names and layers stay text.
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("区块名称", System.Type.GetType("System.String")) ,
                    new  DataColumn("区块图层", System.Type.GetType("System.String")),
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new  DataColumn("图层", System.Type.GetType("System.String")),

                    new  DataColumn("X", System.Type.GetType("System.Double")),
                    new  DataColumn("Y", System.Type.GetType("System.Double")),
                    new  DataColumn("Z", System.Type.GetType("System.Double")),
                    new   DataColumn("Position", System.Type.GetType("System.String"))
                    });

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        string val = node.ChildNodes[i].InnerText;
                        if (string.IsNullOrEmpty(val))
                        {
                            continue;
                        }
                        if (i == 0)
                        {
                            dr[i] = System.Convert.ToInt32(val);
                        }
                        else if (5 <= i && i <= 7)
                        {
                            dr[i] = System.Convert.ToDouble(val);
                        }
                        else
                        {
                            dr[i] = val;
                        }
                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling;
                }


                // The merge pass below collapses rows that share exactly the same X and Y. Where
                // one of a pair's names is a number, that number becomes Z.
                double X, Y, Z;
                X = 0;
                Y = 0;
                Z = 0;
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    X = System.Convert.ToDouble(dt.Rows[i]["X"]);
                    Y = System.Convert.ToDouble(dt.Rows[i]["Y"]);
                    string name0 = dt.Rows[i]["名称"] + string.Empty;

                    // Only later rows are compared, and only those whose X and Y equal row i's
                    // exactly; a coordinate that differs in any digit is not merged.
                    for (int j = i + 1; j < dt.Rows.Count; ++j)
                    {
                        if (X != System.Convert.ToDouble(dt.Rows[j]["X"]) || Y != System.Convert.ToDouble(dt.Rows[j]["Y"]))
                        {
                            continue;
                        }

                        string name1 = dt.Rows[j]["名称"] + string.Empty;

                        // Z ends up as name1's number if name1 parses, and otherwise as name0's
                        // number (re-parsed at 863). isZ0 and isZ1 record which names are numeric.
                        bool isZ0 = double.TryParse(name0, out Z);
                        bool isZ1 = double.TryParse(name1, out Z);

                        if (!isZ1)
                        {
                            double.TryParse(name0, out Z);
                        }
                        // Example: row i named "1250.5" and row j named "W1" at the same point.
                        // Row i takes the name W1, Z 1250.5 and row j's Position, and row j is
                        // removed.
                        if (isZ0 && !string.IsNullOrEmpty(name1))
                        {
                            dt.Rows[i]["名称"] = name1;
                            dt.Rows[i]["Z"] = Z;
                            dt.Rows[i]["Position"] = dt.Rows[j]["Position"];
                            dt.Rows.RemoveAt(j);
                            // The index steps back after RemoveAt, so the row that shifted into
                            // position j is still compared.
                            --j;
                        }
                        else if (isZ1 && !string.IsNullOrEmpty(name0))
                        {
                            dt.Rows[i]["Z"] = Z;
                            dt.Rows.RemoveAt(j);
                            --j;
                        }
                        else if (isZ0 || isZ1)
                        {
                            dt.Rows[i]["名称"] = name0 + name1;
                            dt.Rows[i]["Z"] = Z;
                        }
                    }
                }
                // The columns are locked only after merging, because the merge writes into
                // existing rows.
                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }
                this.dgvStatics.DataSource = dt;
                StatisticVisble = true;
                if (ShowStatisticResult != null)
                {
                    ShowStatisticResult(this, new DataControlArgs("区块元素统计"));
                }
            }
            else
            {
                // On empty input the grid is unbound and the flag set, but ShowStatisticResult is
                // not raised.
                this.dgvStatics.DataSource = null;
                StatisticVisble = true;
            }
        }


        /// <summary>
        /// 方位角统计
        /// </summary>
        /// <param name="statiscResult"></param>
        private void StatiscAzimuthElements(string statiscResult)
        {
            //<ROOT><Item><ID>1</ID><名字>曲线</名字><长度>226.93654432215641</长度><方位角>257.05356578904316</方位角>
            //<Position>22693.654432215642 -16736.130290497304</Position></Item>
            if (!string.IsNullOrEmpty(statiscResult))
            {
                DataTable dt = new DataTable("ROOT");
                dt.Columns.AddRange(new DataColumn[]{ 
                    new DataColumn("序号", System.Type.GetType("System.Int32")) ,
                    new DataColumn("名称", System.Type.GetType("System.String")) ,
                    new DataColumn("长度", System.Type.GetType("System.Double")) ,
                    new  DataColumn("方位角", System.Type.GetType("System.Double")),
                    new  DataColumn("Position", System.Type.GetType("System.String"))});

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(statiscResult);
                XmlNode node = doc.DocumentElement.FirstChild;
                while (node != null)
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < node.ChildNodes.Count; ++i)
                    {
                        string val = node.ChildNodes[i].InnerText;
                        if (string.IsNullOrEmpty(val))
                        {
                            continue;
                        }
                        if (i == 0)
                        {
                            dr[i] = System.Convert.ToInt32(val);
                        }
                        else if (2 <= i && i <= 3)
                        {
                            dr[i] = System.Convert.ToDouble(val);
                        }
                        else
                        {
                            dr[i] = val;
                        }
                    }
                    dt.Rows.Add(dr);
                    node = node.NextSibling; 
                }
                for (int i = 0; i < dt.Columns.Count; ++i)
                {
                    dt.Columns[i].ReadOnly = true;
                }
                // The table is bound only for non-empty input; otherwise the grid is unbound, but
                // the event still fires.
                this.dgvStatics.DataSource = dt;
            }
            else
            {
                this.dgvStatics.DataSource = null;
            }
            if (ShowStatisticResult != null)
            {
                ShowStatisticResult(this, new DataControlArgs("方位角统计"));
            }
            StatisticVisble = true;
        }

        public string StaticBlockWells(string blockLine)
        {
            // A null blockLine is rejected here rather than passed to the geo layer.
            if (blockLine == null)
            {
                throw new ArgumentNullException(nameof(blockLine));
            }

            // The returned string comes unchanged from the geo layer.
            return viewer.Drawer.Geo.StaticBlockWells(blockLine);
        }

        public string StaticBlocks(string blockLine)
        {
            // The same null check as in StaticBlockWells.
            if (blockLine == null)
            {
                throw new ArgumentNullException(nameof(blockLine));
            }

            // The result comes unchanged from the geo layer.
            return viewer.Drawer.Geo.StaticBlocks(blockLine);
        }

        /// <summary>
        /// 统计图元周围区块的矿区范围，合并等
        /// </summary>
        /// <param name="blockLine"></param>
        /// <returns></returns>
        public string StaticBlocksInfo(string blockLine)
        {
            // Unlike the two methods above, a null blockLine is passed through without a check.
            return viewer.Drawer.Geo.StaticBlocksInfo(blockLine);
        }

        /// <summary>
        /// 对区块的切割，返回切割结果
        /// </summary>
        public string CutStaticBlocks(string positionData, string blockLine)
        {
            // Both strings are passed to the geo layer, and its result string is returned
            // unchanged.
            return viewer.Drawer.Geo.CutStaticBlocks(positionData, blockLine);
        }

        /// <summary>
        /// 计算区块面积
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public double CaculateBlockArea(string position)
        {
            // The area comes straight from the geo layer for the given position text.
            return viewer.Drawer.Geo.CaculateBlockArea(position);
        }

        /// <summary>
        /// 重置层位围区内的图层 按参考组合后添加后缀
        /// </summary>
        /// <param name="pos">需要重置的图元</param>
        /// <param name="posRefer">参考图元</param>
        /// <param name="suffix">后缀</param>
        public void ResetLayerByOther(string pos, string posRefer, string suffix)
        {
            // All three arguments are passed through unchanged; no redraw follows here.
            viewer.Drawer.Geo.ResetLayerByOther(pos, posRefer, suffix);
        }

        private void tsbClearPointProperty_Click(object sender, EventArgs e)
        {
            // The toolbar button and external callers share ToolClearPointProperty.
            ToolClearPointProperty();
        }

        public void ToolClearPointProperty()
        {
            // This only selects the tool; the viewer applies it on later mouse input.
            this.viewer.ActiveTool = DrawToolType.PointPropertyClear;
        }

        private void tsbSetPointProperty_Click(object sender, EventArgs e)
        {
            // The toolbar button and external callers share ToolSetPointProperty.
            ToolSetPointProperty();
        }

        public void ToolSetPointProperty()
        {
            // Selecting this tool replaces whatever tool was active before.
            this.viewer.ActiveTool = DrawToolType.PointPropertySet;
        }

        private void gridBtn_Click(object sender, EventArgs e)
        {

        }

        private void highLightTipBtn_Click(object sender, EventArgs e)
        {
            // The button's Checked state is passed on, so toggling the button turns highlighting
            // on or off.
            ToolEnableHighLight(highLightTipBtn.Checked);
        }

        public void ToolEnableHighLight(bool enable)
        {
            this.viewer.EnableHeighLight(enable);
        }

        private void extendCurveTSSButton_ButtonClick(object sender, EventArgs e)
        {
            // The split button's main part starts the curve-extension tool; its menu item opens
            // the length setting instead.
            ToolExtendCurve();
        }

        private void setExtendLengthMenuItem_Click(object sender, EventArgs e)
        {
            ToolCurveExtendSetting();
        }

        public void ToolCurveExtendSetting()
        {
            // The dialog is built on viewer.Drawer, centered on the screen, and shown modally with
            // the viewer as owner.
            ExtensionLengthDialog dlg = new ExtensionLengthDialog(viewer.Drawer)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            dlg.ShowDialog(viewer);
        }

        private void gridTSSButton_ButtonClick(object sender, EventArgs e)
        {
            // This toggles the background grid without an explicit state, unlike
            // DisplayBackgroundGrid, which sets visibility from its argument.
            this.viewer.SwitchGrid();
        }

        public void DisplayBackgroundGrid(bool show)
        {
            // Callers use this to set the grid visibility directly instead of toggling it.
            this.viewer.DisplayBackgroundGrid(show);
        }

        private void settingGridTSMenuItem_Click(object sender, EventArgs e)
        {
            ToolSetBKGridSize();
        }

    }
}
