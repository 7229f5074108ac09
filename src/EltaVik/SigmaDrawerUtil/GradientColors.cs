/*
 * Wraps a list of gradient colour stops so that a property grid edits it through a modal dialog.
 * The editor takes the Z range from the DrawerSurface being edited and opens FrmPointZColor with
 * it. On OK with a non-null result, it replaces the list and invokes DrawerUpdateEvent so the
 * owner can react. The same object is returned, so the grid sees no new value, only changed
 * contents.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using EltaVik.SigmaDrawerStyle;

namespace EltaVik.SigmaDrawerUtil
{
    /// <summary>A surface's colour ramp; its editor picks colours from a template and calls DrawerUpdateEvent.</summary>
    [Editor(typeof(GradientColors.ColorsEditor), typeof(UITypeEditor))]
    public class GradientColors
    {
        public List<GradientColorItem> Colors { get; set; } = new List<GradientColorItem>();

        /// <summary>
        /// XmlIgnore keeps the callback out of saved XML, so a deserialized instance has none until
        /// one is assigned.
        /// </summary>
        [XmlIgnore]
        public Action<GradientColors> DrawerUpdateEvent;

        public override string ToString() => $"{Colors.Count} 色";

        internal class ColorsEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                var colors = value as GradientColors;
                // When the edited object is not a DrawerSurface the range is null and the form
                // opens with 0 to 0.
                var range = (context?.Instance as EltaVikDrawLib.DrawerSurface)?.RangeZ;
                if (colors == null)
                    return value;
                using (var form = new global::UCDraw.Editor.FrmPointZColor(range?.Zmin ?? 0, range?.Zmax ?? 0))
                {
                    if (form.ShowDialog() == DialogResult.OK && form.ColorItems != null)
                    {
                        colors.Colors = form.ColorItems;
                        colors.DrawerUpdateEvent?.Invoke(colors);
                    }
                }
                return value;
            }
        }
    }
}
