/*
 * Holds the styles that describe how curves and points are drawn, each written to and read from
 * XML through DrawerElementHelp, plus small value types the property grid expands.
 * DrawerPointStyle shows its settings in grid categories and keeps the symbol name inside a
 * SymbolNameWrapper. The wrapper is given the current document each time the symbol editor reads
 * it. Hidden, XmlIgnore aliases give code float sizes and a second name for the text size. The
 * file also declares delegate types for visibility changes, main-frame info and tip messages.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using EltaVikDrawLib;
using SigmaDrawerElement;

namespace EltaVik.SigmaDrawerStyle
{
    public delegate void ChangeControlVisible(object sender, bool visible);

    public delegate void MainFrameHandle(string info);

    public delegate void MainTipMessageHandler(string message);

    /// <summary>A layer's (or clipboard's) curve and point decorations.</summary>
    public class DrawerStyle
    {
        public DrawerCurveStyle CurveStyle { get; set; }

        public DrawerPointStyle PontStyle { get; set; }

        public string SerialXml() => DrawerElementHelp.ToXml(this);

        /// <summary>
        /// Returns a new object read from the text and leaves this instance unchanged.
        /// </summary>
        public DrawerStyle DeserialXml(string xml) => DrawerElementHelp.FromXml<DrawerStyle>(xml);

        /// <summary>Sets CurveStyle from a DrawerCurveStyle text.</summary>
        public void DeserializeCurve(string xml) => CurveStyle = DrawerElementHelp.FromXml<DrawerCurveStyle>(xml);

        /// <summary>Sets PontStyle from a DrawerPointStyle text.</summary>
        public void DeserializePoint(string xml) => PontStyle = DrawerElementHelp.FromXml<DrawerPointStyle>(xml);
    }

    public class DrawerCurveStyle
    {
        public string Name { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add views without a null check.
        /// </summary>
        public List<CurveView> Properties { get; set; } = new List<CurveView>();

        public string SerialXml() => DrawerElementHelp.ToXml(this);
    }

    /// <summary>Point decoration: name text, symbol and Z value.</summary>
    public class DrawerPointStyle
    {
        [Browsable(false)]
        public string Name { get; set; }

        [Category("文本"), DisplayName("文字尺寸")]
        public PropertySize Text { get; set; } = new PropertySize();

        [Category("文本"), DisplayName("水平对齐")]
        public int AlignHorizion { get; set; }

        [Category("文本"), DisplayName("垂直对齐")]
        public int AlignVertical { get; set; }

        [Category("文本"), DisplayName("偏移")]
        public PropertyPoint Offset { get; set; } = new PropertyPoint();

        /// <summary>
        /// Only the wrapper's name is backed by a saved property: SymbolName reads and writes
        /// through it, while SymbolEditor is XmlIgnore, so the XML keeps just the string.
        /// </summary>
        private readonly SymbolNameWrapper symbol = new SymbolNameWrapper();

        [Category("符号"), DisplayName("符号名")]
        public string SymbolName { get => symbol.SymbolName; set => symbol.SymbolName = value; }

        [Browsable(false), XmlIgnore]
        public SymbolNameWrapper SymbolEditor
        {
            // Each read stamps the current Geo on the wrapper, so the symbol chooser sees the
            // document set last. Setting stores only the name, and a null wrapper sets it to null.
            get { symbol.DrawerGeo = Geo; return symbol; }
            set => SymbolName = value?.SymbolName;
        }

        [Category("符号"), DisplayName("符号尺寸")]
        public PropertySize Symbol { get; set; } = new PropertySize();

        [Category("Z值"), DisplayName("显示Z值")]
        public bool ShowZ { get; set; }

        [Category("Z值"), DisplayName("小数位数")]
        public int ZDecimal { get; set; } = 2;

        /// <summary>
        /// Same object as Text; XmlIgnore keeps it from being written a second time.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public PropertySize TextSize { get => Text; set => Text = value; }

        [Browsable(false), XmlIgnore]
        public SizeF SymbolSize
        {
            // The double sizes are narrowed to float, so precision beyond float is lost.
            get => new SizeF((float)Symbol.Width, (float)Symbol.Height);
            // Replaces the PropertySize rather than changing it, carrying FixScale over: setting 8
            // x 12 on a fixed-scale symbol gives Width 8, Height 12, FixScale true.
            set => Symbol = new PropertySize { Width = value.Width, Height = value.Height, FixScale = Symbol.FixScale };
        }

        [Browsable(false), XmlIgnore]
        public EltaVikXY Geo { get; set; }

        public DrawerPointStyle Clone()
        {
            // Copies by writing to XML and reading back, so the nested size and offset objects are
            // new instances. Geo is XmlIgnore, so the next line copies that reference by hand.
            var copy = DrawerElementHelp.FromXml<DrawerPointStyle>(SerialXml());
            copy.Geo = Geo;
            return copy;
        }

        public string SerialXml() => DrawerElementHelp.ToXml(this);
    }

    /// <summary>
    /// ExpandableObjectConverter lets the grid show X and Y as sub-rows; the collapsed row shows
    /// ToString, e.g. "3, 4".
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PropertyPoint
    {
        public PropertyPoint() { }

        public PropertyPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public override string ToString() => $"{X}, {Y}";
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PropertySize
    {
        [DisplayName("宽度")]
        public double Width { get; set; }

        [DisplayName("高度")]
        public double Height { get; set; }

        [DisplayName("固定比例")]
        public bool FixScale { get; set; }

        /// <summary>
        /// Collapsed text in the grid, e.g. "10 x 5".
        /// </summary>
        public override string ToString() => $"{Width} x {Height}";
    }

    /// <summary>A symbol name with the document it is chosen from, edited with the symbol chooser.</summary>
    [Editor(typeof(global::UCDraw.Editor.MarkEditor), typeof(UITypeEditor))]
    public class SymbolNameWrapper
    {
        public string SymbolName { get; set; }

        [Browsable(false), XmlIgnore]
        public EltaVikXY DrawerGeo { get; set; }

        /// <summary>
        /// A null name shows as blank text rather than failing.
        /// </summary>
        public override string ToString() => SymbolName ?? string.Empty;
    }
}
