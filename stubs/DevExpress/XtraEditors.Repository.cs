// Stand-in for DevExpress XtraEditors.Repository (not available here): editor settings (Properties, ColumnEdit), members the program calls only.
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    // Settings of an editor; those with a WinForms twin go straight to the owner control.
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem(Control owner = null) { Appearance = new AppearanceObject(owner); }

        public string Name { get; set; }
        public AppearanceObject Appearance { get; }
        public BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox box;

        public RepositoryItemTextEdit(Control owner = null) : base(owner) { box = owner as TextBox; }

        /// <summary>
        /// Mask and AllowNullInput are only stored in this stub, whereas in DevExpress a mask
        /// restricts what can be typed.
        /// </summary>
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>
        /// Without a TextBox owner, MaxLength reads 0 and a set is dropped here, whereas DevExpress
        /// keeps the value on the item.
        /// </summary>
        public int MaxLength { get => box?.MaxLength ?? 0; set { if (box != null) box.MaxLength = value; } }
        public char PasswordChar { get => box?.PasswordChar ?? '\0'; set { if (box != null) box.PasswordChar = value; } }
        public bool UseSystemPasswordChar { get => box?.UseSystemPasswordChar ?? false; set { if (box != null) box.UseSystemPasswordChar = value; } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit(Control owner = null) : base(owner) { }

        /// <summary>
        /// Buttons is a plain list here and nothing is drawn for its entries, whereas DevExpress
        /// shows each entry as a button in the editor.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public virtual TextEditStyles TextEditStyle { get; set; }

        // Raised with the editor that was clicked as sender.
        public event EventHandler ButtonClick;

        internal void RaiseButtonClick(object editor) => ButtonClick?.Invoke(editor, EventArgs.Empty);
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBox combo;

        public RepositoryItemComboBox(ComboBox owner) : base(owner) { combo = owner; }

        public ComboBox.ObjectCollection Items => combo.Items;

        public override TextEditStyles TextEditStyle
        {
            get => base.TextEditStyle;
            set
            {
                base.TextEditStyle = value;
                combo.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox check;

        public RepositoryItemCheckEdit(CheckBox owner) : base(owner) { check = owner; }

        public string Caption { get => check.Text; set => check.Text = value; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        // The group rebuilds its buttons on every change.
        public RepositoryItemRadioGroup(RadioGroup owner) : base(owner) { Items.CollectionChanged += (s, e) => owner.ItemsChanged(); }

        public ObservableCollection<RadioGroupItem> Items { get; } = new ObservableCollection<RadioGroupItem>();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private readonly PictureBox picture;
        private PictureSizeMode sizeMode;

        public RepositoryItemPictureEdit(PictureBox owner) : base(owner) { picture = owner; }

        public bool ShowMenu { get; set; } = true;

        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set { sizeMode = value; picture.SizeMode = value == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal; }
        }
    }
}
