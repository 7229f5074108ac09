using EltaVikDrawLib;
using SigmaDrawerElement;

namespace UCDraw.Drawtool
{
    /// <summary>显示坐标: the coordinate list of the selected element, read-only.</summary>
    public class CoordinateDialog : Form
    {
        public CoordinateDialog(Drawer drawer)
        {
            string json = string.Empty;
            long position = 0;
            drawer.Geo.SelectGetElement(ref json, ref position);
            var element = DrawerElementHelp.Deserialize(json)?.Element;
            string text;
            if (element is DrawerPoint point)
                text = $"{point.X},{point.Y},{point.Z}";
            else if (element is DrawerText label)
                text = $"{label.Coordinate.X},{label.Coordinate.Y}";
            else if (element is DrawerPline line)
                text = line.Coordinate;
            else
                text = "未选中图元";
            var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Width = 360, Height = 260, Text = text };
            DialogLayout.Build(this, "坐标", (null, box));
        }
    }
}
