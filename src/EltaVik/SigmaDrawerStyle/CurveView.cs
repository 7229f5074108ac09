/*
 * Curve decorations that are edited in a property grid and stored as XML. Each concrete subclass
 * supplies a caption (TypeName) and a CurveStyleType. The XmlInclude list lets XmlSerializer write
 * and read them through the abstract base using xsi:type, so a new subclass must be added to that
 * list. Colours are marked XmlIgnore and saved as ARGB integers through hidden companion
 * properties. Geo, the drawing context, is never serialized; Clone copies an object through XML
 * and then attaches the same Geo again.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using EltaVikDrawLib;
using SigmaDrawerElement;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>One curve decoration; its text is &lt;CurveView xsi:type="..."&gt;.</summary>
    [XmlInclude(typeof(CurveStyleBase)), XmlInclude(typeof(CurveProperty)), XmlInclude(typeof(CurveArrowHead)), XmlInclude(typeof(CurveArrowTail))]
    [XmlInclude(typeof(CurveTwoMark)), XmlInclude(typeof(CurveScaleSymbol)), XmlInclude(typeof(CurveFillSymbol)), XmlInclude(typeof(CurveLocation))]
    [XmlInclude(typeof(CurveName)), XmlInclude(typeof(CurveInName)), XmlInclude(typeof(CurveInNameAny)), XmlInclude(typeof(CurveCenterName))]
    [XmlInclude(typeof(CurveEffect))]
    public abstract class CurveView
    {
        /// <summary>
        /// Excluded from XML, so Clone sets it by hand.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public EltaVikXY Geo { get; set; }

        [Browsable(false), XmlIgnore]
        public abstract string TypeName { get; }

        [Browsable(false), XmlIgnore]
        public abstract CurveStyleType StyleType { get; }

        public CurveView Clone()
        {
            // The XML round trip makes a deep copy of everything the serializer writes, colours
            // included through their ARGB properties.
            var copy = DrawerElementHelp.FromXml<CurveView>(SerialXml());
            copy.Geo = Geo;
            return copy;
        }

        public string SerialXml() => DrawerElementHelp.ToXml(this);
    }

    public class CurveProperty : CurveView
    {
        public override string TypeName => "常规";
        public override CurveStyleType StyleType => CurveStyleType.Property;

        [DisplayName("线宽")]
        public double Width { get; set; } = 1;

        [DisplayName("颜色"), XmlIgnore]
        public Color LineColor { get; set; } = Color.Black;

        [Browsable(false), XmlElement("LineColor")]
        public int LineColorArgb { get => LineColor.ToArgb(); set => LineColor = Color.FromArgb(value); }

        /// <summary>
        /// Shows the properties of Base nested under one row.
        /// </summary>
        [DisplayName("线型"), TypeConverter(typeof(ExpandableObjectConverter))]
        public CurveStyleBase Base { get; set; } = new CurveStyleBase();

        [DisplayName("波长")]
        public double WaveT { get; set; }

        [DisplayName("波幅")]
        public double WaveA { get; set; }

        [DisplayName("波数")]
        public int WaveNum { get; set; }

        /// <summary>
        /// Kept separately from the alpha byte inside LineColor's ARGB value.
        /// </summary>
        [DisplayName("透明度")]
        public int Alpha { get; set; }
    }

    /// <summary>Decorations drawn with a symbol of the document.</summary>
    public abstract class CurveSymbolView : CurveView
    {
        /// <summary>
        /// The only store for the symbol name. SymbolName is what gets serialized, and SymbolEditor
        /// is the grid's view of the same object.
        /// </summary>
        private readonly SymbolNameWrapper symbol = new SymbolNameWrapper();

        [Browsable(false)]
        public string SymbolName { get => symbol.SymbolName; set => symbol.SymbolName = value; }

        /// <summary>The stored wrapper, so a chooser that edits it in place changes SymbolName.</summary>
        [DisplayName("符号"), XmlIgnore]
        public SymbolNameWrapper SymbolEditor
        {
            // Refreshes DrawerGeo on every read, so a chooser always sees the current drawing.
            get { symbol.DrawerGeo = Geo; return symbol; }
            // Copies only the name; assigning a null wrapper sets SymbolName to null.
            set => SymbolName = value?.SymbolName;
        }

        [DisplayName("符号尺寸")]
        public PropertySize Size { get; set; } = new PropertySize { Width = 10, Height = 10 };
    }

    public class CurveArrowHead : CurveSymbolView
    {
        public override string TypeName => "首符号";
        public override CurveStyleType StyleType => CurveStyleType.ArrowHead;
    }

    public class CurveArrowTail : CurveSymbolView
    {
        public override string TypeName => "尾符号";
        public override CurveStyleType StyleType => CurveStyleType.ArrowTail;
    }

    public class CurveTwoMark : CurveSymbolView
    {
        public override string TypeName => "双符号";
        public override CurveStyleType StyleType => CurveStyleType.TwoMark;
    }

    public class CurveScaleSymbol : CurveSymbolView
    {
        public override string TypeName => "多符号";
        public override CurveStyleType StyleType => CurveStyleType.ScaleSymbol;

        [DisplayName("步长")]
        public double Step { get; set; } = 100;
    }

    public class CurveFillSymbol : CurveSymbolView
    {
        public override string TypeName => "符号填充";
        public override CurveStyleType StyleType => CurveStyleType.FillSymbol;

        [DisplayName("偏移")]
        public PropertyPoint Delt { get; set; } = new PropertyPoint();

        [DisplayName("间隔")]
        public PropertyPoint Grid { get; set; } = new PropertyPoint(20, 20);

        [DisplayName("缩放")]
        public PropertyPoint Scale { get; set; } = new PropertyPoint(1, 1);
    }

    /// <summary>Decorations that write the curve's name (or its chainage) as text.</summary>
    public abstract class CurveTextView : CurveView
    {
        [DisplayName("文字尺寸")]
        public PropertySize TextSize { get; set; } = new PropertySize { Width = 4, Height = 10 };

        [DisplayName("文字颜色"), XmlIgnore]
        public Color TextColor { get; set; } = Color.Black;

        /// <summary>
        /// The same ARGB pattern as CurveProperty's line colour.
        /// </summary>
        [Browsable(false), XmlElement("TextColor")]
        public int TextColorArgb { get => TextColor.ToArgb(); set => TextColor = Color.FromArgb(value); }
    }

    public class CurveName : CurveTextView
    {
        public override string TypeName => "名字";
        public override CurveStyleType StyleType => CurveStyleType.Name;
    }

    public class CurveInName : CurveTextView
    {
        public override string TypeName => "线中心名字";
        public override CurveStyleType StyleType => CurveStyleType.InName;
    }

    public class CurveInNameAny : CurveTextView
    {
        public override string TypeName => "任意位置名字";
        public override CurveStyleType StyleType => CurveStyleType.InNameAny;

        /// <summary>
        /// The 0-1 range appears only in the caption; the setter accepts any value.
        /// </summary>
        [DisplayName("位置(0-1)")]
        public double Position { get; set; } = 0.5;
    }

    public class CurveCenterName : CurveTextView
    {
        public override string TypeName => "区域中心名字";
        public override CurveStyleType StyleType => CurveStyleType.CenterName;
    }

    public class CurveLocation : CurveTextView
    {
        public override string TypeName => "桩号";
        public override CurveStyleType StyleType => CurveStyleType.Location;

        [DisplayName("步长")]
        public double Step { get; set; } = 100;
    }

    public class CurveEffect : CurveView
    {
        public override string TypeName => "渐变色";
        public override CurveStyleType StyleType => CurveStyleType.Effect;

        [DisplayName("起始颜色"), XmlIgnore]
        public Color StartColor { get; set; } = Color.White;

        /// <summary>
        /// Both gradient ends are stored as ARGB integers, in the same way as the other colours.
        /// </summary>
        [Browsable(false), XmlElement("StartColor")]
        public int StartColorArgb { get => StartColor.ToArgb(); set => StartColor = Color.FromArgb(value); }

        [DisplayName("终止颜色"), XmlIgnore]
        public Color EndColor { get; set; } = Color.Blue;

        [Browsable(false), XmlElement("EndColor")]
        public int EndColorArgb { get => EndColor.ToArgb(); set => EndColor = Color.FromArgb(value); }
    }
}
