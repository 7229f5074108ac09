/*
 * Gives property-grid properties a "..." button that opens a modal dialog. EditValue gets the
 * editor service from the provider, asks the subclass for a dialog through OnCreateEditor, shows
 * it, and returns the dialog's Value only when the dialog closes with OK. Each EditValue call
 * stores the service and the reflected non-public CommitValue method in fields. ApplyValue, called
 * from the dialog while it is open, then pushes an intermediate value through that same service,
 * and does nothing if no such method was found.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Reflection;

namespace UCDraw.Editor {
    /// <summary>
    /// 用于属性窗口的
    /// </summary>
    public abstract class BaseDialogUIEditor : UITypeEditor {

        //services
        protected IWindowsFormsEditorService editorService;

        //attributes
        private MethodInfo methodInfo;

        protected abstract IEditorDialog OnCreateEditor(ITypeDescriptorContext context);
        

        /// <summary>
        /// 设置编辑类型 点击属性的...时弹出对话框
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            // Modal is offered only when there is a component instance to edit; without one the
            // base style applies.
            if (context != null && context.Instance != null) {
                return UITypeEditorEditStyle.Modal;
            }

            return base.GetEditStyle(context);
        }

        /// <summary>
        /// 编辑属性值 点击...时绘制用户界面
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if (context != null && context.Instance != null && provider != null) {
                //get edito service
                editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

                if (editorService != null) {
                    //fine the private method CommitValue
                    methodInfo = editorService.GetType().GetMethod("CommitValue", BindingFlags.NonPublic | BindingFlags.Instance, null, CallingConventions.Any, new Type[] { typeof(object) }, null);

                    //create controsls
                    IEditorDialog dialog = OnCreateEditor(context);

                    //show else is not need
                    if (editorService.ShowDialog(dialog.Dialog) == System.Windows.Forms.DialogResult.OK) {
                        //property has changed to call
                        context.OnComponentChanged();

                        return dialog.Value;
                    } 
                }
            }

            // A missing context, instance, provider or service, or a dialog closed other than with
            // OK, leaves the property value unchanged.
            return value;
        }

        /// <summary>
        /// 如果必须则应用value
        /// </summary>
        public void ApplyValue(object value) {
            //if not fine IWindowsFormsEditorService.CommitValue
            if (methodInfo != null) {
                methodInfo.Invoke(editorService, new object[] { value });
            }
        }
    }
}
