/*
 * Gives property-grid properties a drop-down button whose list is a control supplied by the
 * subclass. EditValue gets the editor service, creates the control through OnCreateEditor and
 * calls BeforeShow. It then hosts the control with DropDownControl, which returns once the
 * drop-down closes, and calls AfterShow. Unlike the dialog editor, it reports a component change
 * and returns the control's Value however the drop-down was closed. ApplyValue reuses the service
 * and CommitValue method stored by the latest EditValue call, and does nothing if that method was
 * not found.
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
    /// 用于扩展属性编辑器的下拉按钮界面的基类
    /// </summary>
    public abstract class BaseDropDownUIEditor:UITypeEditor {

        //services
        protected IWindowsFormsEditorService editorService;

        //attributes
        private MethodInfo methodInfo;
        
        /// <summary>
        /// 创建编辑器后
        /// </summary>
        protected abstract IEditorControl OnCreateEditor(ITypeDescriptorContext context);
        

        /// <summary>
        /// 设置编辑类型:点击按钮弹出的下拉菜单
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            if (context != null && context.Instance != null) {
                return UITypeEditorEditStyle.DropDown;
            }

            return base.GetEditStyle(context);
        }

        /// <summary>
        /// 编辑值 按钮点击后绘制用户界面
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if (context != null && context.Instance != null && provider != null) {
                //get edito service
                editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

                if (editorService != null) {
                    //fine the private method CommitValue
                    methodInfo = editorService.GetType().GetMethod("CommitValue", BindingFlags.NonPublic | BindingFlags.Instance, null, CallingConventions.Any, new Type[] { typeof(object) }, null);

                    //create controsls
                    IEditorControl control = OnCreateEditor(context);

                    // BeforeShow runs before display, so the control can fill and size itself
                    // while its Context and Service are already set.
                    control.BeforeShow();

                    //show control
                    editorService.DropDownControl(control.Control);

                    control.AfterShow();
                    //property has changed to call
                    context.OnComponentChanged();

                    return control.Value;
                }
            }

            // Without a context, instance, provider or service, the original value is returned
            // untouched.
            return value;
        }

        /// <summary>
        /// 如果必要则 应用value值 (调用下拉界面的CommitValue)
        /// </summary>
        public void ApplyValue(object value) {
            //if not fine IWindowsFormsEditorService.CommitValue
            if (methodInfo != null) {
                methodInfo.Invoke(editorService, new object[] { value });
            }
        }
    }
}
