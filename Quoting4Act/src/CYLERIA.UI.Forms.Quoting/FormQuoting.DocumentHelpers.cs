/*
 * Provides static helpers for the quoting form. Each helper takes loosely typed object arguments,
 * casts them to a concrete type from the rich-text engine, the Act framework, the editor controls,
 * System.IO or System.Data, and then reads, sets or calls one member. Callers pass the value
 * returned by one helper into the next, so chains such as document, tables, rows, cells, cell
 * range and start position lead from quote settings down to a single insertion point in the
 * document. An argument of the wrong type fails with InvalidCastException at the cast. A null
 * reference passes the cast and fails on the member access instead. The helpers hold no state of
 * their own, and each is marked NoInlining so the JIT keeps it as its own call and stack frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.Histories;
using Act.Framework.Opportunities;
using Act.Framework.SupplementalFiles;
using Act.Framework.Users;

using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

using CYLERIA.Utils.Quoting;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuoting : XtraForm
    {
        /// <summary>
        /// Casts the argument to string and returns MakeValidFileName's result as object, so a
        /// non-string argument throws InvalidCastException before MakeValidFileName runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SanitizeFileName(object fileName)
        {
            return MakeValidFileName((string)fileName);
        }

        /// <summary>
        /// File.WriteAllBytes creates the file or replaces an existing one in full, so earlier
        /// content at the same path is lost rather than appended to. A null name or null data
        /// throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveFileBytes(object fileName, object data)
        {
            File.WriteAllBytes((string)fileName, (byte[])data);
        }

        /// <summary>
        /// Passes the format through unchanged and returns the engine's own success flag from
        /// LoadDocument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LoadRichDocument(object server, object fileName, DocumentFormat format) => ((RichEditDocumentServer)server).LoadDocument((string)fileName, format);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedItem(object editor) => ((ComboBoxEdit)editor).SelectedItem;

        /// <summary>
        /// The returned Document is itself a sub-document, so it can go straight to GetTables,
        /// GetImages, GetParagraphs, GetSubDocumentRange and the begin and end update helpers,
        /// which all cast back to SubDocument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocument(object server) => ((RichEditDocumentServer)server).Document;

        /// <summary>
        /// The range spans the whole sub-document, so handing it to BeginCharacterUpdate reaches
        /// every character, including the text inside table cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubDocumentRange(object subDocument) => ((SubDocument)subDocument).Range;

        /// <summary>
        /// Opens a batched formatting change over the range and returns the properties object to
        /// edit. Setters such as SetFontName only change that object; the document picks up the
        /// changes when the same object goes to EndCharacterUpdate on the same sub-document.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginCharacterUpdate(object subDocument, object range) => ((SubDocument)subDocument).BeginUpdateCharacters((DocumentRange)range);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentFont(object settings) => ((QuotingSettingsObject)settings).DocumentFont;

        /// <summary>
        /// Accepts any CharacterPropertiesBase, so it works on the object from
        /// BeginCharacterUpdate. The name must be a string, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFontName(object characterProperties, object fontName) => ((CharacterPropertiesBase)characterProperties).FontName = (string)fontName;

        /// <summary>
        /// Returns a float directly rather than object, so the caller needs no unboxing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetDocumentFontSize(object settings) => ((QuotingSettingsObject)settings).DocumentFontSize;

        /// <summary>
        /// The settings object must be a QuotingSettingsObject. The returned object only works with
        /// IsItalicFont and IsBoldFont if it is the quoting utilities' FontProperties type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentFontProperties(object settings) => ((QuotingSettingsObject)settings).DocumentFontProperties;

        /// <summary>
        /// Italic and bold are read from separate properties, so one font description can report
        /// both flags as true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsItalicFont(object fontProperties) => ((CYLERIA.Utils.Quoting.FontProperties)fontProperties).IsItalic;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBoldFont(object fontProperties) => ((CYLERIA.Utils.Quoting.FontProperties)fontProperties).IsBold;

        /// <summary>
        /// Casts to CharacterProperties, which is narrower than the base type SetFontName accepts,
        /// so only an object obtained from BeginCharacterUpdate fits here. This call closes the
        /// batch that call opened.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndCharacterUpdate(object subDocument, object characterProperties) => ((SubDocument)subDocument).EndUpdateCharacters((CharacterProperties)characterProperties);

        /// <summary>
        /// Tables are reached step by step: an item of this collection goes to GetRows, a row from
        /// that collection goes to GetCells, and a cell goes to GetCellRange, GetCellBorders or
        /// SetCellBackgroundColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTables(object subDocument) => ((SubDocument)subDocument).Tables;

        /// <summary>
        /// The returned TableRowCollection is the object AppendRow and InsertRowAfter cast their
        /// first argument to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object table) => ((Table)table).Rows;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCells(object tableRow) => ((TableRow)tableRow).Cells;

        /// <summary>
        /// Returns the logo setting as object. LoadImageFromString casts its argument to string, so
        /// a logo sent down that path must be a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLogoData(object settings) => ((QuotingSettingsObject)settings).LogoData;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellRange(object cell) => ((TableCell)cell).Range;

        /// <summary>
        /// Applied to a cell's range, Start is the position of the cell's first character.
        /// InsertImage or InsertTextAt at that position puts content at the start of the cell,
        /// ahead of any text already there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeStart(object range) => ((DocumentRange)range).Start;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImages(object subDocument) => ((SubDocument)subDocument).Images;

        /// <summary>
        /// Casts to string and returns GetImageFromString's result. InsertImage later casts that
        /// result to System.Drawing.Image, so any other result type fails there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadImageFromString(object data)
        {
            return GetImageFromString((string)data);
        }

        /// <summary>
        /// Inserts the picture inline at the position and returns the engine's object for the
        /// inserted image. The position should come from the same sub-document as the images
        /// collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertImage(object images, object position, object image) => ((DocumentImageCollection)images).Insert((DocumentPosition)position, (Image)image);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompanyAddress(object settings) => ((QuotingSettingsObject)settings).CompanyAddress;

        /// <summary>
        /// InsertText returns a range covering just the inserted text. Passing that range to
        /// BeginCharacterUpdate styles only the new text, for example the company address with the
        /// company header font.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertTextAt(object subDocument, object position, object text) => ((SubDocument)subDocument).InsertText((DocumentPosition)position, (string)text);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompanyHeaderFont(object settings) => ((QuotingSettingsObject)settings).CompanyHeaderFont;

        /// <summary>
        /// Like the document font size, this is returned as a float for the font-size setter path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetCompanyHeaderFontSize(object settings) => ((QuotingSettingsObject)settings).CompanyHeaderFontSize;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompanyHeaderFontProperties(object settings) => ((QuotingSettingsObject)settings).CompanyHeaderFontProperties;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetContactCompany(object contact) => ((Contact)contact).Company;

        /// <summary>
        /// string.Concat treats null elements as empty, so {"Quote ", null, "12"} gives "Quote 12".
        /// A null array throws ArgumentNullException. An object[] holding strings still fails the
        /// cast, because only a real string[] qualifies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkEdit) => ((CheckEdit)checkEdit).Checked;

        /// <summary>
        /// The returned user feeds GetUserContact for contact details and GetUserId for the history
        /// owner fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentUser(object framework) => ((ActFramework)framework).CurrentUser;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserContact(object user) => ((User)user).Contact;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetSelectedDate(object dateEdit) => ((DateEdit)dateEdit).DateTime;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsTaxEnabled(object taxSettings) => ((TaxSettings)taxSettings).Enabled;

        /// <summary>
        /// The tax value comes back as float. Pairing it with ToDecimal lets it mix with spin
        /// editor values, which are decimal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetTaxRate(object taxSettings) => ((TaxSettings)taxSettings).Value;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTaxName(object taxSettings) => ((TaxSettings)taxSettings).Name;

        /// <summary>
        /// The DataRowCollection indexer is zero-based. An index at or beyond the row count throws
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object rows, int index) => ((DataRowCollection)rows)[index];

        /// <summary>
        /// The cast requires exactly List&lt;OpportunityProduct&gt;, so an array or another list
        /// type holding the same products throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOpportunityProductCount(object products) => ((List<OpportunityProduct>)products).Count;

        /// <summary>
        /// Adds a row at the end of the table and returns it, so cells can be filled through
        /// GetCells without a second lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendRow(object rows) => ((TableRowCollection)rows).Append();

        /// <summary>
        /// The float-to-decimal conversion rounds to about seven significant digits, so 0.1f
        /// becomes 0.1m rather than the float's longer binary expansion. NaN, infinity or a
        /// magnitude above decimal's range throws OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(float value)
        {
            return (decimal)value;
        }

        /// <summary>
        /// InternalDataCollectionBase is the System.Data base of row, column and table collections,
        /// so this counts those. A List of products needs GetOpportunityProductCount or
        /// GetItemCount instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection) => ((InternalDataCollectionBase)collection).Count;

        /// <summary>
        /// InsertAfter takes a zero-based row index and returns the new row. Index 0 makes the new
        /// row the table's second row, which leaves the first row above it in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertRowAfter(object rows, int index) => ((TableRowCollection)rows).InsertAfter(index);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetSpinValue(object spinEdit) => ((SpinEdit)spinEdit).Value;

        /// <summary>
        /// string.Concat treats a null part as empty, so ("Q", null, "-", "7") gives "Q-7". Any
        /// part that is not a string or null fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSalesTaxNumber(object settings) => ((QuotingSettingsObject)settings).SalesTaxNumber;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDisclaimer(object settings) => ((QuotingSettingsObject)settings).Disclaimer;

        /// <summary>
        /// Uses the non-generic ICollection, which List&lt;T&gt;, arrays and System.Data
        /// collections all implement, so one helper counts any of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object collection) => ((ICollection)collection).Count;

        /// <summary>
        /// A cell's borders object exposes each side as a separate border. Drawing or clearing a
        /// full box takes GetTopBorder, GetBottomBorder, GetLeftBorder and GetRightBorder, each
        /// passed to SetBorderLineStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellBorders(object cell) => ((TableCell)cell).Borders;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTopBorder(object borders) => ((TableCellBorders)borders).Top;

        /// <summary>
        /// Changes only the one side it receives. Adjacent cells have their own border objects, so
        /// a shared edge can still show the neighbour's line style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderLineStyle(object border, TableBorderLineStyle lineStyle) => ((TableCellBorder)border).LineStyle = lineStyle;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBottomBorder(object borders) => ((TableCellBorders)borders).Bottom;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLeftBorder(object borders) => ((TableCellBorders)borders).Left;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRightBorder(object borders) => ((TableCellBorders)borders).Right;

        /// <summary>
        /// Decimal equality ignores scale, so 2.50m and 2.5m compare equal even though their text
        /// forms differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreDecimalsEqual(decimal first, decimal second)
        {
            return first == second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParagraphs(object subDocument) => ((SubDocument)subDocument).Paragraphs;

        /// <summary>
        /// Get returns the paragraph that contains the position, not one that starts there. A
        /// position in the middle of a line therefore selects that whole paragraph.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParagraphAt(object paragraphs, object position) => ((ReadOnlyParagraphCollection)paragraphs).Get((DocumentPosition)position);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParagraphRange(object paragraph) => ((Paragraph)paragraph).Range;

        /// <summary>
        /// Removes the range's content from the sub-document. Together with GetParagraphAt and
        /// GetParagraphRange, this deletes the entire paragraph around a position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteRange(object subDocument, object range) => ((SubDocument)subDocument).Delete((DocumentRange)range);

        /// <summary>
        /// Returns the metadata part of a PdfExportOptions instance. The author set on it only
        /// reaches the file if it is set before that same options object goes to
        /// ExportDocumentToPdf.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPdfDocumentOptions(object options) => ((DevExpress.XtraPrinting.PdfExportOptions)options).DocumentOptions;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfAuthor(object documentOptions, object author) => ((DevExpress.XtraPrinting.PdfDocumentOptions)documentOptions).Author = (string)author;

        /// <summary>
        /// Sets the JPEG quality used for images in the export. Like the author, it takes effect
        /// only on options passed to a later ExportDocumentToPdf call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfImageQuality(object options, DevExpress.XtraPrinting.PdfJpegImageQuality quality) => ((DevExpress.XtraPrinting.PdfExportOptions)options).ImageQuality = quality;

        /// <summary>
        /// Guid.NewGuid gives a random value that differs on each call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Guid CreateNewGuid()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for a null, empty or malformed path, or
        /// when access is denied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object fileName)
        {
            return File.Exists((string)fileName);
        }

        /// <summary>
        /// File.Delete does nothing when the file is absent. A file held open elsewhere throws
        /// IOException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object fileName)
        {
            File.Delete((string)fileName);
        }

        /// <summary>
        /// Writes the rendered document to the caller's stream using these options. The stream
        /// stays the caller's to position, flush and close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExportDocumentToPdf(object server, object stream, object options) => ((RichEditDocumentServer)server).ExportToPdf((Stream)stream, (DevExpress.XtraPrinting.PdfExportOptions)options);

        /// <summary>
        /// Casts the path to string and returns GarmeLio.FileOpener.Open's result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            return GarmeLio.FileOpener.Open((string)fileName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception) => ((Exception)exception).Message;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHeaderBackgroundColor(object settings) => ((QuotingSettingsObject)settings).HeaderBackgroundColor;

        /// <summary>
        /// The top byte of the int is alpha. 0xFF0000FF as an int (-16776961) gives opaque blue,
        /// while 0x000000FF has alpha 0 and is fully transparent even though its blue channel is
        /// set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int argb)
        {
            return Color.FromArgb(argb);
        }

        /// <summary>
        /// Expects the Color from ColorFromArgb applied to an int colour setting such as the header
        /// background, and fills one cell with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellBackgroundColor(object cell, Color color) => ((TableCell)cell).BackgroundColor = color;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHeaderFont(object settings) => ((QuotingSettingsObject)settings).HeaderFont;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetHeaderFontSize(object settings) => ((QuotingSettingsObject)settings).HeaderFontSize;

        /// <summary>
        /// Stored as an int in ARGB form, so it goes through ColorFromArgb like the background
        /// colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHeaderForegroundColor(object settings) => ((QuotingSettingsObject)settings).HeaderForegroundColor;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHeaderFontProperties(object settings) => ((QuotingSettingsObject)settings).HeaderFontProperties;

        /// <summary>
        /// Works like the character batch, but for paragraph formatting. The returned properties
        /// object must go to EndParagraphUpdate on the same sub-document for the change to land.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginParagraphUpdate(object subDocument, object range) => ((SubDocument)subDocument).BeginUpdateParagraphs((DocumentRange)range);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndParagraphUpdate(object subDocument, object paragraphProperties) => ((SubDocument)subDocument).EndUpdateParagraphs((ParagraphProperties)paragraphProperties);

        /// <summary>
        /// ShowDialog blocks until the form closes and returns the result the form ended with.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowModalDialog(object form) => ((Form)form).ShowDialog();

        /// <summary>
        /// File.Copy without overwrite throws IOException when the destination exists, so an older
        /// copy must be removed first, for example with DeleteFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFile(object sourceFile, object destinationFile)
        {
            File.Copy((string)sourceFile, (string)destinationFile);
        }

        /// <summary>
        /// Sets the opportunity on the email form. The email, quote file, subject and body setters
        /// below write further properties of the same form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOpportunity(object formEmail, object opportunity) => ((FormQuotingEmail)formEmail).Opp = (Opportunity)opportunity;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetValidEmailAddress(object contact) => ((Contact)contact).ValidEmailAddress;

        /// <summary>
        /// The address can come from GetValidEmailAddress on a contact. Any non-string value fails
        /// the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEmail(object formEmail, object email) => ((FormQuotingEmail)formEmail).Email = (string)email;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetQuoteFile(object formEmail, object quoteFile) => ((FormQuotingEmail)formEmail).QuoteFile = (string)quoteFile;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSubject(object formEmail, object subject) => ((FormQuotingEmail)formEmail).Subject = (string)subject;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEmailBody(object settings) => ((QuotingSettingsObject)settings).EmailBody;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBody(object formEmail, object body) => ((FormQuotingEmail)formEmail).Body = (string)body;

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
        /// return that value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object form, DialogResult result) => ((Form)form).DialogResult = result;

        /// <summary>
        /// PropertyDescriptor.SetValue writes the named property on the component. A value that
        /// does not match the property's type throws from the descriptor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPropertyValue(object propertyDescriptor, object component, object value) => ((PropertyDescriptor)propertyDescriptor).SetValue(component, value);

        /// <summary>
        /// Estimated and actual close dates are separate properties on the opportunity, so each
        /// must be set with its own helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEstimatedCloseDate(object opportunity, DateTime date) => ((Opportunity)opportunity).EstimatedCloseDate = date;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetActualCloseDate(object opportunity, DateTime date) => ((Opportunity)opportunity).ActualCloseDate = date;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChecked(object checkEdit, bool value) => ((CheckEdit)checkEdit).Checked = value;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHistories(object framework) => ((ActFramework)framework).Histories;

        /// <summary>
        /// Returns a new history object. The helpers up to UpdateHistory fill in its opportunity
        /// list, type, attachment, user IDs and times, and UpdateHistory then commits them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateHistoryEntry(object historyManager) => ((HistoryManager)historyManager).CreateHistory();

        /// <summary>
        /// Wraps one opportunity in the list form that SetOpportunityList assigns to the history.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOpportunityList(object opportunityManager, object opportunity) => ((OpportunityManager)opportunityManager).GetOpportunityAsOpportunityList((Opportunity)opportunity);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOpportunityList(object history, object opportunityList) => ((History)history).OpportunityList = (OpportunityList)opportunityList;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHistoryType(object history, object historyType) => ((History)history).HistoryType = (HistoryType)historyType;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSupplementalFileManager(object framework) => ((ActFramework)framework).SupplementalFileManager;

        /// <summary>
        /// Passes the mate, file name, display name and flag through unchanged and returns the
        /// attachment for SetAttachment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateFileAttachment(object fileManager, AttachmentMate mate, object fileName, object displayName, bool flag) => ((SupplementalFileManager)fileManager).CreateAttachment(mate, (string)fileName, (string)displayName, flag);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAttachment(object history, object attachment) => ((History)history).Attachment = (Attachment)attachment;

        /// <summary>
        /// The user's ID is the Guid that SetManageUserId and SetCreateUserId write to the history.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Guid GetUserId(object user) => ((User)user).ID;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetManageUserId(object history, Guid id) => ((History)history).ManageUserID = id;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCreateUserId(object history, Guid id) => ((History)history).CreateUserID = id;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartTime(object history, DateTime startTime) => ((History)history).StartTime = startTime;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEndTime(object history, DateTime endTime) => ((History)history).EndTime = endTime;

        /// <summary>
        /// Calls Update after the setters above, so values assigned later are not included in that
        /// update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateHistory(object history) => ((History)history).Update();

        /// <summary>
        /// Calls the protected Dispose overload, which is reachable here because this is the same
        /// class. Passing true also releases managed child components.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseForm(object form, bool disposing) => ((FormQuoting)form).Dispose(disposing);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object textEdit) => ((TextEdit)textEdit).Properties;

        /// <summary>
        /// BeginInit defers the component's handling of property changes until EndInit is called on
        /// the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartInitialization(object component) => ((ISupportInitialize)component).BeginInit();
    }
}
