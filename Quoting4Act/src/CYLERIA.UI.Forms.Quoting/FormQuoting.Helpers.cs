/*
 * Wraps single calls into the Act framework, DevExpress grid and editor controls, ADO.NET data
 * tables, the file system, strings and regular expressions behind internal static members of the
 * partial FormQuoting class. Most parameters and many return values are typed as object. Methods
 * with object parameters cast them to the concrete type they need and then forward to one call,
 * property or operator, so passing the wrong type fails at run time with an InvalidCastException
 * rather than at compile time. None of these methods keeps state of its own; they act only on the
 * objects passed in or on static singletons such as the Act application and the logger.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Database;
using Act.Framework.MutableEntities;
using Act.Framework.Opportunities;
using Act.Shared.Collections;
using Act.UI;
using GarmeLio;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CYLERIA.Utils.Quoting;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuoting : XtraForm
    {
        internal static object GetApplicationInstance()
        {
            // Returns the application singleton boxed as object; GetActFramework casts it back to
            // reach the framework.
            return ActApplication.Instance;
        }

        internal static object GetTempFolder()
        {
            return Path.GetTempPath();
        }

        internal static object CombinePath(object first, object second)
        {
            // A null argument passes the string cast but makes Path.Combine throw
            // ArgumentNullException.
            return Path.Combine((string)first, (string)second);
        }

        /// <summary>
        /// Directory.Exists returns false instead of throwing for null, empty or malformed paths.
        /// </summary>
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        internal static void DeleteDirectory(object path, bool recursive)
        {
            // With recursive false, a directory that still holds files or subdirectories makes
            // Directory.Delete throw an IOException.
            Directory.Delete((string)path, recursive);
        }

        internal static object CreateDirectory(object path)
        {
            // Returns the DirectoryInfo as object; it does not fail if the directory already
            // exists.
            return Directory.CreateDirectory((string)path);
        }

        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats a null part as empty, so a null prefix yields just the second
            // string.
            return string.Concat((string)first, (string)second);
        }

        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static object GetLoggerInstance()
        {
            return Logger.Instance;
        }

        internal static void LogMessage(object logger, object message, LogLevel level) => ((Logger)logger).Log((string)message, level);

        internal static void CloseForm(object form) => ((Form)form).Close();

        internal static object LoadConfig(object manager) => ((QuotingConfigManager)manager).LoadConfig();

        internal static void SetGridDataSource(object grid, object dataSource) => ((GridControl)grid).DataSource = dataSource;

        internal static object GetColumns(object view) => ((ColumnView)view).Columns;

        internal static void SetColumnCaption(object column, object caption) => ((GridColumn)column).Caption = (string)caption;

        internal static void SetColumnFieldName(object column, object fieldName) => ((GridColumn)column).FieldName = (string)fieldName;

        internal static void SetColumnVisible(object column, bool visible) => ((GridColumn)column).Visible = visible;

        /// <summary>
        /// Returns the int produced by the collection's Add; the column must be a GridColumn.
        /// </summary>
        internal static int AddColumn(object columns, object column) => ((GridColumnCollection)columns).Add((GridColumn)column);

        internal static object GetColumnAt(object columns, int index) => ((GridColumnCollection)columns)[index];

        internal static object GetColumnOptions(object column) => ((GridColumn)column).OptionsColumn;

        internal static void SetColumnReadOnly(object options, bool readOnly) => ((OptionsColumn)options).ReadOnly = readOnly;

        internal static object GetColumnDisplayFormat(object column) => ((GridColumn)column).DisplayFormat;

        internal static void SetFormatType(object format, FormatType formatType) => ((FormatInfo)format).FormatType = formatType;

        internal static void SetFormatString(object format, object formatString) => ((FormatInfo)format).FormatString = (string)formatString;

        internal static object GetPropertyValue(object property, object component) => ((PropertyDescriptor)property).GetValue(component);

        internal static void SetSpinValue(object spin, decimal value) => ((SpinEdit)spin).Value = value;

        internal static void SetDateEditValue(object dateEdit, DateTime value) => ((DateEdit)dateEdit).DateTime = value;

        internal static DateTime GetEstimatedCloseDate(object opportunity) => ((Opportunity)opportunity).EstimatedCloseDate;

        internal static bool AreDatesEqual(DateTime first, DateTime second)
        {
            // DateTime equality compares ticks only, so time of day counts: noon and midnight of
            // the same day are unequal, while Kind is ignored.
            return first == second;
        }

        internal static DateTime GetCurrentDateTime()
        {
            // Local time, including the time of day, which matters to any equality test made with
            // AreDatesEqual.
            return DateTime.Now;
        }

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        internal static bool IsNullOrEmptyString(object text)
        {
            // A null object casts to a null string and yields true; a non-string argument throws
            // InvalidCastException.
            return string.IsNullOrEmpty((string)text);
        }

        internal static bool SaveConfig(object manager, object settings) => ((QuotingConfigManager)manager).SaveConfig((QuotingSettingsObject)settings);

        internal static object GetPrefix(object settings) => ((QuotingSettingsObject)settings).Prefix;

        internal static object GetSuffix(object settings) => ((QuotingSettingsObject)settings).Suffix;

        internal static object GetQuoteNumber(object settings) => ((QuotingSettingsObject)settings).QuoteNumber;

        internal static void SetQuoteNumber(object settings, object quoteNumber) => ((QuotingSettingsObject)settings).QuoteNumber = (string)quoteNumber;

        internal static int ParseInt(object text)
        {
            // int.Parse uses the current culture and drops leading zeros ("0042" gives 42);
            // non-numeric text throws FormatException, values outside Int32 throw
            // OverflowException, and null throws ArgumentNullException.
            return int.Parse((string)text);
        }

        internal static int GetMinDigits(object settings) => ((QuotingSettingsObject)settings).MinDigits;

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // Any null part is treated as empty.
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object FormatText(object format, object argument)
        {
            // The argument fills placeholder {0}; for example "{0:D4}" with 7 gives "0007". A
            // format that refers to {1} or higher throws FormatException.
            return string.Format((string)format, argument);
        }

        internal static DateTime GetActualCloseDate(object opportunity) => ((Opportunity)opportunity).ActualCloseDate;

        internal static object GetCurrencies(object settings) => ((QuotingSettingsObject)settings).Currencies;

        internal static object GetNewLine()
        {
            // On Windows this is "\r\n".
            return Environment.NewLine;
        }

        /// <summary>
        /// The separators must be an actual string[]. Splitting "a\r\n\r\nb" on "\r\n" gives "a",
        /// "" and "b" with StringSplitOptions.None, but only "a" and "b" with RemoveEmptyEntries.
        /// </summary>
        internal static object SplitString(object text, object separators, StringSplitOptions options) => ((string)text).Split((string[])separators, options);

        internal static object GetComboProperties(object combo) => ((ComboBoxEdit)combo).Properties;

        internal static object GetComboItems(object properties) => ((RepositoryItemComboBox)properties).Items;

        internal static void ClearCollection(object collection) => ((CollectionBase)collection).Clear();

        /// <summary>
        /// The values must cast to object[]; a string[] also works, because reference-type arrays
        /// are covariant.
        /// </summary>
        internal static void AddComboItems(object items, object values) => ((ComboBoxItemCollection)items).AddRange((object[])values);

        internal static void SetSelectedIndex(object combo, int index) => ((ComboBoxEdit)combo).SelectedIndex = index;

        /// <summary>
        /// The sort criteria must be a SortCriteria[] or null.
        /// </summary>
        internal static object GetContacts(object opportunity, object sortCriteria) => ((Opportunity)opportunity).GetContacts((SortCriteria[])sortCriteria);

        /// <summary>
        /// Generic classes are invariant, so the list must be exactly DataList&lt;IData&gt;; a
        /// DataList&lt;OpportunityProduct&gt; fails this cast and goes through GetProductCount
        /// instead.
        /// </summary>
        internal static int GetDataCount(object list) => ((DataList<IData>)list).Count;

        internal static object GetActFramework(object application) => ((ActApplication)application).ActFramework;

        internal static object GetFrameworkFields(object framework) => ((ActFramework)framework).Fields;

        internal static object GetFieldsByRecordType(object manager, RecordType recordType) => ((FieldDescriptorManager)manager).GetFields(recordType);

        /// <summary>
        /// Use with MoveNextItem and GetCurrentItem: call MoveNextItem first and read the current
        /// item only while it returns true.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection) => ((ReadOnlyCollectionBase)collection).GetEnumerator();

        internal static object GetCurrentItem(object enumerator) => ((IEnumerator)enumerator).Current;

        internal static object GetDescriptorName(object descriptor) => ((DescriptorBase)descriptor).Name;

        /// <summary>
        /// Lower-casing follows the current culture, so results can vary by locale, for example for
        /// "I" under Turkish rules.
        /// </summary>
        internal static object ToLowerCase(object text) => ((string)text).ToLower();

        /// <summary>
        /// Does the same as ToLowerCase.
        /// </summary>
        internal static object ToLowerText(object text) => ((string)text).ToLower();

        internal static bool AreStringsEqual(object first, object second)
        {
            // Ordinal, case-sensitive comparison; two nulls compare equal. For a case-insensitive
            // match, pass both sides through ToLowerCase first.
            return (string)first == (string)second;
        }

        internal static bool MoveNextItem(object enumerator) => ((IEnumerator)enumerator).MoveNext();

        internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();

        internal static object GetFieldAlias(object descriptor) => ((FieldDescriptor)descriptor).Alias;

        internal static object GetOpportunities(object framework) => ((ActFramework)framework).Opportunities;

        internal static object GetMutableEntityFieldDescriptors(object manager) => ((MutableEntityManager)manager).GetMutableEntityFieldDescriptors();

        /// <summary>
        /// The list must be exactly DataList&lt;OpportunityProduct&gt;.
        /// </summary>
        internal static int GetProductCount(object products) => ((DataList<OpportunityProduct>)products).Count;

        internal static object GetProducts(object framework) => ((ActFramework)framework).Products;

        internal static object GetProductFieldDescriptors(object manager) => ((ProductManager)manager).GetFieldDescriptors();

        internal static object GetTableColumns(object table) => ((DataTable)table).Columns;

        internal static void SetDataColumnCaption(object column, object caption) => ((DataColumn)column).Caption = (string)caption;

        internal static void SetDataColumnName(object column, object name) => ((DataColumn)column).ColumnName = (string)name;

        internal static void AddDataColumn(object columns, object column) => ((DataColumnCollection)columns).Add((DataColumn)column);

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Turns a runtime type handle into its Type, which SetDataColumnType then assigns.
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// A DataColumn's DataType cannot be changed once the table holds data; set it before
        /// adding rows.
        /// </summary>
        internal static void SetDataColumnType(object column, Type type) => ((DataColumn)column).DataType = type;

        internal static object GetEntityFields(object entity) => ((MutableEntity)entity).Fields;

        /// <summary>
        /// The value is looked up by field name, and nameType states what kind of name the string
        /// is.
        /// </summary>
        internal static object GetEntityFieldValue(object fields, object fieldName, FieldNameType nameType) => ((MutableEntity.FieldCollection)fields)[(string)fieldName, nameType];

        internal static void SetEntityFieldValue(object fields, object fieldName, FieldNameType nameType, object value) => ((MutableEntity.FieldCollection)fields)[(string)fieldName, nameType] = value;

        internal static void UpdateEntity(object entity) => ((MutableEntity)entity).Update();

        /// <summary>
        /// NewRow builds a row with the table's schema but does not add it; AddDataRow puts it into
        /// the rows.
        /// </summary>
        internal static object NewDataRow(object table) => ((DataTable)table).NewRow();

        internal static Guid GetEntityId(object entity) => ((Act.Framework.Entities.Entity)entity).ID;

        /// <summary>
        /// The column name must exist in the row's table, or the indexer throws ArgumentException.
        /// </summary>
        internal static void SetDataRowValue(object row, object columnName, object value) => ((DataRow)row)[(string)columnName] = value;

        internal static decimal GetProductQuantity(object product) => ((OpportunityProduct)product).Quantity;

        internal static object GetProductName(object product) => ((OpportunityProduct)product).Name;

        internal static decimal GetProductCost(object product) => ((OpportunityProduct)product).Cost;

        internal static decimal GetProductPrice(object product) => ((OpportunityProduct)product).Price;

        internal static decimal GetProductDiscount(object product) => ((OpportunityProduct)product).Discount;

        /// <summary>
        /// Decimal multiplication throws OverflowException instead of wrapping; for example 3 times
        /// 19.99 gives 59.97 exactly.
        /// </summary>
        internal static decimal MultiplyDecimals(decimal first, decimal second)
        {
            return first * second;
        }

        internal static object GetTableRows(object table) => ((DataTable)table).Rows;

        /// <summary>
        /// The row must come from the same table's NewRow; a row that already belongs to a table
        /// cannot be added again.
        /// </summary>
        internal static void AddDataRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);

        internal static void SetBindingDataSource(object bindingSource, object dataSource) => ((BindingSource)bindingSource).DataSource = dataSource;

        /// <summary>
        /// InternalDataCollectionBase is the base of both DataRowCollection and
        /// DataColumnCollection, so this enumerates either one.
        /// </summary>
        internal static object GetDataEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

        internal static object GetDataRowValue(object row, object columnName) => ((DataRow)row)[(string)columnName];

        internal static decimal ParseDecimal(object text)
        {
            // decimal.Parse follows the current culture and accepts group separators, so "1,5"
            // gives 15 under en-US but 1.5 in a comma-decimal culture.
            return decimal.Parse((string)text);
        }

        internal static decimal AddDecimals(decimal first, decimal second)
        {
            // Throws OverflowException past the decimal range.
            return first + second;
        }

        internal static object GetColumnByName(object columns, object name) => ((GridColumnCollection)columns)[(string)name];

        internal static object GetGridOptionsView(object view) => ((GridView)view).OptionsView;

        /// <summary>
        /// Column summaries appear in the footer, so it must be shown for a SummaryItem to be
        /// visible.
        /// </summary>
        internal static void SetShowFooter(object options, bool showFooter) => ((GridOptionsView)options).ShowFooter = showFooter;

        internal static object GetColumnSummaryItem(object column) => ((GridColumn)column).SummaryItem;

        internal static void SetSummaryFieldName(object summaryItem, object fieldName) => ((GridSummaryItem)summaryItem).FieldName = (string)fieldName;

        /// <summary>
        /// The summary type, for example Sum, decides how the column's values are totalled in the
        /// footer.
        /// </summary>
        internal static void SetSummaryType(object summaryItem, DevExpress.Data.SummaryItemType summaryType) => ((GridSummaryItem)summaryItem).SummaryType = summaryType;

        internal static object GetInvalidFileNameChars()
        {
            // Returns the char array boxed as object.
            return Path.GetInvalidFileNameChars();
        }

        internal static object EscapeRegex(object text)
        {
            // Escapes regex metacharacters so the text matches literally; for example "a.b"
            // becomes "a\.b".
            return Regex.Escape((string)text);
        }

        internal static object ReplaceRegex(object input, object pattern, object replacement)
        {
            // The pattern is treated as a regular expression and the replacement may use $
            // substitutions, so literal text in either should go through EscapeRegex first.
            return Regex.Replace((string)input, (string)pattern, (string)replacement);
        }

        internal static object RepairBase64Image(object base64)
        {
            // Casts the input and forwards it to FixBase64ForImage of this class.
            return FixBase64ForImage((string)base64);
        }

        internal static object DecodeBase64(object base64)
        {
            // Text that is not valid Base64 throws FormatException.
            return Convert.FromBase64String((string)base64);
        }

        internal static object LoadImageFromStream(object stream)
        {
            // GDI+ requires the stream to stay open for as long as the returned Image is used.
            return System.Drawing.Image.FromStream((Stream)stream);
        }

        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        internal static int GetStringLength(object text) => ((string)text).Length;

        /// <summary>
        /// Replaces every match in place and returns the same builder, so calls can be chained.
        /// </summary>
        internal static object ReplaceInBuilder(object builder, object oldValue, object newValue) => ((StringBuilder)builder).Replace((string)oldValue, (string)newValue);

        internal static object GetControlText(object control) => ((Control)control).Text;

        /// <summary>
        /// Trim removes white space at both ends only.
        /// </summary>
        internal static object TrimString(object text) => ((string)text).Trim();
    }
}
