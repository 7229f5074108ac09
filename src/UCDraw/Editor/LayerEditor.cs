/*
 * Drop-down editor for string properties that lists layers via ctLayerEditor.
 */
namespace UCDraw.Editor
{
    /// <summary>
    /// 图层editor
    /// </summary>
    public class LayerEditor : UIDropDownEditor<string, ctLayerEditor> {
        public LayerEditor() {
        }
    }
}
