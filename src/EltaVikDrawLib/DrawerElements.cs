/*
 * Defines objects shown in the property grid: Category and DisplayName attributes group and title
 * each row, Browsable(false) hides a property, and expandable converters open nested values.
 * DrawerSurface holds the colour ramp, Z range and ruler settings of a grid surface. The three
 * point-style row classes keep no values of their own; each property reads and writes the
 * DrawerPointStyle passed to the constructor, so edits in any row land on that one object.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using EltaVik.SigmaDrawerStyle;
using EltaVik.SigmaDrawerUtil;

namespace EltaVikDrawLib
{
    public class DrawerPline : global::SigmaDrawerElement.ElementBase
    {
        /// <summary>One "x,y" pair per line.</summary>
        [Browsable(false)]
        public string Coordinate { get; set; }
    }

    /// <summary>Grid surface: colour ramp, Z range and colour ruler.</summary>
    public class DrawerSurface : global::SigmaDrawerElement.ElementBase
    {
        /// <summary>
        /// Starts true, while the ruler's numeric settings start at 0.
        /// </summary>
        [Category("色标"), DisplayName("自动更新")]
        public bool AutoUpdate { get; set; } = true;

        [Category("色标"), DisplayName("颜色")]
        public GradientColors Items { get; set; } = new GradientColors();

        [Category("色标"), DisplayName("Z范围")]
        public ZRange RangeZ { get; set; } = new ZRange();

        [Category("标尺"), DisplayName("标尺Z范围")]
        public ZRange RulerRangeZ { get; set; } = new ZRange();

        [Category("标尺"), DisplayName("位置")]
        public PropertyPoint Point { get; set; } = new PropertyPoint();

        [Category("标尺"), DisplayName("尺寸")]
        public PropertySize RulerSize { get; set; } = new PropertySize();

        [Category("标尺"), DisplayName("文字高度")]
        public double RulerTextHeight { get; set; }

        [Category("标尺"), DisplayName("刻度数")]
        public int RulerNumber { get; set; }

        [Category("标尺"), DisplayName("小数位数")]
        public int RulerDF { get; set; }

        [Category("标尺"), DisplayName("反向")]
        public bool RulerStyleReverse { get; set; }

        /// <summary>
        /// Replaces the colour ramp with the given object as is.
        /// </summary>
        public void SetColors(GradientColors colors)
        {
            Items = colors;
        }

        /// <summary>
        /// The converter lets the grid unfold Zmin and Zmax as child rows; the collapsed row shows
        /// ToString, e.g. Zmin 0 and Zmax 250 read "0 ~ 250".
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class ZRange
        {
            public double Zmin { get; set; }

            public double Zmax { get; set; }

            public override string ToString() => $"{Zmin} ~ {Zmax}";
        }
    }

    /// <summary>Base line type of a curve style (Style bit flags, e.g. 2048 wave line).</summary>
    public class CurveStyleBase : CurveView
    {
        /// <summary>
        /// Row caption and kind that identify this style in the grid.
        /// </summary>
        public override string TypeName => "线型";
        public override CurveStyleType StyleType => CurveStyleType.Base;

        [DisplayName("线型标志")]
        public int Style { get; set; }

        /// <summary>
        /// The grid's collapsed row shows the raw flag number, e.g. 2048.
        /// </summary>
        public override string ToString() => Style.ToString();
    }

    /// <summary>
    /// Members take 0 to 12 in declaration order, so inserting one shifts the value of every later
    /// member.
    /// </summary>
    public enum CurveStyleType
    {
        Base,
        Property,
        ArrowHead,
        ArrowTail,
        TwoMark,
        ScaleSymbol,
        FillSymbol,
        Location,
        Name,
        InName,
        InNameAny,
        CenterName,
        Effect,
    }

    /// <summary>Text row of a point decoration in the property panel.</summary>
    public class DrawerPointStyleText
    {
        /// <summary>
        /// Keeps the style it edits; the row holds no copy, so it always reflects that object's
        /// current values.
        /// </summary>
        public DrawerPointStyleText(DrawerPointStyle pointStyle) { PointStyle = pointStyle; }

        /// <summary>
        /// Hidden so the grid does not list the back reference as a row.
        /// </summary>
        [Browsable(false)]
        public DrawerPointStyle PointStyle { get; }

        [DisplayName("文字尺寸")]
        public PropertySize Text { get => PointStyle.Text; set => PointStyle.Text = value; }

        [DisplayName("水平对齐")]
        public int AlignHorizion { get => PointStyle.AlignHorizion; set => PointStyle.AlignHorizion = value; }

        [DisplayName("垂直对齐")]
        public int AlignVertical { get => PointStyle.AlignVertical; set => PointStyle.AlignVertical = value; }

        [DisplayName("偏移")]
        public PropertyPoint Offset { get => PointStyle.Offset; set => PointStyle.Offset = value; }
    }

    /// <summary>Symbol row of a point decoration in the property panel.</summary>
    public class DrawerPointStyleSymbol
    {
        /// <summary>
        /// Same pass-through shape as the text row, over the symbol name and size.
        /// </summary>
        public DrawerPointStyleSymbol(DrawerPointStyle pointStyle) { PointStyle = pointStyle; }

        [Browsable(false)]
        public DrawerPointStyle PointStyle { get; }

        [DisplayName("符号")]
        public SymbolNameWrapper SymbolEditor { get => PointStyle.SymbolEditor; set => PointStyle.SymbolEditor = value; }

        [DisplayName("符号尺寸")]
        public PropertySize Symbol { get => PointStyle.Symbol; set => PointStyle.Symbol = value; }
    }

    /// <summary>Z value row of a point decoration in the property panel.</summary>
    public class DrawerPointStyleZValue
    {
        /// <summary>
        /// Same pass-through shape, over whether the Z value is shown and with how many decimals.
        /// </summary>
        public DrawerPointStyleZValue(DrawerPointStyle pointStyle) { PointStyle = pointStyle; }

        [Browsable(false)]
        public DrawerPointStyle PointStyle { get; }

        [DisplayName("显示Z值")]
        public bool ShowZ { get => PointStyle.ShowZ; set => PointStyle.ShowZ = value; }

        [DisplayName("小数位数")]
        public int ZDecimal { get => PointStyle.ZDecimal; set => PointStyle.ZDecimal = value; }
    }
}
