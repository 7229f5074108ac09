/*
 * Offers the engine's layers in an editable box, starting from the current layer, and on OK moves
 * the selection to the trimmed name.
 */
namespace EltaVikDrawLib
{
    /// <summary>改变图层: moves the selected elements to the layer chosen or typed.</summary>
    public class LayerNameChangeDialog : Form
    {
        public LayerNameChangeDialog(EltaVikXY geo)
        {
            var layer = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            layer.Items.AddRange(DialogLayout.LayerNames(geo));
            layer.Text = DialogLayout.LayerNames(geo.GetCurrentLayer()).FirstOrDefault();
            DialogLayout.Build(this, "改变图层", ("目标图层:", layer));
            DialogLayout.Validate(this, () => string.IsNullOrWhiteSpace(layer.Text) ? "请输入图层名称" : null);
            // FormClosed follows only a close that validation let through, so a blank name never
            // reaches the engine.
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    geo.SelectChangeToLayer(layer.Text.Trim());
            };
        }
    }
}
