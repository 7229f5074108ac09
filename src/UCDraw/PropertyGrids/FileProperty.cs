/*
 * Lets a property grid edit a file path through a modal open-file dialog. FileProperty exposes a
 * string property whose Editor attribute binds it to PropertyGridOpenFile. When the user edits
 * that field, the grid asks the editor for its style (modal) and then calls EditValue. The grid
 * stores whatever EditValue returns.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace UCDraw.PropertyGrids
{
    public class FileProperty
    {
        /// <summary>
        /// Starts empty rather than null, so the grid shows a blank field until a file is chosen.
        /// </summary>
        private string _fileName = string.Empty;
        [Description("文件打开对话框")]
        [Category("属性")]
        [Editor(typeof(PropertyGridOpenFile), typeof(UITypeEditor))]
        public string 文件
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }
    }

    [ComVisible(true)]
    public class PropertyGridOpenFile : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Every path that does not end with a chosen file returns the incoming value unchanged, so
        /// the property keeps its old value.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A read-only property returns at once, so no dialog opens for it.
            if (context.PropertyDescriptor.IsReadOnly)
            {
                return value;
            }
            // The service is only tested for null here. The dialog is then shown through its own
            // ShowDialog, not through the service.
            IWindowsFormsEditorService service =
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service != null)
            {
                OpenFileDialog fileDlg = new OpenFileDialog();
                fileDlg.AddExtension = false;
                // Cancelling or closing the dialog falls through to the final return, which leaves
                // the old path in place.
                if (fileDlg.ShowDialog().Equals(DialogResult.OK))
                {
                    //用户选择文件后返回文件路径
                    return fileDlg.FileName;
                }
            }
            return value;
        }
        /// <summary>
        /// 是否显示EditValue
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Returning false tells the grid not to draw a preview box beside the value, so only
            // the text is shown.
            return false;
        }
    }
}
