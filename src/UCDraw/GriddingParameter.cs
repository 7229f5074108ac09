/*
 * Carries the settings for one gridding run and writes them to disk. It extends
 * GridCreateParameter and redeclares several base properties with new, so they can carry
 * property-grid attributes while still reading and writing base storage. Settings the grid should
 * not show are hidden. WriteData turns FilePath into a path under DataRootPath, writes the
 * settings as sectioned key=value text, then calls WriteTemplate to put a .merge file beside it.
 */
using Construction.BatchCreateMap;
using EltaVik.SigmaDrawerStyle.Converter;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Convert = System.Convert;

namespace UCDraw
{
    /// <summary>
    /// 网格化数据参数类 (以before开头的属性保存准备网格化的数据结构）
    /// </summary>
    public class GriddingParameter : GridCreateParameter
    {

        #region 数据选择
        /// <summary>
        /// The leading tab characters change where a category or name falls when the grid sorts
        /// alphabetically; in an ordinal sort, more leading tabs put an entry earlier.
        /// </summary>
        [Category("\t\t\t\t数据选择")]
        [DisplayName("\t\t\t\t\t井点")]
        [Browsable(true)]
        [ReadOnly(false)]
        public DropdownPropertyWrapper WellColumns { get; set; } = new DropdownPropertyWrapper();
        #endregion

        #region 构造函数

        public GriddingParameter()
        {

        }

        /// <summary>
        /// base(other) runs first; the assignments below then copy the settings this class declares
        /// or redeclares, and the redeclared ones land in base storage through their accessors.
        /// </summary>
        public GriddingParameter(GriddingParameter other) : base(other)
        {
            // A null source skips the copies below.
            if (other == null) return;

            this.Faultage = other.Faultage;
            this.WellColumns = other.WellColumns;
            this.Input = other.Input;
            this.DataType = other.DataType;
            this.CreateType = other.CreateType;
            this.AddOtherData = other.AddOtherData;
            // OutLineZ here is this class's own auto-property, so this copy does not reach the
            // base member of the same name.
            this.OutLineZ = other.OutLineZ;
            this.IsOutLineZ = other.IsOutLineZ;
        }

        public GriddingParameter Clone()
        {
            return new GriddingParameter(this);
        }

        public GriddingParameter(string filePath)
        {
            this.FilePath = filePath;
        }
        #endregion

        #region 属性
        [Category("\t\t\t\t数据选择")]
        [DisplayName("\t\t\t断层")]
        [ReadOnly(false)]
        public new string Faultage { get => base.Faultage; set => base.Faultage = value; }


        [Category("\t\t\t\t数据选择")]
        [DisplayName("\t\t\t\t散点")]
        [Browsable(true)]
        [ReadOnly(false)]
        public new string Input { get => base.Input; set => base.Input = value; }

        [Category("\t\t\t\t数据选择")]
        [DisplayName("\t\t边界")]
        [Browsable(true)]
        [ReadOnly(false)]
        public new string Outline { get => base.Outline; set => base.Outline = value; }

        [Category("\t\t\t\t数据选择")]
        [DisplayName("\t选择成图数据")]
        [Browsable(true)]
        [ReadOnly(false)]
        public GraphDataType DataType { get; set; }

        /// <summary>
        /// EnumTypeConverter makes the grid show and accept each algorithm's Description text
        /// instead of its member name.
        /// </summary>
        [Category("计算参数")]
        [DisplayName("网格化\t\t算法")]
        [TypeConverter(typeof(EnumTypeConverter))]
        public new ModelCreateType CreateType { get => base.CreateType; set => base.CreateType = value; }

        [Category("其它数据")]
        [DisplayName("自动添加附加数据")]
        [Browsable(true)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool AddOtherData { get; set; }
        #endregion

        #region 界面上不需要显示的属性
        [Browsable(false)]
        public new double ConvergentFillValue { get => base.ConvergentFillValue; set => base.ConvergentFillValue = value; }
        [Browsable(false)]
        public new double ConvergentRadius { get => base.ConvergentRadius; set => base.ConvergentRadius = value; }
        [Browsable(false)]
        public new ConverType IsConverType { get => base.IsConverType; set => base.IsConverType = value; }

        [Browsable(false)]
        public new ConverType IsAddSlantWell { get => base.IsAddSlantWell; set => base.IsAddSlantWell = value; }

        /// <summary>
        /// Unlike its neighbours, this is an auto-property with its own backing field. Code holding
        /// a GridCreateParameter reference reads the base OutLineZ, while WriteData, compiled in
        /// this class, writes this one.
        /// </summary>
        [Browsable(false)]
        public new double OutLineZ { get; set; }

        [Browsable(false)]
        public ConverType IsOutLineZ { get; set; }
        #endregion

        /// <summary>
        /// 读取参数文件并解析
        /// </summary>
        /// <returns></returns>
        public bool ReadData()
        {
            return false;
        }

        /// <summary>
        /// 从字符串中得到相应的数据值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input">字符串类数据</param>
        /// <returns></returns>
        private T GetVauleByType<T>(string input)
        {
            // Maps a setting's text to a value of type T; a type not handled below yields
            // default(T).
            object result = (T)default;
            if (typeof(T) == typeof(double))
            {
                if (string.IsNullOrWhiteSpace(input))
                {
                    result = (double)0;
                }
                else
                {
                    result = Convert.ToDouble(input);
                }
            }

            else if (typeof(T) == typeof(ConverType))
            {
                // Only an exact match gives Yes; any other text, including one with extra spaces,
                // gives No, and a null input throws at Equals.
                if (input.Equals("是"))
                {
                    result = ConverType.Yes;
                }
                else
                {
                    result = ConverType.No;
                }
            }

            else if (typeof(T) == typeof(ConverLableType))
            {
                if (input.Equals("是"))
                {
                    result = ConverLableType.Yes;
                }
                else if (input.Equals("与网格同步"))
                {
                    result = ConverLableType.V2Grid;
                }
                else
                {
                    result = ConverType.No;
                }
            }

            else if (typeof(T) == typeof(ConverGridType))
            {
                if (input.Equals("抹平"))
                {
                    result = ConverGridType.Flat;
                }
                else if (input.Equals("剔除"))
                {
                    result = ConverGridType.Delete;
                }
                else
                {
                    result = ConverType.No;
                }
            }

            return (T)result;
        }

        /// <summary>
        /// 把参数写入文件
        /// </summary>
        /// <returns></returns>
        public bool WriteData()
        {
            string filePath = FilePath;


            // A null or empty path writes nothing and returns false.
            if (string.IsNullOrEmpty(filePath)) return false;

            // 生成参数文件
            if (!FilePath.StartsWith(DataRootPath))
            {
                // A path not already starting with DataRootPath is treated as relative. With
                // DataRootPath Root and FilePath sub\p.txt, both filePath and FilePath become
                // Root\sub\p.txt, and the sub folder is created if it is missing. A path already
                // under the root is used as is, with no folder created.
                filePath = Path.Combine(DataRootPath, FilePath);
                FilePath = filePath;
                string strFileDir = Directory.GetParent(FilePath).FullName;
                if (!Directory.Exists(strFileDir))
                {
                    Directory.CreateDirectory(strFileDir);
                }
            }
            // The file is overwritten, not appended to, and uses the platform default encoding.
            using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default))
            {
                // Lines end with a bare \n and numbers use the current culture. Enum settings are
                // written by member name, except createType, which is written as its integer. Some
                // keys keep a space before the equals sign, and outType, outMinValue and
                // outMaxValue appear in both [curve] and [model], so a reader must track the
                // section.
                string content =
                    $"[pages]\n" +
                    $"input={Input}\n" +
                    $"output={Output}\n" +
                    $"faultage={Faultage}\n" +
                    $"outline={Outline}\n" +
                    $"contour={Contour}\n" +
                    $"smooth={Smooth}\n" +
                    $"m={M}\n" +
                    $"n={N}\n" +
                    $"times={Times}\n" +
                    $"xmin={XMin}\n" +
                    $"ymin={YMin}\n" +
                    $"xmax={XMax}\n" +
                    $"ymax={YMax}\n" +
                    $"auto={Auto}\n" +
                    $"zmin={ZMin}\n" +
                    $"zmax={ZMax}\n" +
                    $"[curve]\n" +
                    $"curveSpace={CurveSpace}\n" +
                    $"lableSpace={LableSpace}\n" +
                    $"outType ={IsLableOutType}\n" +
                    $"outMinValue ={LableOutMinValue}\n" +
                    $"outMaxValue ={LableOutMaxValue}\n" +
                    $"IsOutLineZ ={IsOutLineZ}\n" +
                    $"OutLineZ ={OutLineZ}\n" +
                    $"[model]\n" +
                    $"outType ={IsModelOutType}\n" +
                    $"outMinValue ={ModelOutMinValue}\n" +
                    $"outMaxValue ={ModelOutMaxValue}\n" +
                    $"[other]\n" +
                    $"createType={(int)CreateType}\n" +
                    $"[conver]\n" +
                    $"converType={IsConverType}\n" +
                    $"convergentFillValue ={ConvergentFillValue}\n" +
                    $"convergentRadius ={ConvergentRadius}";

                sw.Write(content);
            }

            // 生成图幅文件
            WriteTemplate();

            return true;
        }

        public bool WriteTemplate()
        {
            string filePath = FilePath;
            string strFileName = Path.GetFileNameWithoutExtension(filePath);
            string strDir = Path.GetDirectoryName(filePath);
            // The template takes the parameter file's name with a .merge extension in the same
            // folder, so Root\sub\p.txt gives Root\sub\p.merge.
            string strAbsoulute = Path.Combine(strDir, strFileName + ".merge");
            XmlWriterSettings xmlWriterSetting = new XmlWriterSettings();
            xmlWriterSetting.Indent = true;//设置自动换行
            xmlWriterSetting.IndentChars = "    ";
            xmlWriterSetting.NewLineChars = "\r\n";//设置换行复位字符
            xmlWriterSetting.Encoding = Encoding.Default;

            try
            {

                MemoryStream stream = new MemoryStream();
                using (var writer = System.Xml.XmlWriter.Create(stream, xmlWriterSetting))
                {
                    var namespaces = new XmlSerializerNamespaces();
                    namespaces.Add(string.Empty, string.Empty);

                }
                // The buffered bytes are decoded with the default encoding and written over any
                // existing .merge file in that same encoding.
                string xmlText = Encoding.Default.GetString(stream.ToArray());

                System.IO.File.WriteAllText(strAbsoulute, xmlText, Encoding.Default);
            }
            catch (Exception)
            {

            }
            // Any exception above is swallowed, so true is returned whether or not the file was
            // written.
            return true;
        }


    }
}
