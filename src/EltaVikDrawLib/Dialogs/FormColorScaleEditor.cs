/*
 * Edits the Z bounds of the colour ruler on the engine's selected surface and writes the element
 * back when OK passes the checks. Nothing is changed if the selection is not a surface or the
 * bounds are not increasing.
 */
using SigmaDrawerElement;
using Drawer = UCDraw.Drawer;

namespace EltaVikDrawLib
{
    /// <summary>色标区间调整: sets the Z range the selected surface's colour ruler spans.</summary>
    public class FormColorScaleEditor : Form
    {
        public FormColorScaleEditor(Drawer drawer)
        {
            string json = string.Empty;
            long position = 0;
            // Fills json and position with the selected element; position is needed to write it
            // back.
            drawer.Geo.SelectGetElement(ref json, ref position);
            var prop = DrawerElementHelp.Deserialize(json);
            var surface = prop?.Element as DrawerSurface;
            var zmin = DialogLayout.Number(0, 4);
            var zmax = DialogLayout.Number(0, 4);
            if (surface != null)
            {
                zmin.Value = (decimal)surface.RulerRangeZ.Zmin;
                zmax.Value = (decimal)surface.RulerRangeZ.Zmax;
            }
            DialogLayout.Build(this, "色标区间调整", ("最小值:", zmin), ("最大值:", zmax));
            // shown modeless (Drawer.editColorList), where a DialogResult button does not close the form
            foreach (var b in new[] { (Button)AcceptButton, (Button)CancelButton }) b.Click += (s, e) => Close();
            // The apply step lives inside the check: when both values pass, the ruler range is
            // written, AutoUpdate turned off, and the element set back with its own data range; a
            // null result lets the form close.
            DialogLayout.Validate(this, () =>
            {
                if (surface == null)
                    return "未选中曲面";
                if (zmax.Value <= zmin.Value)
                    return "最大值必须大于最小值";
                var range = surface.RulerRangeZ;
                range.Zmin = (double)zmin.Value;
                range.Zmax = (double)zmax.Value;
                surface.RulerRangeZ = range;
                surface.AutoUpdate = false;
                if (drawer.Geo.SelectSetElement(DrawerElementHelp.Serialize(prop), position, false, surface.RangeZ.Zmin, surface.RangeZ.Zmax))
                    drawer.ReDraw();
                return null;
            });
        }
    }
}
