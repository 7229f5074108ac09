// Stand-in for DevExpress XtraEditors.Controls and Mask (not available here): editor enums and items, members the program calls only.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }

    public enum ButtonPredefines { Combo, Delete }

    public enum PaintStyles { Default, Light }

    public enum PictureSizeMode { Clip, Zoom }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }
        public string Description { get; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only None here; DevExpress also offers Numeric, DateTime and RegEx.
    /// </summary>
    public enum MaskType { None }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}
