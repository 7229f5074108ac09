/*
 * Round-trips the style and element types through their XML text and checks the helpers around
 * them. It covers element XML with a typed element inside, curve and point styles copied as text,
 * and a two-colour gradient sampled at a Z value. It also covers the property sorter's order, a
 * well group laid out from its parameters, and the read-only switch on a surface property. Each
 * test builds its objects directly, with no window.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using EltaVik.SigmaDrawerStyle;
using EltaVik.UCDraw.Drawtool;
using EltaVikDrawLib;
using SigmaDrawerElement;
using Xunit;

namespace UCDraw.Tests
{
    public class ElementStyleTests
    {
        [Fact]
        public void ElementTextFromEngineIsReadBackAndWrittenBack()
        {
            // ElementType carries the enum as its integer. The xsi:type attribute names the
            // concrete element class that Deserialize must create.
            string xml = "<DrawerElementProperty xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">"
                + $"<ElementType>{(int)DrawElementType.Point}</ElementType>"
                + "<Element xsi:type=\"DrawerPoint\"><Name>W1</Name><Layer>井位</Layer><X>100.5</X><Y>-20</Y><Z>1500</Z></Element>"
                + "<PointStyle><Symbol><Width>30</Width><Height>30</Height></Symbol><SymbolName>井</SymbolName></PointStyle>"
                + "</DrawerElementProperty>";

            var p = DrawerElementHelp.Deserialize(xml);
            var pt = Assert.IsType<DrawerPoint>(p.Element);
            Assert.Equal(DrawElementType.Point, p.ElementType);
            Assert.Equal(DrawElementType.Point, pt.ElementType);
            Assert.Equal(("W1", "井位", 100.5, -20.0, 1500.0), (pt.Name, pt.Layer, pt.X, pt.Y, pt.Z));
            Assert.Equal("井", p.PointStyle.SymbolName);

            pt.X = 7;
            // The round trip must carry the changed X, not the value from the first text.
            var back = DrawerElementHelp.Deserialize(DrawerElementHelp.Serialize(p));
            Assert.Equal(7, ((DrawerPoint)back.Element).X);
            // Empty input gives null rather than an exception.
            Assert.Null(DrawerElementHelp.Deserialize(""));
        }

        [Fact]
        public void CopiedStyleTextPastesTheSameCurveAndPointStyles()
        {
            var curve = new CurveProperty { Width = 2.5, LineColor = Color.FromArgb(255, 10, 20, 30) };
            curve.Base.Style = 2048;
            var style = new DrawerStyle
            {
                CurveStyle = new DrawerCurveStyle { Properties = { curve, new CurveFillSymbol { SymbolName = "砂" } } },
                PontStyle = new DrawerPointStyle { AlignHorizion = 2 },
            };

            // The two Properties entries have different types; both must come back in order and as
            // their own types.
            var pasted = new DrawerStyle().DeserialXml(style.SerialXml());

            var c = Assert.IsType<CurveProperty>(pasted.CurveStyle.Properties[0]);
            // Colours are compared through ToArgb because Color equality also compares whether a
            // colour is named.
            Assert.Equal((2.5, 2048, Color.FromArgb(255, 10, 20, 30).ToArgb()), (c.Width, c.Base.Style, c.LineColor.ToArgb()));
            Assert.Equal("砂", Assert.IsType<CurveFillSymbol>(pasted.CurveStyle.Properties[1]).SymbolName);
            Assert.Equal(2, pasted.PontStyle.AlignHorizion);
        }

        [Fact]
        public void GradientTemplateGivesTheColourOfAZValue()
        {
            var t = new GradientColorTemplate { Name = "t" };
            t.AddColor(255, 0, 0, 0);
            t.AddColor(0, 0, 255, 0);
            t.CreateZAverage(0, 100, 0);

            var stops = t.Generate(1000, 2000);
            Assert.Equal(new[] { 1000.0, 2000.0 }, stops.Select(s => s.Z));

            var mid = t.Generate(1000, 2000, new[] { 1500.0 }).Single();
            // With blending, 1500 lies halfway between the stops at 1000 and 2000. Red falls from
            // 255 and blue rises from 0, both meeting at 127.5, which rounds to 128.
            Assert.Equal((128, 0, 128), (mid.R, mid.G, mid.B));

            t.EnableAllContinue(false);
            mid = t.Generate(1000, 2000, new[] { 1500.0 }).Single();
            // With blending switched off, the same Z takes the lower stop's colour unchanged.
            Assert.Equal((255, 0, 0), (mid.R, mid.G, mid.B));
        }

        [Fact]
        public void PropertySorterListsPropertiesInTheirOrder()
        {
            var sorter = new global::SigmaDrawerStyle.PropertySorter();
            // GetProperties is called as a type converter would be, with no context and no
            // attribute filter.
            var names = sorter.GetProperties(null, new WellGroupCreateParameter(), null).Cast<PropertyDescriptor>().Select(p => p.Name).ToList();

            Assert.True(names.IndexOf("FontHeight") < names.IndexOf("SymbolSize"));
            Assert.True(names.IndexOf("SymbolSize") < names.IndexOf("OffsetColor"));
            Assert.True(names.IndexOf("SymbolEnd") < names.IndexOf("BranchCountRight"));
        }

        [Fact]
        public void WellGroupIsPlacedAtTheWellAndSurfaceRulerLocks()
        {
            var parameter = new WellGroupCreateParameter { WellName = "G1", WellX = 1000, WellY = 2000, BranchCountRight = 1, BranchCountLeft = 0, BranchDistanceRight = 50, BranchLength = 300 };
            var group = new WellGroupCaculator().CreateWellGroup(parameter);
            var branch = group.WellBranches.Single();
            // The right branch starts 50 to the right of the well, at x 1050, and runs 300 further
            // to x 1350 at the well's y.
            Assert.Equal((1050.0, 2000.0, 1350.0), (branch.PointStart.X, branch.PointStart.Y, branch.PointEnd.X));
            Assert.IsType<WellGroupParameter>(group.Parameter);

            var surface = new DrawerSurface();
            PropertyHelp.SetPropertyReadOnly(surface, "RulerNumber", true);
            Assert.True(TypeDescriptor.GetProperties(surface)["RulerNumber"].IsReadOnly);
            PropertyHelp.SetPropertyReadOnly(surface, "RulerNumber", false);
            Assert.False(TypeDescriptor.GetProperties(surface)["RulerNumber"].IsReadOnly);
        }
    }
}
