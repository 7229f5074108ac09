/*
 * Supplies OnCreateEditor with a fresh TControl per edit, wired to this editor, the context and
 * the service EditValue stored just before, letting the control close the drop-down.
 */
using System.ComponentModel;

namespace UCDraw.Editor {
    /// <summary>
    /// 下拉按钮界面
    /// </summary>
    /// <typeparam name="TObject">实例类型</typeparam>
    /// <typeparam name="TControl">使用的控件 下拉界面</typeparam>
    public abstract class UIDropDownEditor<TObject,TControl>:BaseDropDownUIEditor where TControl:IEditorControl , new() {
        protected override IEditorControl OnCreateEditor(ITypeDescriptorContext context) {
            return new TControl() {
                Editor = this,
                Context = context,
                Service = editorService,
            };
        }
    }
}
