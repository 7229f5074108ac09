using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace UCDraw.Editor {
    /// <summary>
    /// 用于属性编辑的界面基类 表单界面
    /// </summary>
    /// <typeparam name="TObject">实例类型</typeparam>
    public class DialogUIEditorFrom<TObject> : Form, IEditorDialog {
        /// <summary>
        /// 属性编辑的上下文 
        /// </summary>
        public ITypeDescriptorContext Context { get; set; }

        /// <summary>
        /// 界面
        /// </summary>
        public Form Dialog { get => this; }
        /// <summary>
        /// 编辑器
        /// </summary>
        public BaseDialogUIEditor Editor { get; set; }

        object IEditorDialog.Value { get => Value; set => Value = (TObject)value; }
        

        /// <summary>
        /// 编辑的属性的值 值的设置将自动提交
        /// </summary>
        public TObject Value {
            get {
                // Without a context the getter returns default instead of throwing; the setter
                // still needs Context.
                if(Context != null)
                    return (TObject)Context.PropertyDescriptor.GetValue(Context.Instance);

                return default;
            } set {
                //get value propertydescriptor
                Context.PropertyDescriptor.SetValue(Context.Instance, value);
            }
        }

        /// <summary>
        /// 应用当前属性的值
        /// </summary>
        protected void ApplyValue() {
            // Requires Editor to be set, as OnCreateEditor does.
            Editor.ApplyValue(Value);
        }
    }
}
