// Stand-in for DevExpress XtraEditors.Controls and Mask (not available here): editor enums and items, members the program calls only.
using System.Collections.ObjectModel;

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

    // Tells its radio group to rebuild its buttons on every change.
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly Action changed;

        public RadioGroupItemCollection(Action changed) { this.changed = changed; }

        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}
