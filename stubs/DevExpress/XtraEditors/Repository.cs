// Stand-in for DevExpress WinForms (commercial, not served): the editors' Properties objects
// (DevExpress.XtraEditors.Repository), their enums and collections (Controls, Mask).
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; a change is pushed to the editor that owns them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit OwnerEdit;
        bool readOnly;

        public RepositoryItem() { Appearance.Changed += Changed; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }

        protected void Changed() => OwnerEdit?.ApplyProperties();
        /// <summary>
        /// Empty in this stub, so every setter called between BeginInit and EndInit still pushes
        /// its change to the editor at once, and EndInit only pushes all settings once more; in
        /// DevExpress, updates are held back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() => Changed();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        bool useSystemPasswordChar;
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; Changed(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; Changed(); } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        bool isFloatValue = true;
        decimal minValue, maxValue, increment = 1m;
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; Changed(); } }
        /// <summary>MinValue = MaxValue = 0 means no limits (as in DevExpress).</summary>
        public decimal MinValue { get => minValue; set { minValue = value; Changed(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; Changed(); } }
        public decimal Increment { get => increment; set { increment = value; Changed(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(this); }
        public ComboBoxItemCollection Items { get; }
        internal void ItemsChanged() => (OwnerEdit as ComboBoxEdit)?.SyncItems();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { }

    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        /// <summary>-1: a plain check box; 0 or more: check edits of one container with the same index act as radio buttons.</summary>
        public int RadioGroupIndex { get; set; } = -1;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; Changed(); } }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CheckBoxStyle { Default, CheckBox, Radio, SvgCheckBox1, SvgRadio1, SvgToggle1, SvgStar1, SvgFlag1, SvgHeart1, SvgThumb1, SvgLock1 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Combo, Ellipsis, Glyph, Plus, Minus, Delete, OK, Close, Clear, Search, SpinUp, SpinDown }

    /// <summary>A button of a button editor; the stand-in editors draw their own WinForms buttons.</summary>
    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) List.Add(b); }
    }

    /// <summary>The items of a ComboBoxEdit; every change is shown in the editor's drop-down list at once.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        readonly Repository.RepositoryItemComboBox owner;
        bool updating;

        public ComboBoxItemCollection(Repository.RepositoryItemComboBox owner) { this.owner = owner; }
        public object this[int index] => List[index];
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items)
        {
            updating = true;
            try { foreach (object item in items) List.Add(item); }
            finally { updating = false; Notify(); }
        }

        void Notify() { if (!updating) owner.ItemsChanged(); }
        protected override void OnInsertComplete(int index, object value) => Notify();
        protected override void OnRemoveComplete(int index, object value) => Notify();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => Notify();
        protected override void OnClearComplete() => Notify();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, DateTimeAdvancingCaret, RegEx, Regular, Simple, Custom }

    /// <summary>Input mask settings; the stand-in's editors parse their own values (a spin edit only takes numbers).</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
