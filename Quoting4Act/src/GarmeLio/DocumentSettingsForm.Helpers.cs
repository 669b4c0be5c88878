/*
 * Thin static accessors for DocumentSettingsForm: each takes its arguments as object, casts them
 * to the concrete type it expects, and performs one property read, property write or method call.
 * The expected types are a WinForms control, dialog or grid collection, a ConfigurationItem, a
 * ConfigurationItem.TemplateItem or a CurrencyObject. None of them holds state; the shared data
 * lives in the objects passed in. An argument of the wrong type throws InvalidCastException at the
 * cast. A null argument passes a reference cast and then throws NullReferenceException on member
 * access, unless it is only cast to string and handed on as null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GarmeLio
{
    public partial class DocumentSettingsForm : Form
    {
        /// <summary>
        /// Returns the shared LanguageSelector instance as an object; it is the selector argument
        /// that GetLanguageString expects.
        /// </summary>
        internal static object GetLanguageSelector()
        {
            return Quoting4ActLanguage.LanguageSelector.GetInstance();
        }

        /// <summary>
        /// Accepts any CommonDialog, such as a file, color or font dialog, and blocks until the
        /// user closes it. The result, typically OK or Cancel, decides whether reading FileName,
        /// Color or Font afterwards is meaningful.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        /// <summary>
        /// Meaningful only after ShowCommonDialog returned OK; FileName is an empty string when
        /// nothing was chosen.
        /// </summary>
        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// The text is cast to string, so a non-string value throws InvalidCastException while null
        /// passes the cast.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Looks up a localized string by key, using the selector returned by GetLanguageSelector.
        /// </summary>
        internal static object GetLanguageString(object selector, object key)
        {
            return ((Quoting4ActLanguage.LanguageSelector)selector).GetString((string)key);
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string, so ConcatStrings(null, "x")
        /// yields "x" rather than throwing.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Returns the store's Load result as object; the configuration getters below read their
        /// fields from it.
        /// </summary>
        internal static object LoadConfiguration(object store)
        {
            return ((ConfigurationStorage.ConfigurationFileStore)store).Load();
        }

        /// <summary>
        /// Each configuration getter reads one public field directly, returning string fields as
        /// object and numeric fields as int or float.
        /// </summary>
        internal static object GetImagePath(object configuration)
        {
            return ((ConfigurationItem)configuration).imagePath;
        }

        internal static object GetFooterText(object configuration)
        {
            return ((ConfigurationItem)configuration).footerText;
        }

        internal static object GetQuotePrefix(object configuration)
        {
            return ((ConfigurationItem)configuration).quoteProffix;
        }

        internal static object GetSaleTaxNumber(object configuration)
        {
            return ((ConfigurationItem)configuration).saleTaxNumber;
        }

        internal static object GetDisclaimerText(object configuration)
        {
            return ((ConfigurationItem)configuration).disclaimerText;
        }

        internal static object GetEmailContact(object configuration)
        {
            return ((ConfigurationItem)configuration).emailcontant;
        }

        internal static object GetSuffix(object configuration)
        {
            return ((ConfigurationItem)configuration).Suffix;
        }

        /// <summary>
        /// colorName is an int, not text; ColorFromArgb is the helper here that turns an int into a
        /// Color.
        /// </summary>
        internal static int GetColorName(object configuration)
        {
            return ((ConfigurationItem)configuration).colorName;
        }

        /// <summary>
        /// Calls the instance Equals, so a null first argument throws NullReferenceException,
        /// whereas StringIsEqual below uses == and accepts nulls. The comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return ((string)first).Equals((string)second);
        }

        /// <summary>
        /// Hands the configuration to the store's Save and returns its bool result unchanged.
        /// </summary>
        internal static bool SaveConfiguration(object store, object configuration)
        {
            return ((ConfigurationStorage.ConfigurationFileStore)store).Save((ConfigurationItem)configuration);
        }

        /// <summary>
        /// Shows a modal message box with only an OK button and no caption.
        /// </summary>
        internal static DialogResult ShowMessage(object message)
        {
            return MessageBox.Show((string)message);
        }

        /// <summary>
        /// Color.FromArgb(int) reads the value as 0xAARRGGBB, so alpha comes from the top byte. For
        /// example, -16777216 (0xFF000000) gives opaque black, and any value whose top byte is zero
        /// gives a fully transparent color. Color.ToArgb produces the inverse int.
        /// </summary>
        internal static Color ColorFromArgb(int argb)
        {
            return Color.FromArgb(argb);
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static Color GetBackColor(object control)
        {
            return ((Control)control).BackColor;
        }

        internal static int GetFontColor(object configuration)
        {
            return ((ConfigurationItem)configuration).FontColor;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// SetTitleFont stores a string in titleFont, while SetControlFont casts to Font. A name
        /// and size read here must therefore become a Font before being applied to a control, or
        /// the cast throws InvalidCastException.
        /// </summary>
        internal static object GetTitleFont(object configuration)
        {
            return ((ConfigurationItem)configuration).titleFont;
        }

        internal static float GetTitleFontSize(object configuration)
        {
            return ((ConfigurationItem)configuration).titlefontSize;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static object GetTableFont(object configuration)
        {
            return ((ConfigurationItem)configuration).tableFont;
        }

        internal static float GetTableFontSize(object configuration)
        {
            return ((ConfigurationItem)configuration).tablefontSize;
        }

        /// <summary>
        /// Returns the grid's live row collection; AddRow, ClearRows, GetRowAt and GetRowEnumerator
        /// then act on that same collection.
        /// </summary>
        internal static object GetRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// values must be an object[], not a List; its elements fill the new row's cells in column
        /// order. Returns the index of the added row.
        /// </summary>
        internal static int AddRow(object rows, object values)
        {
            return ((DataGridViewRowCollection)rows).Add((object[])values);
        }

        internal static void ClearRows(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        /// <summary>
        /// Returns the grid's live column collection, the one that ClearColumns, AddColumn and
        /// GetColumnAt work on.
        /// </summary>
        internal static object GetColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        internal static void ClearColumns(object columns)
        {
            ((DataGridViewColumnCollection)columns).Clear();
        }

        /// <summary>
        /// Returns the new column's index, which GetColumnAt accepts, for example to set that
        /// column's sort mode.
        /// </summary>
        internal static int AddColumn(object columns, object columnName, object headerText)
        {
            return ((DataGridViewColumnCollection)columns).Add((string)columnName, (string)headerText);
        }

        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode sortMode)
        {
            ((DataGridViewColumn)column).SortMode = sortMode;
        }

        internal static object GetCurrencyName(object currency)
        {
            return ((CurrencyObject)currency).Name;
        }

        internal static bool IsCurrencyDefault(object currency)
        {
            return ((CurrencyObject)currency).IsDefault;
        }

        /// <summary>
        /// Indexes the row collection directly; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// Takes a DataGridViewBand, so it accepts a column as well as a row.
        /// </summary>
        internal static void SetRowSelected(object band, bool selected)
        {
            ((DataGridViewBand)band).Selected = selected;
        }

        /// <summary>
        /// Image.FromFile keeps the file open until the image is disposed. It throws
        /// FileNotFoundException for a missing path and OutOfMemoryException when the file is not a
        /// recognized image format.
        /// </summary>
        internal static object LoadImageFromFile(object fileName)
        {
            return Image.FromFile((string)fileName);
        }

        internal static void SetPictureSizeMode(object pictureBox, PictureBoxSizeMode sizeMode)
        {
            ((PictureBox)pictureBox).SizeMode = sizeMode;
        }

        internal static void SetPictureImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).Image = (Image)image;
        }

        /// <summary>
        /// Each configuration setter casts its value, so a string field given a non-string throws
        /// InvalidCastException while null is stored as null.
        /// </summary>
        internal static void SetImagePath(object configuration, object value)
        {
            ((ConfigurationItem)configuration).imagePath = (string)value;
        }

        internal static void SetFooterText(object configuration, object value)
        {
            ((ConfigurationItem)configuration).footerText = (string)value;
        }

        internal static void SetQuotePrefix(object configuration, object value)
        {
            ((ConfigurationItem)configuration).quoteProffix = (string)value;
        }

        internal static void SetSaleTaxNumber(object configuration, object value)
        {
            ((ConfigurationItem)configuration).saleTaxNumber = (string)value;
        }

        internal static void SetDisclaimerText(object configuration, object value)
        {
            ((ConfigurationItem)configuration).disclaimerText = (string)value;
        }

        internal static void SetEmailContact(object configuration, object value)
        {
            ((ConfigurationItem)configuration).emailcontant = (string)value;
        }

        internal static void SetSuffix(object configuration, object value)
        {
            ((ConfigurationItem)configuration).Suffix = (string)value;
        }

        internal static void SetColorName(object configuration, int value)
        {
            ((ConfigurationItem)configuration).colorName = value;
        }

        internal static Color GetForeColor(object control)
        {
            return ((Control)control).ForeColor;
        }

        internal static void SetFontColor(object configuration, int value)
        {
            ((ConfigurationItem)configuration).FontColor = value;
        }

        internal static object GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        /// <summary>
        /// Font.Name is the family name; together with GetFontSize it gives the name and size pair
        /// that SetTitleFont/SetTitleFontSize or SetTableFont/SetTableFontSize store.
        /// </summary>
        internal static object GetFontName(object font)
        {
            return ((Font)font).Name;
        }

        internal static void SetTitleFont(object configuration, object value)
        {
            ((ConfigurationItem)configuration).titleFont = (string)value;
        }

        /// <summary>
        /// Font.Size is the em-size in the font's own Unit, which is points for a font created
        /// without a unit.
        /// </summary>
        internal static float GetFontSize(object font)
        {
            return ((Font)font).Size;
        }

        internal static void SetTitleFontSize(object configuration, float value)
        {
            ((ConfigurationItem)configuration).titlefontSize = value;
        }

        internal static void SetTableFont(object configuration, object value)
        {
            ((ConfigurationItem)configuration).tableFont = (string)value;
        }

        internal static void SetTableFontSize(object configuration, float value)
        {
            ((ConfigurationItem)configuration).tablefontSize = value;
        }

        /// <summary>
        /// Returns a non-generic enumerator. MoveNextEntry must return true before
        /// GetEnumeratorCurrent is called, because Current is undefined before the first MoveNext
        /// and after MoveNext returns false.
        /// </summary>
        internal static object GetRowEnumerator(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// The cells are indexed by column position through GetCellAt, in the same order as the
        /// grid's columns.
        /// </summary>
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Value is null for an empty cell, including the new-row placeholder at the bottom of an
        /// editable grid.
        /// </summary>
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// The == operator on strings compares contents ordinally and never throws: it returns true
        /// for two nulls and false when only one side is null.
        /// </summary>
        internal static bool StringIsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// float.Parse uses the current culture, so "1.5" throws FormatException where the decimal
        /// separator is a comma; a null argument throws ArgumentNullException.
        /// </summary>
        internal static float ParseFloat(object text)
        {
            return float.Parse((string)text);
        }

        /// <summary>
        /// Returns false once the collection is exhausted, after which Current must not be read.
        /// </summary>
        internal static bool MoveNextEntry(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The object must implement IDisposable, otherwise the cast throws InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Form.Close raises FormClosing, where a handler can cancel the close.
        /// </summary>
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// Color reflects the user's choice only after the dialog returned OK.
        /// </summary>
        internal static Color GetSelectedColor(object colorDialog)
        {
            return ((ColorDialog)colorDialog).Color;
        }

        /// <summary>
        /// Setting Font before showing the dialog seeds its initial selection; GetDialogFont reads
        /// the user's choice afterwards.
        /// </summary>
        internal static void SetDialogFont(object fontDialog, object font)
        {
            ((FontDialog)fontDialog).Font = (Font)font;
        }

        internal static object GetDialogFont(object fontDialog)
        {
            return ((FontDialog)fontDialog).Font;
        }

        /// <summary>
        /// Interaction.InputBox returns an empty string when the user cancels, the same value as an
        /// empty confirmed entry, so IsNullOrEmptyText treats both alike. Passing -1 as a position
        /// centers the box on that axis.
        /// </summary>
        internal static object ShowInputBox(object prompt, object title, object defaultResponse, int xPos, int yPos)
        {
            return Microsoft.VisualBasic.Interaction.InputBox((string)prompt, (string)title, (string)defaultResponse, xPos, yPos);
        }

        internal static bool IsNullOrEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static void SetCurrencyName(object currency, object value)
        {
            ((CurrencyObject)currency).Name = (string)value;
        }

        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        /// <summary>
        /// Casts to BaseCollection, which the grid's selected-row collection derives from. The full
        /// row collection from GetRows is not a BaseCollection, so passing it throws
        /// InvalidCastException.
        /// </summary>
        internal static int GetCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        internal static object GetSelectedRowAt(object selectedRows, int index)
        {
            return ((DataGridViewSelectedRowCollection)selectedRows)[index];
        }

        /// <summary>
        /// For a row, Index is its position in the grid's Rows, usable with GetRowAt or as the
        /// matching position in a list shown row by row.
        /// </summary>
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        /// <summary>
        /// RemoveAt shifts every later item down by one, so removals for several rows should go
        /// from the highest index to the lowest. Going upward goes wrong: removing 1 and then 3
        /// from five items removes the original items at 1 and 4.
        /// </summary>
        internal static void RemoveCurrencyAt(object currencies, int index)
        {
            ((List<CurrencyObject>)currencies).RemoveAt(index);
        }

        internal static void SetCurrencyDefault(object currency, bool value)
        {
            ((CurrencyObject)currency).IsDefault = value;
        }

        /// <summary>
        /// Trim strips leading and trailing white space; a null argument throws
        /// NullReferenceException.
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// The template setters mirror the configuration setters field for field, so a
        /// configuration's values can be copied into a TemplateItem one field at a time.
        /// </summary>
        internal static void SetTemplateName(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).Name = (string)value;
        }

        internal static void SetTemplateColorName(object template, int value)
        {
            ((ConfigurationItem.TemplateItem)template).colorName = value;
        }

        internal static void SetTemplateDisclaimer(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).disclaimerText = (string)value;
        }

        internal static void SetTemplateEmail(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).emailcontant = (string)value;
        }

        internal static void SetTemplateFontColor(object template, int value)
        {
            ((ConfigurationItem.TemplateItem)template).FontColor = value;
        }

        internal static void SetTemplateFooter(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).footerText = (string)value;
        }

        internal static void SetTemplateImagePath(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).imagePath = (string)value;
        }

        internal static void SetTemplateTableFont(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).tableFont = (string)value;
        }

        internal static void SetTemplateTableFontSize(object template, float value)
        {
            ((ConfigurationItem.TemplateItem)template).tablefontSize = value;
        }

        internal static void SetTemplateTitleFont(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).titleFont = (string)value;
        }

        internal static void SetTemplateTitleFontSize(object template, float value)
        {
            ((ConfigurationItem.TemplateItem)template).titlefontSize = value;
        }

        internal static void SetTemplateQuotePrefix(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).quoteProffix = (string)value;
        }

        internal static void SetTemplateSuffix(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).Suffix = (string)value;
        }

        internal static void SetTemplateSaleTaxNumber(object template, object value)
        {
            ((ConfigurationItem.TemplateItem)template).saleTaxNumber = (string)value;
        }

        /// <summary>
        /// Returns the combo box's live item collection, the one that ClearComboItems and
        /// AddComboItems change.
        /// </summary>
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// ToArray copies the list into a new array, so adding to or removing from the list later
        /// does not change the items already placed in the combo box.
        /// </summary>
        internal static object ToTemplateArray(object templates)
        {
            return ((List<ConfigurationItem.TemplateItem>)templates).ToArray();
        }

        /// <summary>
        /// AddRange expects an object[]; each item is displayed by its ToString text unless
        /// DisplayMember is set.
        /// </summary>
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// The template getters read back the same fields the template setters write, returning
        /// strings as object and numbers as int or float.
        /// </summary>
        internal static object GetTemplateImagePath(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).imagePath;
        }

        internal static object GetTemplateFooterText(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).footerText;
        }

        internal static object GetTemplateQuotePrefix(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).quoteProffix;
        }

        internal static object GetTemplateSuffix(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).Suffix;
        }

        internal static object GetTemplateSaleTaxNumber(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).saleTaxNumber;
        }

        internal static object GetTemplateDisclaimerText(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).disclaimerText;
        }

        internal static object GetTemplateEmailContact(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).emailcontant;
        }

        internal static int GetTemplateColorName(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).colorName;
        }

        internal static int GetTemplateFontColor(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).FontColor;
        }

        internal static object GetTemplateTitleFont(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).titleFont;
        }

        internal static float GetTemplateTitleFontSize(object template)
        {
            return ((ConfigurationItem.TemplateItem)template).titlefontSize;
        }
    }
}
