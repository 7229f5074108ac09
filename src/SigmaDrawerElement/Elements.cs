using System.ComponentModel;
using System.Xml.Serialization;
using EltaVikDrawLib;
using EltaVik.SigmaDrawerStyle;

namespace SigmaDrawerElement
{
    public enum DrawerElementType
    {
        None = 0,
        WnvRange = 1,
    }

    /// <summary>Base of the elements carried in DrawerElementProperty.Element.</summary>
    [XmlInclude(typeof(DrawerPoint)), XmlInclude(typeof(DrawerText)), XmlInclude(typeof(DrawerWellGroup))]
    [XmlInclude(typeof(DrawerPline)), XmlInclude(typeof(DrawerSurface)), XmlInclude(typeof(EltaVik.SigmaDrawerElement.DrawerProportion))]
    public abstract class ElementBase
    {
        [Category("\t基本"), DisplayName("名称")]
        public string Name { get; set; }

        [Category("\t基本"), DisplayName("图层"), ReadOnly(true)]
        public string Layer { get; set; }

        [XmlIgnore, Browsable(false)]
        public DrawElementType ElementType { get; set; }
    }

    public class DrawerPoint : ElementBase
    {
        public DrawerPoint() { }

        public DrawerPoint(string name, double x, double y, double z, double angle)
        {
            Name = name;
            X = x;
            Y = y;
            Z = z;
            Angle = angle;
        }

        [Category("坐标"), DisplayName("X")]
        public double X { get; set; }

        [Category("坐标"), DisplayName("Y")]
        public double Y { get; set; }

        [Category("坐标"), DisplayName("Z")]
        public double Z { get; set; }

        [Category("坐标"), DisplayName("角度")]
        public double Angle { get; set; }
    }

    public class DrawerText : ElementBase
    {
        [Category("文本"), DisplayName("内容")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public TxString String { get; set; } = new TxString();

        [Category("坐标"), DisplayName("位置")]
        public PropertyPoint Coordinate { get; set; } = new PropertyPoint();

        [Category("文本"), DisplayName("高度")]
        public double Height { get; set; }

        [Category("文本"), DisplayName("宽度")]
        public double Width { get; set; }

        [Category("文本"), DisplayName("颜色"), XmlIgnore]
        public Color LineColor { get; set; } = Color.Black;

        [Browsable(false), XmlElement("LineColor")]
        public int LineColorArgb { get => LineColor.ToArgb(); set => LineColor = Color.FromArgb(value); }

        [Browsable(false)]
        public LogFont NameFont { get; set; } = new LogFont();

        [Browsable(false), XmlIgnore]
        public Font TextFont { get; set; }

        /// <summary>Set by the engine when several texts are selected; edits then go to all of them.</summary>
        [Browsable(false)]
        public bool IsMultiSelectMode { get; set; }

        public class TxString
        {
            [DisplayName("行")]
            public List<TxsItem> Items { get; set; } = new List<TxsItem>();

            public override string ToString() => string.Join(" ", Items.Select(i => i.Value));

            public class TxsItem
            {
                public string Value { get; set; }

                public override string ToString() => Value;
            }
        }
    }

    /// <summary>Well point with branches; branch points are relative to the well until Offset moves them.</summary>
    public class DrawerWellGroup : ElementBase
    {
        [Category("坐标"), DisplayName("X")]
        public double X { get; set; }

        [Category("坐标"), DisplayName("Y")]
        public double Y { get; set; }

        [Category("坐标"), DisplayName("Z")]
        public double Z { get; set; }

        [Category("井组参数"), DisplayName("参数")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WellGroupParameter Parameter { get; set; } = new WellGroupParameter();

        [Browsable(false)]
        public List<WellBranch> WellBranches { get; set; } = new List<WellBranch>();

        [Browsable(false)]
        public DrawerPointStyle WellPointStyle { get; set; }

        public void Offset(double dx, double dy)
        {
            X += dx;
            Y += dy;
            foreach (var branch in WellBranches)
            {
                foreach (var pt in new[] { branch.PointStart, branch.PointEnd })
                {
                    pt.X += dx;
                    pt.Y += dy;
                }
            }
        }
    }

    public class WellBranch
    {
        public DrawerPoint PointStart { get; set; } = new DrawerPoint();

        public DrawerPoint PointEnd { get; set; } = new DrawerPoint();

        public List<DrawerPointStyle> PointStyles { get; set; }

        public List<DrawerCurveStyle> LineStyles { get; set; }
    }

    public class WellGroupParameter
    {
        [Category("\t\t井组参数"), DisplayName("右侧分支数"), SigmaDrawerStyle.PropertyOrder(11)]
        public int BranchCountRight { get; set; } = 2;

        [Category("\t\t井组参数"), DisplayName("左侧分支数"), SigmaDrawerStyle.PropertyOrder(12)]
        public int BranchCountLeft { get; set; } = 2;

        [Category("\t\t井组参数"), DisplayName("右侧距离"), SigmaDrawerStyle.PropertyOrder(13)]
        public double BranchDistanceRight { get; set; } = 100;

        [Category("\t\t井组参数"), DisplayName("左侧距离"), SigmaDrawerStyle.PropertyOrder(14)]
        public double BranchDistanceLeft { get; set; } = 100;

        [Category("\t\t井组参数"), DisplayName("分支长度"), SigmaDrawerStyle.PropertyOrder(15)]
        public double BranchLength { get; set; } = 500;

        [Category("\t\t井组参数"), DisplayName("分支间距"), SigmaDrawerStyle.PropertyOrder(16)]
        public double BranchSpace { get; set; } = 100;

        [Category("\t\t井组参数"), DisplayName("旋转角度"), SigmaDrawerStyle.PropertyOrder(17)]
        public double BranchAngle { get; set; }

        [Browsable(false)]
        public DrawerPoint WellPoint { get; set; } = new DrawerPoint();

        /// <summary>A plain WellGroupParameter copy (also of a subclass), so it stays serializable.</summary>
        public WellGroupParameter Clone()
        {
            var p = new WellGroupParameter();
            p.BranchCountRight = BranchCountRight;
            p.BranchCountLeft = BranchCountLeft;
            p.BranchDistanceRight = BranchDistanceRight;
            p.BranchDistanceLeft = BranchDistanceLeft;
            p.BranchLength = BranchLength;
            p.BranchSpace = BranchSpace;
            p.BranchAngle = BranchAngle;
            p.WellPoint = new DrawerPoint(WellPoint.Name, WellPoint.X, WellPoint.Y, WellPoint.Z, WellPoint.Angle) { Layer = WellPoint.Layer };
            return p;
        }

        public override string ToString() => $"{BranchCountRight}+{BranchCountLeft}";
    }

    /// <summary>Colour shown with its swatch and the colour editor only (no named-colour list).</summary>
    public class PropertyColorIndicatorConvert : ColorConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => false;
    }
}
