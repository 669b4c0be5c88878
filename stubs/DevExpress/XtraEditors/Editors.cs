// Stand-in for DevExpress WinForms (commercial, not served): XtraEditors built on WinForms controls.
// Each editor is a container holding one WinForms control (TextBox, NumericUpDown, ComboBox, CheckBox,
// DateTimePicker, PictureBox) that shows and edits its value; Properties settings are pushed to it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += () => Appearance.ApplyTo(this);
            IconOptions = new FormIconOptions(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class BaseFormIconOptions
    {
        readonly Form form;
        internal BaseFormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
    }

    public class FormIconOptions : BaseFormIconOptions
    {
        internal FormIconOptions(Form form) : base(form) { }
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows a standard WinForms message box, without the DevExpress skinning that
        /// XtraMessageBox applies.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>Base of the editors: a container around one WinForms control that does the editing.</summary>
    public abstract class BaseEdit : Panel
    {
        readonly RepositoryItem properties;
        protected readonly Control Editor;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            base.TabStop = false;
            properties = CreateRepositoryItem();
            Editor = CreateEditor();
            Editor.Dock = DockStyle.Fill;
            Controls.Add(Editor);
            properties.OwnerEdit = this;
        }

        protected abstract RepositoryItem CreateRepositoryItem();
        protected abstract Control CreateEditor();

        public RepositoryItem Properties => properties;
        public new bool TabStop { get => Editor.TabStop; set => Editor.TabStop = value; }
        public abstract object EditValue { get; set; }

        public override string Text
        {
            get => Editor == null ? base.Text : Editor.Text;
            set { if (Editor == null) base.Text = value; else Editor.Text = value; }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Editor.Focus(); }

        /// <summary>Pushes the Properties (appearance, read-only, ...) to the inner control.</summary>
        internal virtual void ApplyProperties() => properties.Appearance.ApplyTo(Editor);
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            Editor.TextChanged += (s, e) => OnTextChanged(e);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected override Control CreateEditor() => new TextBox();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        /// <summary>
        /// EditValue is always a string here, because an assigned value goes through
        /// Convert.ToString, whereas DevExpress keeps the assigned object, null included.
        /// </summary>
        public override object EditValue { get => Text; set => Text = Convert.ToString(value); }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Editor is TextBox box)
            {
                box.ReadOnly = Properties.ReadOnly;
                box.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        protected override Control CreateEditor() => new TextBox { Multiline = true, AutoSize = false, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    public class SpinEdit : TextEdit
    {
        NumericUpDown Spin => (NumericUpDown)Editor;

        public SpinEdit() { ApplyProperties(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        protected override Control CreateEditor() => new NumericUpDown();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get => Spin.Value;
            set => Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, value));
        }
        public override object EditValue { get => Value; set => Value = value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value); }

        internal override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Editor);
            var p = Properties;
            bool limited = p.MinValue != 0m || p.MaxValue != 0m;
            // As in DevExpress, both limits at 0 mean no limit, but this stub still caps the value
            // at ±999999999999 because NumericUpDown needs finite bounds.
            Spin.Minimum = limited ? p.MinValue : -999999999999m;
            Spin.Maximum = limited ? p.MaxValue : 999999999999m;
            Spin.Increment = p.Increment;
            Spin.DecimalPlaces = p.IsFloatValue ? 2 : 0;
            Spin.ReadOnly = p.ReadOnly;
            Spin.InterceptArrowKeys = !p.ReadOnly;
        }
    }

    public class ComboBoxEdit : TextEdit
    {
        ComboBox Combo => (ComboBox)Editor;
        bool syncing;
        object value;

        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (syncing) return;
                value = Combo.SelectedItem;
                SelectedIndexChanged?.Invoke(this, e);
            };
            ApplyProperties();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        protected override Control CreateEditor() => new ComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex { get => Combo.SelectedIndex; set => Combo.SelectedIndex = value; }
        public object SelectedItem
        {
            get => Combo.SelectedItem;
            set
            {
                int index = value == null ? -1 : Combo.Items.IndexOf(value);
                if (index >= 0 || Combo.DropDownStyle == ComboBoxStyle.DropDownList) Combo.SelectedIndex = index;
                else Combo.Text = Convert.ToString(value);
            }
        }
        public override object EditValue
        {
            get => Combo.SelectedItem ?? (Combo.DropDownStyle == ComboBoxStyle.DropDownList ? null : Combo.Text);
            set => SelectedItem = value;
        }

        /// <summary>Copies Properties.Items into the list the user sees; the chosen value stays chosen while it is in the list.</summary>
        internal void SyncItems()
        {
            object selected = value;
            syncing = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (object item in Properties.Items) Combo.Items.Add(item);
                Combo.EndUpdate();
                if (selected != null) Combo.SelectedIndex = Combo.Items.IndexOf(selected);
            }
            finally { syncing = false; }
        }

        internal override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Editor);
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            // ReadOnly disables the combo box so that it looks greyed out, and DateEdit does the
            // same; DevExpress read-only editors stay enabled and only block edits.
            Combo.Enabled = !Properties.ReadOnly;
        }
    }

    public class DateEdit : TextEdit
    {
        DateTimePicker Picker => (DateTimePicker)Editor;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        protected override Control CreateEditor() => new DateTimePicker { Format = DateTimePickerFormat.Short };
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get => Picker.Value;
            set => Picker.Value = value < Picker.MinDate ? Picker.MinDate : value > Picker.MaxDate ? Picker.MaxDate : value;
        }
        /// <summary>
        /// A null or DBNull value becomes today's date, which EditValue then returns; DevExpress
        /// DateEdit keeps null and shows an empty box, which DateTimePicker cannot do.
        /// </summary>
        public override object EditValue { get => DateTime; set => DateTime = value == null || value == DBNull.Value ? DateTime.Today : Convert.ToDateTime(value); }

        internal override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Editor);
            Picker.Enabled = !Properties.ReadOnly;
        }
    }

    public class CheckEdit : BaseEdit
    {
        CheckBox Box => (CheckBox)Editor;

        public CheckEdit()
        {
            Box.CheckedChanged += (s, e) =>
            {
                if (Box.Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                    foreach (Control c in Parent.Controls)
                        if (c != this && c is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                            other.Checked = false;
            };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        protected override Control CreateEditor() => new CheckBox();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public bool Checked { get => Box.Checked; set => Box.Checked = value; }
        public override object EditValue { get => Checked; set => Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); }
        public override string Text { get => base.Properties == null ? "" : Properties.Caption; set { if (base.Properties != null) Properties.Caption = value; } }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            Box.Text = Properties.Caption;
            Box.AutoCheck = !Properties.ReadOnly;
        }
    }

    public class PictureEdit : BaseEdit
    {
        PictureBox Picture => (PictureBox)Editor;

        public PictureEdit() { ApplyProperties(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        protected override Control CreateEditor() => new PictureBox { BorderStyle = BorderStyle.FixedSingle };
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image { get => Picture.Image; set => Picture.Image = value; }
        public override object EditValue
        {
            get => Image;
            set => Image = value is byte[] bytes ? Image.FromStream(new System.IO.MemoryStream(bytes)) : value as Image;
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Clip: Picture.SizeMode = PictureBoxSizeMode.Normal; break;
                case PictureSizeMode.Zoom:
                // Squeeze is mapped to Zoom, so small images are enlarged too; in DevExpress,
                // Squeeze only shrinks images larger than the editor and shows smaller ones at
                // their own size.
                case PictureSizeMode.Squeeze: Picture.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: Picture.SizeMode = PictureBoxSizeMode.StretchImage; break;
            }
        }
    }

    public class LabelControlAppearanceObject : AppearanceObject { }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }
        public LabelControlAppearanceObject Appearance { get; } = new LabelControlAppearanceObject();
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed += () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// The value is only stored: the button draws its focus rectangle as a plain WinForms
        /// Button does, whatever the setting.
        /// </summary>
        public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;
    }
}
