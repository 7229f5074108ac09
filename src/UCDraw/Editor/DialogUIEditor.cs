/*
 * Supplies OnCreateEditor by building a fresh TDialog per edit, given this editor and the context,
 * so the dialog can read and write the edited property.
 */
using System.ComponentModel;

namespace UCDraw.Editor {
    /// <summary>
    /// 属性编辑用的用户界面编辑器 属性的...编辑位置弹出的编辑窗口
    /// </summary>
    /// <typeparam name="TObject">实例类型</typeparam>
    /// <typeparam name="TDialog">使用的对话框类型</typeparam>
    public abstract class DialogUIEditor<TObject,TDialog>:BaseDialogUIEditor where TDialog:IEditorDialog , new(){
        protected override IEditorDialog OnCreateEditor(ITypeDescriptorContext context) {
            return new TDialog() {
                Editor = this,
                Context = context
            };
        }
    }
}
