/*
 * Modal dialog editor for string properties, shown with frmCoordinateEditor.
 */
namespace UCDraw.Editor
{
    /// <summary>
    /// 坐标数据编辑用的按钮
    /// </summary>
    public class CoordinateEditor : DialogUIEditor<string,frmCoordinateEditor> { 
		public CoordinateEditor() { 
		} 
	}
}
