using System.ComponentModel;
using System.Windows.Forms.Design;

namespace UCDraw.Editor
{
    /// <summary>
    /// A drop-down editor control shown by BaseDropDownUIEditor.
    /// </summary>
    public interface IEditorControl
    {
        object Value { get; set; }
        Control Control { get; }
        BaseDropDownUIEditor Editor { get; set; }
        ITypeDescriptorContext Context { get; set; }
        IWindowsFormsEditorService Service { get; set; }
        void BeforeShow();
        void AfterShow();
    }

    /// <summary>
    /// A modal editor form shown by BaseDialogUIEditor.
    /// </summary>
    public interface IEditorDialog
    {
        object Value { get; set; }
        Form Dialog { get; }
        BaseDialogUIEditor Editor { get; set; }
        ITypeDescriptorContext Context { get; set; }
    }
}
